using UnityEngine;

public class RotateButton : MonoBehaviour {
	private GameObject KinoGene;
	bool okFlag;
	public bool rotateFlag;

	// Use this for initialization
	void Start () {
		KinoGene = GameObject.Find ("KinokoGenerator");
		rotateFlag = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/*回転ボタンを押したとき*/
	public void OnClick() {
		// Rotation is allowed only while a piece is out and the next hasn't been requested.
		okFlag = KinoGene.GetComponent<KinokoGenerator> ().kinokoFlag;
		if (!okFlag){
			rotateFlag = true;
			GetComponent<AudioSource> ().Play();
		}
	}
}
