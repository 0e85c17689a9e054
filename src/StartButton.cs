/*
 * Plays the button's sound, then loads the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartButton : MonoBehaviour {
	
	public void SceneLoad()
	{
		GetComponent<AudioSource> ().Play();
		SceneManager.LoadScene ("GameScene");
	}
}
