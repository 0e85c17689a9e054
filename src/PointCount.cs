using UnityEngine;
using UnityEngine.UI;

public class PointCount : MonoBehaviour {
	private GameObject KinoGene, text;
	private int point;

	// Use this for initialization
	void Start () {
		KinoGene = GameObject.Find ("KinokoGenerator");
		text = GameObject.Find ("Text");
		point = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// The count includes the piece now held, so 3 spawned means 2 placed.
		point = KinoGene.GetComponent<KinokoGenerator> ().kinokoCount - 1;
		if (point < 0) {
			point = 0;
		}
		text.GetComponent<Text>().text = point.ToString();
		// Saved every frame so the result scene reads the latest score.
		PlayerPrefs.SetInt ("Point", point);
	}
}
