using UnityEngine;

public class StopScrollingWhenGameIsOver : MonoBehaviour {

	private Rigidbody2D rb2d;
	private GameController gameController;

	// Use this for initialization
	void Start () {
		rb2d = GetComponent<Rigidbody2D> ();
		gameController = FindObjectOfType<GameController> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (gameController.gameOver) {
			// Reapplied every frame while gameOver holds, so any velocity set elsewhere is
			// cancelled.
			rb2d.velocity = Vector2.zero;
		}
	}
}
