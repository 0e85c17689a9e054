using UnityEngine;
using UnityEngine.UI;

public class ResultPoint : MonoBehaviour {
	private GameObject result;
	private int lastPoint;

	// Use this for initialization
	void Start () {
		result = GameObject.Find ("Result");
		// Reads 0 if no score has been saved yet.
		lastPoint = PlayerPrefs.GetInt ("Point");
		result.GetComponent<Text>().text = lastPoint.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
