using UnityEngine;
using InControl;
using UnityEngine.UI;
using System;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

/// <summary>
/// Tracks health, the damage flash and the death sequence: game-over music, camera zoom-out, stats
/// screen and online scores.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
	public float startingHealth = 100f;                            // The amount of health the player starts the game with.
	public float currentHealth;                                   // The current health the player has.
	public Image damageImage;                                   // Reference to an image to flash on the screen on being hurt.
	public float flashSpeed = 5f;                               // The speed the damageImage will fade at.
	public Color flashColour = new Color(1f, 0f, 0f, 0.1f);     // The colour the damageImage is set to, to flash.

	public AudioClip backgroundSound;
	public AudioClip[] audioHurt;

	public Camera mainCamera;
	public Camera conrtolCamera;
	public GameObject UI;
	public GameObject UIStats;

	public ScreenFade screenFade;
	public Text[] gameOverStats;
	public TurretCannon turret;

	Animator anim;                                              // Reference to the Animator component.
	AudioSource playerAudio;                                    // Reference to the AudioSource component.
	PlayerMovement playerMovement;                              // Reference to the player's movement.
	PlayerShooting playerShooting;                              // Reference to the PlayerShooting script.
	bool isDead;                                                // Whether the player is dead.
	bool damaged;
	
	
	void Awake ()
	{
		// Setting up the references.

		anim = GetComponent <Animator> ();
		playerAudio = GetComponent <AudioSource> ();
		playerMovement = GetComponent <PlayerMovement> ();
		playerShooting = GetComponentInChildren <PlayerShooting> ();

		
		// Set the initial health of the player.
		currentHealth = startingHealth;
	}
	
	
	/// <summary>
	/// The flash colour is set only on a frame after damage, then fades toward clear at flashSpeed.
	/// </summary>
	void Update ()
	{
		// If the player has just been damaged...
		if(damaged)
		{
			// audioHurt needs at least three clips, since Range(0,3) returns 0, 1 or 2.
			int clipToPlay = UnityEngine.Random.Range(0,3);

			playerAudio.PlayOneShot(audioHurt[clipToPlay]);

			// ... set the colour of the damageImage to the flash colour.
			damageImage.color = flashColour;
		}
		// Otherwise...
		else
		{
			// ... transition the colour back to clear.
			damageImage.color = Color.Lerp (damageImage.color, Color.clear, flashSpeed * Time.deltaTime);
		}
		
		// Reset the damaged flag.
		damaged = false;
	}

	void FixedUpdate ()
	{
		if(isDead){
			// Zooms out by (100/60) × 0.1, about 0.167 units per second; inside FixedUpdate
			// Time.deltaTime is the fixed step.
			mainCamera.orthographicSize = mainCamera.orthographicSize + (100f/60f)*0.1f*Time.deltaTime;

			// Death starts backgroundSound at 19 s, so these marks fall 17 s and 18 s after death;
			// pausing shows the stats at once.
			if(playerAudio.time > 36f){
				playerAudio.minDistance = 20f;
			}

			if(playerAudio.time > 37f || AudioListener.pause){
				UIStats.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Damage is ignored once dead, and the death block runs only once because Death sets isDead.
	/// </summary>
	public void TakeDamage (int amount)
	{
		// Set the damaged flag so the screen will flash.
		if (!isDead) {
			damaged = true;
		
			// Reduce the current health by the damage amount.
			currentHealth -= amount;
			
			// Play the hurt sound effect.
			playerAudio.Play ();

		}

		
		// If the player has lost all it's health and the isDead flag hasn't been set yet...
		if(currentHealth <= 0f && !isDead)
		{
			//Set the Post gameover stats
			int moneySpent =  GameObject.Find ("MoneyText").GetComponent<MoneyManagment>().moneySpent;
			// Needs scene objects named "MoneyText" and "SpawnPoints" carrying these components.
			int enemyKilled = GameObject.Find ("SpawnPoints").GetComponent<EnemyManager>().enemyKilled;
			int roundsSurvived = GameObject.Find ("SpawnPoints").GetComponent<EnemyManager>().roundCount;

			turret.turretActive = false; //Make sure the turret sound stops
			playerAudio.minDistance = 30f;
			screenFade.EndSceneLong();
			conrtolCamera.enabled = false;
			mainCamera.GetComponent<AudioSource>().mute = true;
			SetScreen(moneySpent,enemyKilled,roundsSurvived);

			// ... it should die.
			Death ();
		}

	}

	/// <summary>
	/// gameOverStats needs at least three entries: rounds, kills, money. Scores are reported only
	/// for a signed-in user.
	/// </summary>
	void SetScreen(int moneySpent, int enemyKilled, int roundsSurvived){
		gameOverStats [0].text = ""+roundsSurvived;
		gameOverStats [1].text = ""+enemyKilled;
		gameOverStats [2].text = "$"+moneySpent;

		if (Social.localUser.authenticated) {
			UpdateScores(moneySpent,enemyKilled,roundsSurvived);
		}
	}

	void UpdateScores(int moneySpent, int enemyKilled, int roundsSurvived){
		// Checked before the scaling below, so it compares the plain amount spent.
		if(moneySpent > 2000){
			Social.ReportProgress("ACHIEVEMENT_THE_DESTROYER_ID", 100.0f, (bool success) => {
			});
		}
		// The spender board gets money spent times a million, e.g. $150 reports 150000000.
		long spenderScore = moneySpent * 1000000L;
		Social.ReportScore(roundsSurvived, "LEADERBOARD_THE_FORTRESS_ID",
		                   (bool success) => {
		});

		Social.ReportScore(enemyKilled, "LEADERBOARD_THE_ASSASSINATOR_ID",
		                   (bool success) => {
		});

		Social.ReportScore(spenderScore, "LEADERBOARD_THE_SPENDER_ID",
		                   (bool success) => {
		});
		// The thresholds stack: a 15-round run reports all three achievements.
		if(roundsSurvived >= 5){
			Social.ReportProgress("ACHIEVEMENT_GRINDER_ID", 100.0f, (bool success) => {
      		});
		}
		if(roundsSurvived >= 10){
			Social.ReportProgress("ACHIEVEMENT_COOL_AS_PENGUIN_ID", 100.0f, (bool success) => {
			});
		}
		if(roundsSurvived >= 15){
			Social.ReportProgress("ACHIEVEMENT_IM_A_PRO_ID", 100.0f, (bool success) => {
			});
		}

		((PlayGamesPlatform)Social.Active).IncrementAchievement(
			"ACHIEVEMENT_MAGGOT_AND_MINER_ID", enemyKilled, (bool success) => {
		});
	}
	
	void Death ()
	{
		// Set the death flag so this function won't be called again.
		isDead = true;

		UI.SetActive(false);

		playerAudio.clip = backgroundSound;
		// Starts the clip at 19 s; FixedUpdate times the stats screen from this point.
		playerAudio.time = 19f;
		playerAudio.Play();

		// Tell the animator that the player is dead.
		playerShooting.DisableEffects ();
		anim.SetTrigger ("playerDead");

		playerMovement.enabled = false;
		playerShooting.enabled = false;
	}
}
