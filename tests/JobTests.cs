/*
 * Plays level 1 through the commands that Program.Run reads: stick positions, button presses,
 * frame waits and clicks on UI handlers. Each test then checks the objects those commands reach.
 * Every test starts from Play.NewLevel, which resets time, audio pause, input and the scene. Walk
 * lengths are counted in frames of 0.02 s and rely on the level's layout. When a command is
 * expected to make Program.Run give false, the test calls it directly, because Play.Run asserts
 * that every command gives true.
 */
using Math = System.Math;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One short test a job of the game, played from the start's commands on level 1.
/// </summary>
public class JobTests
{
	[Fact]
	public void TheLeftStickWalksRelativeToTheCameraPastTheDeadZone ()
	{
		Play.NewLevel ();
		// With the camera turned 90° about y, stick up must move the player along +x rather than
		// +z.
		Camera.main.transform.rotation = Quaternion.Euler (new Vector3 (45, 90, 0));
		Transform player = GameObject.FindWithTag ("Player").transform;

		// A 0.3 push lies inside the dead zone, so the player must stay where it started.
		Play.Walk ("0.3 0", 10);
		Assert.Equal (new Vector3 (0, 1, 0), player.position);
		Play.Walk ("0 1", 10);
		Assert.True (player.position.x > 1f && Math.Abs (player.position.z) < 0.01f);
	}

	[Fact]
	public void TheRightStickAimsAndPastHalfFiresAtShootableEnemies ()
	{
		Play.NewLevel ();
		PlayerShooting gun = Play.Find<PlayerShooting> ("GunBarrel");
		// 0.4 on each axis aims toward (1,0,1) but stays under half, so the magazine stays full at
		// 8.
		Play.Run ("right 0.4 0.4", "wait 30");
		Assert.Equal (8, gun.currentMag);
		Assert.True (Vector3.Distance (gun.transform.forward, Vector3.Normalize (new Vector3 (1, 0, 1))) < 0.01f);

		// Past half the gun fires: in 60 frames (1.2 s) three rounds go, 8 to 5, and the enemy
		// ahead on +x +z takes the hits.
		Play.Run ("right 0.7 0.7", "wait 60");
		Assert.Equal (5, gun.currentMag);
		Assert.Equal ("5", Play.Find<Text> ("AmmoText").text);
		Assert.Equal (40, Object.FindObjectsOfType<EnemyHealth> ().Single (e => e.transform.position.z > 0 && e.transform.position.x > 0).currentHealth);
	}

	[Fact]
	public void XDropsTheMagazineWhichReloadsInOneSecondAsTheBarFills ()
	{
		Play.NewLevel ();
		PlayerShooting gun = Play.Find<PlayerShooting> ("GunBarrel");
		Slider bar = Play.Find<Slider> ("ReloadBar");

		// 47 frames make 0.94 s, just under the one-second reload, so the magazine is empty and
		// the bar is partway filled.
		Play.Run ("press x", "wait 47");
		Assert.Equal (0, gun.currentMag);
		Assert.InRange (bar.value, 1, 99);
		// 52 frames in total make 1.04 s, past the reload.
		Play.Run ("wait 5");
		Assert.Equal (8, gun.currentMag);
		Play.Run ("wait 10");
		Assert.Equal (100, bar.value);
	}

