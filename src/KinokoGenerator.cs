using UnityEngine;

public class KinokoGenerator : MonoBehaviour {
	private const int KINOKO_NUM = 7;
	[SerializeField] GameObject[] Kinoko = new GameObject[KINOKO_NUM];
	private float span = 2.0f, delta;
	private int kinoko;
	public bool kinokoFlag;
	public int kinokoCount;

	// Use this for initialization
	void Start () {
		kinokoFlag = true;
		kinoko = 1;
		kinokoCount = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (kinokoFlag) {
			delta += Time.deltaTime;
			// The first piece spawns at once because the count is 0; later ones wait over 2
			// seconds after a release.
			if (delta > span || kinokoCount == 0) {
				delta = 0;
				kinokoCount++;
				kinokoFlag = false;
				// The upper bound is exclusive, so kinoko runs from 1 to KINOKO_NUM.
				kinoko = Random.Range(1, KINOKO_NUM + 1);
				if (Kinoko[kinoko-1] != null) {
					GameObject KINOKO = Instantiate (Kinoko [kinoko-1]);
					KINOKO.transform.position = new Vector3 (Random.Range (0, 0), 2.0f, 0f);
				}
			}
		}
	}
}
