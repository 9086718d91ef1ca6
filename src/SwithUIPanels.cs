/*
 * Switches which UI panels are active. Menu-to-level and level-to-menu moves first start a fade
 * animation on FadeImage and then swap the panels after a delay taken from the animation clips.
 * Settings, Google Play and level panels are shown and hidden directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SwithUIPanels : MonoBehaviour {

	public GameObject MainMenuPanel;
	public GameObject GamePanel;
	public GameObject GameOverPanel;
	public GameObject SettingsPanel;
	public GameObject GooglePlayPanel;
	public GameObject LevelsPanel;
	public GameObject FadeImage;


	public AnimationClip FadeClip;
	public AnimationClip DoubleFadeClip;

	private Animator FadeImageAnimator;

	/// <summary>
	/// FadeImage must be assigned and carry an Animator before any transition method runs.
	/// </summary>
	void Awake(){

		FadeImageAnimator = FadeImage.GetComponent<Animator> ();

	}

	public void FromMenuToLevel(){

		FadeImageAnimator.SetTrigger ("fade");
		// Panels swap only after the full fade clip has played.
		Invoke ("LoadLevelUI", FadeClip.length);
	}

	private void LoadLevelUI(){

		MainMenuPanel.SetActive (false);
		GamePanel.SetActive (true);
		GameOverPanel.SetActive (false);
	}

	/// <summary>
	/// Leaves MainMenuPanel untouched, since a restart happens from inside the level.
	/// </summary>
	public void RestartLevel(){

		GamePanel.SetActive (true);
		GameOverPanel.SetActive (false);

	}

	public void FromLevelToMenu(){

		FadeImageAnimator.SetTrigger ("double");
		// The swap happens at the midpoint of the double fade clip rather than at its end.
		Invoke ("LoadMenuUI", DoubleFadeClip.length/2);
	}

	private void LoadMenuUI(){

		MainMenuPanel.SetActive (true);
		GamePanel.SetActive (false);
	}

	public void RevealSettingsPanel(){

		SettingsPanel.SetActive (true);
	}

	public void HideSettingsPanel(){

		SettingsPanel.SetActive (false);
	}

	public void RevealGooglePlayPanel(){

		GooglePlayPanel.SetActive (true);
	}

	public void HideGooglePlayPanel(){

		GooglePlayPanel.SetActive (false);
	}

	public void RevealLevelsPanel(){

		LevelsPanel.SetActive (true);
	}

	public void HideLevelsPanel(){

		LevelsPanel.SetActive (false);
	}

	public void SwithOffMainMenu(){

		MainMenuPanel.SetActive (false);
	}

	public void SwitchOnMainMenu(){

		MainMenuPanel.SetActive (true);
	}
}
