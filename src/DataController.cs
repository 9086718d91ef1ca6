using UnityEngine;

public class DataController : MonoBehaviour {

	// The name of the level to play, set in the scene.
	public string levelName;

	public string GetLevelName(){

		return levelName;
	}
}
