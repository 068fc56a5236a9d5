using UnityEngine;
using InControl;

public class LeaveGame : MonoBehaviour
{
	private bool gameIsPaused;
	private bool audioIsMute;
	private bool duringCombat;
	
	public GameObject PauseScreen;
	public GameObject GameUI;
	
	public GameObject AudioOn;
	public GameObject AudioOff;
	public AudioSource music;


	void Awake(){
		// volumeSetting defaults to 1 (sound on); any other value starts muted.
		int AudioOnOff = PlayerPrefs.GetInt ("volumeSetting", 1);
		if (AudioOnOff == 1) {
			audioIsMute = false;
		} else {
			audioIsMute = true;
		}
	}

	/// <summary>
	/// Toggles pause. timeScale 0 halts FixedUpdate and deltaTime-driven timers, and
	/// AudioListener.pause silences all sources.
	/// </summary>
	public void GamePause ()
	{
		gameIsPaused = !gameIsPaused;

		// Is the game paused?
		if (gameIsPaused) {
			// Yup!
			
			// Set the timescale to 0
			AudioListener.pause = true;
			Time.timeScale = 0;
			
			// Show the pause panel
			PauseScreen.SetActive (true);
			GameUI.SetActive (false);
		} else {
			// Nope!

			// Set the timescale to 1
			AudioListener.pause = audioIsMute;
			Time.timeScale = 1;
			
			// Hide the pause panel
			PauseScreen.SetActive (false);
			GameUI.SetActive (true);
		}
	}

	public void ResumeGame ()
	{
		gameIsPaused = false;

		// Turn game back on
		AudioListener.pause = audioIsMute;
		Time.timeScale = 1;
		
		// Hide the pause panel
		PauseScreen.SetActive (false);
		GameUI.SetActive (true);
	}

	public void ExitGame ()
	{
		// Turn the game back on...
		AudioListener.pause = false;
		Time.timeScale = 1;
		
		// Hide the pause panel...
		PauseScreen.SetActive (false);
		GameUI.SetActive (true);
		
		// And go to exit the game.
		Application.LoadLevel (0);
	}

	public void Audio ()
	{

		audioIsMute = !audioIsMute;
		
		if (!audioIsMute) {
			
			// Audio is playing
			AudioListener.pause = false;

			AudioOn.SetActive (true);
			AudioOff.SetActive (false);
		} else {
			
			// Audio is paused.
			AudioListener.pause = true;

			AudioOn.SetActive (false);
			AudioOff.SetActive (true);
		}
	}
}
