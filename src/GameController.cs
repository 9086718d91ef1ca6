using UnityEngine;

public class GameController : MonoBehaviour {

	// Set by the scene when the game ends.
	public bool gameOver;
}