	[Fact]
	public void LavaCostsHealthEachStepWithAFlashAHurtSoundAndTheBarFollowing ()
	{
		Play.NewLevel ();
		PlayerHealth health = Play.Find<PlayerHealth> ("Player");
		// 115 frames of walking up put the player on the lava.
		Play.Walk ("0 1", 115);
		float before = health.currentHealth;

		// Ten frames give ten FixedUpdate steps, and they must cost exactly 10 health, one per
		// step.
		Play.Run ("wait 10");
		Assert.Equal (before - 10, health.currentHealth);
		Assert.Equal (health.flashColour, health.damageImage.color);
		Assert.True (health.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (health.currentHealth, Play.Find<Slider> ("HealthBar").value);
	}

	[Fact]
	public void DeathFadesZoomsOutReportsScoresAndShowsTheStats18SecondsLater ()
	{
		Play.NewLevel ();
		PlayerHealth health = Play.Find<PlayerHealth> ("Player");
		EnemyManager manager = Play.Find<EnemyManager> ("SpawnPoints");
		// Preset stats give the stats screen and the score reports known values.
		manager.roundCount = 5;
		manager.enemyKilled = 12;
		Play.Find<MoneyManagment> ("MoneyText").moneySpent = 2500;
		Play.Walk ("0 1", 115);
		// At most 100 frames are run, and the loop stops at the frame where health reaches zero.
		for (int frame = 0; frame < 100 && health.currentHealth > 0; frame++) {
			Play.Run ("wait 1");
		}

		Assert.Equal (new[] { "5", "12", "$2500" }, health.gameOverStats.Select (t => t.text));
		Assert.False (health.UI.activeSelf || health.conrtolCamera.enabled);
		Assert.True (health.mainCamera.GetComponent<AudioSource> ().mute);
		Assert.Equal ("DeathMusic", health.GetComponent<AudioSource> ().clip.name);
		PlayGamesPlatform games = PlayGamesPlatform.Instance;
		Assert.Equal (5, games.scores ["LEADERBOARD_THE_FORTRESS_ID"]);
		// The spender board gets money spent times 1,000,000: 2500 becomes 2,500,000,000, which is
		// past int range, hence the long.
		Assert.Equal (2500000000L, games.scores ["LEADERBOARD_THE_SPENDER_ID"]);
		Assert.Equal (100, games.progress ["ACHIEVEMENT_GRINDER_ID"]);

		// 890 frames make 17.8 s, so the stats must still be hidden. 20 more frames make 18.2 s,
		// by which point they must show.
		Play.Run ("wait 890");
		Assert.False (health.UIStats.activeSelf);
		Assert.True (health.mainCamera.orthographicSize > 12f);
		Assert.True (Play.Find<Image> ("ScreenFade").color.a > 0.8f);
		Play.Run ("wait 20");
		Assert.True (health.UIStats.activeSelf);
	}

	[Fact]
	public void TheStatsScreenPlaysItsMusicAndRestartsOrGoesToTheMenu ()
	{
		Play.NewLevel ();
		GameObject player = GameObject.FindWithTag ("Player");
		// Showing the stats panel directly skips waiting for a death.
		player.GetComponent<PlayerHealth> ().UIStats.SetActive (true);
		Play.Run ("wait 1");
		Assert.True (Play.Find<GameOverScript> ("UIStats").backgroundMusic.isPlaying);

		Play.Run ("click GameOverScript.Restart");
		// Restart rebuilds the level, so the tagged player is a new object.
		Assert.NotSame (player, GameObject.FindWithTag ("Player"));
		GameObject.FindWithTag ("Player").GetComponent<PlayerHealth> ().UIStats.SetActive (true);
		Play.Run ("wait 1");
		Assert.False (Program.Run ("click GameOverScript.MainMenu"));
	}

	[Fact]
	public void MenuPausesTimeAudioAndPanelsAndUnpauses ()
	{
		Play.NewLevel ();
		Transform player = GameObject.FindWithTag ("Player").transform;
		LeaveGame leave = Play.Find<LeaveGame> ("Canvas");

		// The menu press pauses play, so holding the stick for 10 frames must not move the player.
		Play.Run ("press menu", "left 1 0", "wait 10");
		Assert.Equal (new Vector3 (0, 1, 0), player.position);
		Assert.True (AudioListener.pause && leave.PauseScreen.activeSelf && !leave.GameUI.activeSelf);
		// The stick is still held from the earlier command, so unpausing lets the player walk.
		Play.Run ("press menu", "wait 10");
		Assert.True (player.position.x > 1f);
		Assert.False (AudioListener.pause || leave.PauseScreen.activeSelf || !leave.GameUI.activeSelf);
	}

	[Fact]
	public void APowerStationTurnsThePowerOnAndTheRotors ()
	{
		Play.NewLevel ();
		Play.PowerOn ();
		Transform rotor = GameObject.Find ("Rotor").transform;
		Quaternion before = rotor.rotation;
		Play.Run ("wait 10");

		Assert.True (Play.Find<PowerManagment> ("PowerStation").powerIsEnabled);
		Assert.True (Play.Find<TurnAndMove> ("Rotor1").enabled);
		Assert.NotEqual (before.y, rotor.rotation.y);
	}

	[Fact]
	public void TheTurretConsoleStartsTheCannonOnlyWithPower ()
	{
		Play.NewLevel ();
		TurretCannon turret = Play.Find<TurretCannon> ("AutoCannon");
		// Without power, pressing A at the console 50 frames left must leave the turret off.
		Play.Walk ("-1 0", 50);
		Play.Run ("press a");
		Assert.False (turret.turretActive);

		// 90 frames right from there bring the player back to 40 frames from the start, where
		// PowerOn presses A. Then 90 frames left return it to the console.
		Play.Walk ("1 0", 90);
		Play.Run ("press a");
		Play.Walk ("-1 0", 90);
		// 300 frames make 6 s for the running cannon to kill one enemy.
		Play.Run ("press a", "wait 300");
		Assert.True (turret.turretActive && turret.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, Play.Find<EnemyManager> ("SpawnPoints").enemyKilled);
	}

	[Fact]
	public void WithPowerTheComputerPromptsAndLeavingClosesTheShop ()
	{
		Play.NewLevel ();
		Play.Walk ("0 1", 50);
		// GameObject.Find only finds active objects, so without power the upgrade holder must not
		// be showing.
		Assert.Null (GameObject.Find ("UpgradeHolder"));
		Play.Walk ("0 -1", 50);

		Play.PowerOn ();
		Play.Walk ("-1 1", 40);
		Play.Walk ("0 1", 10);
		GameObject prompt = Play.Find<UpgradeManager> ("UpgradeStation").computerText;
		Assert.True (prompt.activeSelf);
		Play.Find<PlayerControls> ("Player").upgrades.shopOpen = true;
		Play.Run ("press a");
		Assert.NotNull (GameObject.Find ("UpgradeMenu"));
		// An enemy moved next to the station and away again must not close the prompt or the menu;
		// only the player leaving does.
		GameObject enemy = Object.FindObjectsOfType<EnemyHealth> () [0].gameObject;
		enemy.transform.position = new Vector3 (0, 0, 6);
		Play.Run ("wait 1");
		enemy.transform.position = new Vector3 (10, 0, 10);
		Play.Run ("wait 1");
		Assert.True (prompt.activeSelf);
		Assert.NotNull (GameObject.Find ("UpgradeMenu"));

		Play.Walk ("0 -1", 30);
		Assert.False (prompt.activeSelf);
		Assert.Null (GameObject.Find ("UpgradeMenu"));
	}

	[Fact]
	public void TheShopOpensBetweenWavesAndAcceptBuysTheCart ()
	{
		Play.NewLevel ();
		UpgradeManagment upgrades = Play.Find<PlayerControls> ("Player").upgrades;
		upgrades.playerPoints.score = 1000;
		Play.PowerOn ();
		Play.Walk ("-1 1", 40);
		Play.Walk ("0 1", 10);
		Play.Run ("press a");
		Assert.Equal ("Shop is currently closed!", upgrades.errorHelp.text);
		Assert.True (upgrades.errorHelp.enabled);

		upgrades.shopOpen = true;
		// Stepping out and back in makes the station prompt again now that the shop is open.
		Play.Walk ("0 -1", 30);
		Play.Walk ("0 1", 30);
		Play.Run ("press a", "click UpgradeManagment.AddDamge");
		// One damage upgrade costs 150, so the cart shows $150 and the money shows 1000 − 150 =
		// $850 before accepting.
		Assert.Equal ("$150", upgrades.checkOutPoints.text);
		Assert.Equal ("$850", upgrades.moneyText.text);
		Play.Run ("click UpgradeManagment.AcceptUpgrade");
		Assert.Equal (21, upgrades.playerShoot.damagePerShot);
		Assert.Equal (850, upgrades.playerPoints.score);
		Assert.False (upgrades.upgradeMenu.activeSelf);
	}

	[Fact]
	public void TheHealthStationHealsToFullForTwoHundred ()
	{
		Play.NewLevel ();
		PlayerHealth health = Play.Find<PlayerHealth> ("Player");
		MoneyManagment money = Play.Find<MoneyManagment> ("MoneyText");
		health.currentHealth = 40;
		money.score = 300;
		Play.PowerOn ();
		Play.Walk ("-1 -1", 40);
		Play.Walk ("0 -1", 10);
		Play.Run ("press a");

		// Healing from 40 to full costs 200, so 300 drops to 100 and the amount spent becomes 200.
		Assert.Equal (100, health.currentHealth);
		Assert.Equal (100, money.score);
		Assert.Equal (200, money.moneySpent);
	}

	[Fact]
	public void PauseMenuPanelsAndTheMenuPromptsYesLoadsTheMainMenu ()
	{
		Play.NewLevel ();
		UIManagment ui = Play.Find<UIManagment> ("Canvas");

		Play.Run ("click UIManagment.PauseGame", "click UIManagment.Options");
		Assert.True (ui.resumeOptions.activeSelf && ui.sideOfOptions.activeSelf);
		Play.Run ("click UIManagment.MenuOptions");
		Assert.False (ui.sideOfOptions.activeSelf);
		Assert.Equal (Color.red, ui.menuOptions.GetComponent<Image> ().color);
		Play.Run ("click UIManagment.CancelGoToMenu");
		Assert.False (ui.menuYesNo.activeSelf);
		Play.Run ("click UIManagment.MenuOptions");
		Assert.True (ui.menuYesNo.activeSelf);

		// Program.Run gives false on this command, which Play.Run would fail on.
		Assert.False (Program.Run ("click UIManagment.GoToMenu"));
	}

	[Fact]
	public void DoorsOpenForTwoHundredAndFifty ()
	{
		Play.NewLevel ();
		MoneyManagment money = Play.Find<MoneyManagment> ("MoneyText");
		GameObject door = GameObject.Find ("Door2");
		money.score = 200;
		// 200 is under the door's price of 250, so pressing A at the door must change nothing.
		Play.Run ("left -1 0", "wait 95", "left 0 0", "press a");
		Assert.Equal (200, money.score);
		Assert.True (door.activeSelf);

		money.score = 300;
		// The short step right and back re-enters the door's area, and 300 − 250 leaves 50.
		Play.Run ("left 1 0", "wait 20", "left -1 0", "wait 20", "left 0 0", "press a");

		Assert.Equal (50, money.score);
		Assert.Equal (250, money.moneySpent);
		Assert.False (door.activeSelf);
		// Find gives null for inactive objects, so the roof, the door text and the open-door
		// object must all be gone or hidden.
		Assert.Null (GameObject.Find ("Roof2") ?? GameObject.Find ("DoorText2") ?? GameObject.Find ("OpenDoor2"));
	}
}
