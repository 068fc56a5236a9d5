/*
 * Starts the game-over music 36.5 seconds in, and its two handlers load scene 1 or scene 0.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {
	public AudioSource backgroundMusic;

	void Awake(){
		backgroundMusic.Play ();
	    backgroundMusic.time = 36.5f;
    }

    public void Restart(){
        Application.LoadLevel (1);
    }

    public void MainMenu(){
        Application.LoadLevel (0);
    }
}
