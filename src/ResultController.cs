using UnityEngine;
using UnityEngine.SceneManagement;

public class ResultController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Reacts on release, so the tap that ends a drag elsewhere doesn't carry over.
		if (Input.GetMouseButtonUp (0)) {
			SceneManager.LoadScene ("TitleScene");
		}
	}
}
