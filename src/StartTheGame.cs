/*
 * Loads the level named by DataController after waiting the fade clip's length. Both public entry
 * points schedule that same delayed load through Invoke.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartTheGame : MonoBehaviour {

	private DataController dataController;

	public AnimationClip FadeClip;

	// Use this for initialization
	void Start () {
		dataController = FindObjectOfType<DataController> ();
	}

	public void LoadGameScene(){

		Invoke ("LoadGame", FadeClip.length);
	}

	public void LoadGameSceneDelayed(){

		LoadGameScene();
	}

	private void LoadGame(){

		SceneManager.LoadScene (dataController.GetLevelName());
	}

}
