/*
 * Lets the player drag a piece along the top, rotate it by the button's flag and drop it; on
 * release it turns dynamic and signals the generator for the next piece, and falling below y -2
 * ends the game.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KinokoController : MonoBehaviour {
	private GameObject KinoGene, button;
	bool rotateFlag, mouseFlag, moveFlag;
	Vector3 pos, WorldPointPos;

	// Use this for initialization
	void Start () {
		mouseFlag = false;
		moveFlag = false;
		KinoGene = GameObject.Find ("KinokoGenerator");
		button = GameObject.Find ("Button");
	}
	
	// Update is called once per frame
	void Update () {
		if (!moveFlag) {
			/*ボタンを押して回転していたら*/
			rotateFlag = button.GetComponent<RotateButton> ().rotateFlag;
			if (rotateFlag) {
				// Clearing the button's flag makes each press rotate only once.
				button.GetComponent<RotateButton> ().rotateFlag = false;
				this.transform.Rotate (new Vector3 (0, 0, -45));
			}

			/*マウスをクリックしているとき*/
			pos = Input.mousePosition;
			WorldPointPos = Camera.main.ScreenToWorldPoint (pos);
			// Once a drag has started, mouseFlag keeps it going even if the pointer moves below
			// -1.6.
			if (WorldPointPos.y >= -1.6f || mouseFlag) {
				if (Input.GetMouseButton (0)) {
					mouseFlag = true;
					if (WorldPointPos.x <= -2.1f) {
						WorldPointPos.x = -2.1f;
					} else if (WorldPointPos.x >= 2.1f) {
						WorldPointPos.x = 2.1f;
					}
					WorldPointPos.y = 2.0f;
					WorldPointPos.z = 0;
					this.gameObject.transform.position = WorldPointPos;
				}
			}

			/*マウスボタンから指を離したとき*/
			if (Input.GetMouseButtonUp (0) && mouseFlag) {
				// moveFlag blocks all further input for this piece.
				moveFlag = true;
				KinoGene.GetComponent<KinokoGenerator> ().kinokoFlag = true;
				this.gameObject.GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Dynamic;
			}
		}

		/*ゲームオーバー処理*/
		if (this.transform.position.y < -2) {
			Destroy (this.gameObject);
			SceneManager.LoadScene ("ResultScene");
		}
	}
}
