/*
 * Build recreates level 1 from nothing, object by object. Make places each GameObject, and the
 * small helpers at the bottom add colliders, text labels, sliders and blank clips. Each component
 * Build will need again is kept in a local variable. The last blocks copy those locals into the
 * fields of EnemyManager, PlayerHealth and PlayerControls, because the objects those fields point
 * at are created further down. Some links work by lookup rather than by field: EnemyHealth finds
 * the "Score" tag and the "SpawnPoints" name, so both must stay as written.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Builds level 1 in code, as its scene would: the objects, their components, and the fields that
/// the Inspector sets. Clips are blank placeholders. On the ground (x, z) the player starts at
/// (0, 0); the stations stand 6 away, the door triggers 12 away, the lava north of the shop.
/// </summary>
public static class Level
{
	public static void Build ()
	{
		// Program calls Build again whenever level 1 is requested, and every object below is then
		// created anew after this call.
		SceneManager.Clear ();

		// The cameras look north and down; the left stick moves the player relative to them.
		GameObject mainCamera = Make ("Main Camera", new Vector3 (0, 20, -20), null, "MainCamera");
		// A 45° tilt about x turns the camera's forward to (0, -0.71, 0.71). From (0, 20, -20)
		// that ray meets the ground at (0, 0, 0), the player's start.
		mainCamera.transform.rotation = Quaternion.Euler (new Vector3 (45, 0, 0));
		Camera camera = mainCamera.AddComponent<Camera> ();
		camera.orthographicSize = 10f;
		AudioSource music = mainCamera.AddComponent<AudioSource> ();
		music.clip = Clip ("Music");
		// Music starts playing here, which is why the pause screen's "Audio: off" label is hidden
		// further down.
		music.Play ();
		// This camera stays at the origin with no rotation. It is only handed to PlayerHealth as
		// conrtolCamera.
		Camera controlCamera = Make ("ControlCamera", Vector3.zero).AddComponent<Camera> ();

		// The ground's top is at y 0; the lava patch stands a little above it.
		Box (Make ("Floor", new Vector3 (0, -0.5f, 0)), new Vector3 (60, 1, 60), false);
		// The floor box is 1 high and centred at -0.5, so it spans y -1 to 0. The lava's centre at
		// -0.49 puts its top at 0.01. It covers x -2 to 2 and z 12 to 16 and is a solid box, not a
		// trigger.
		Box (Make ("LavaPatch", new Vector3 (0, -0.49f, 14), null, "Lava"), new Vector3 (4, 1, 4), false);

		// The 2-high box centred on y 1 puts the player's feet exactly on the floor's top at y 0.
		GameObject player = Make ("Player", new Vector3 (0, 1, 0), null, "Player");
		Box (player, new Vector3 (1, 2, 1), false);
		player.AddComponent<Rigidbody> ();
		player.AddComponent<Animator> ();
		player.AddComponent<AudioSource> ();
		PlayerMovement movement = player.AddComponent<PlayerMovement> ();
		PlayerHealth health = player.AddComponent<PlayerHealth> ();
		PlayerControls controls = player.AddComponent<PlayerControls> ();

		// The parent is set before the position, so (0, 1, 0.5) is a world place: half a unit in
		// front of the player's centre.
		GameObject barrel = Make ("GunBarrel", new Vector3 (0, 1, 0.5f), player.transform);
		PlayerShooting shooting = barrel.AddComponent<PlayerShooting> ();
		barrel.AddComponent<ParticleSystem> ();
		barrel.AddComponent<LineRenderer> ();
		barrel.AddComponent<AudioSource> ().clip = Clip ("GunShot");
		barrel.AddComponent<Light> ();
		movement.Gun = barrel.transform;

		// The stations are trigger boxes that the player walks into.
		PowerManagment power = Station ("PowerStation", 6, 0).AddComponent<PowerManagment> ();
		// TurretConsole and HealthStation get nothing but their trigger box and name.
		Station ("TurretConsole", -6, 0);
		UpgradeManager upgradeManager = Station ("UpgradeStation", 0, 6).AddComponent<UpgradeManager> ();
		// The upgrade station's turret field takes the PowerManagment from the power station, not
		// the TurretCannon.
		upgradeManager.turret = power;
		Label ("UpgradeHolder", new Vector3 (0, 3, 6), null, "Press A to upgrade");
		Station ("HealthStation", 0, -6);
		foreach (string rotorName in new[] { "Rotor", "Rotor1" }) {
			// Rotor stands at (8, 3, 2) and Rotor1 at (8, 3, -2).
			GameObject rotor = Make (rotorName, new Vector3 (8, 3, rotorName == "Rotor" ? 2 : -2));
			TurnAndMove turn = rotor.AddComponent<TurnAndMove> ();
			// 360 degrees a second about y is one full turn a second. moveSpeed stays zero, so the
			// rotors never drift.
			turn.turnSpeed = new Vector3 (0, 360, 0);
			// While disabled, TurnAndMove's Update does not run, so the rotors stand still until
			// something enables them.
			turn.enabled = false;
		}

		// The cannon has no collider. With TurretCannon's range of 25, every spawn point is in
		// reach: (10, 0, 10) is √(100 + 9 + 169) ≈ 16.7 away.
		GameObject cannon = Make ("AutoCannon", new Vector3 (0, 3, -3));
		// The AudioSource goes on before TurretCannon, whose Awake fetches it with GetComponent.
		cannon.AddComponent<AudioSource> ().clip = Clip ("Cannon");
		TurretCannon turret = cannon.AddComponent<TurretCannon> ();

		// Doors 1, 2 and 3 stand east, west and south, behind their triggers.
		Vector3[] doorPlaces = { new Vector3 (1, 0, 0), new Vector3 (-1, 0, 0), new Vector3 (0, 0, -1) };
		Door[] doors = new Door[3];
		GameObject[] roofs = new GameObject[3], doorTexts = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			Vector3 place = doorPlaces [i];
			// For i = 0, place is (1, 0, 0): the trigger stands at (12, 1, 0), the door at (14, 1,
			// 0), the roof at (16, 3, 0) and the price text at (12, 3, 0). The other doors mirror
			// this to the west and south.
			Station ("OpenDoor" + (i + 1), place.x * 12, place.z * 12);
			GameObject door = Make ("Door" + (i + 1), place * 14 + new Vector3 (0, 1, 0));
			Box (door, new Vector3 (2, 2, 2), false);
			// doors, roofs and doorTexts share one index per door. UIManagment receives the three
			// arrays in this same order.
			doors [i] = door.AddComponent<Door> ();
			roofs [i] = Make ("Roof" + (i + 1), place * 16 + new Vector3 (0, 3, 0));
			doorTexts [i] = Label ("DoorText" + (i + 1), place * 12 + new Vector3 (0, 3, 0), null, "Press A to open: $250").gameObject;
		}

		GameObject enemy = Make ("Enemy", Vector3.zero);
		enemy.layer = LayerMask.NameToLayer ("Shootable");
		// Moving the box's centre up 1 lets this 2-high box rest on the ground while the enemy's
		// transform stays at ground level.
		Box (enemy, new Vector3 (1, 2, 1), false).center = new Vector3 (0, 1, 0);
		enemy.AddComponent<EnemyHealth> ();
		SceneManager.Prefab (enemy);

		// EnemyHealth.Death finds this object by the name "SpawnPoints" and reads its
		// EnemyManager. Renaming it, or moving the component elsewhere, breaks kill counting.
		GameObject spawnPoints = Make ("SpawnPoints", Vector3.zero);
		EnemyManager enemyManager = spawnPoints.AddComponent<EnemyManager> ();
		enemyManager.enemy = enemy;
		// Three spawn points make three enemies a wave. The first Spawn sets waveCleared to 0 + 3,
		// so the 30-second break begins at the third kill.
		enemyManager.spawnPoints = new[] {
			Make ("SpawnPoint1", new Vector3 (10, 0, 10), spawnPoints.transform).transform,
			Make ("SpawnPoint2", new Vector3 (-10, 0, 10), spawnPoints.transform).transform,
			Make ("SpawnPoint3", new Vector3 (10, 0, -10), spawnPoints.transform).transform
		};

		// The screen.
		Transform canvas = Make ("Canvas", Vector3.zero).transform;
		Text moneyText = Label ("MoneyText", Vector3.zero, canvas);
		// EnemyHealth.Death pays money through the object tagged "Score". That object must carry
		// the MoneyManagment added next.
		moneyText.gameObject.tag = "Score";
		MoneyManagment money = moneyText.gameObject.AddComponent<MoneyManagment> ();
		money.money = moneyText;
		Image damageImage = Make ("DamageImage", Vector3.zero, canvas).AddComponent<Image> ();
		damageImage.color = Color.clear;
		GameObject fade = Make ("ScreenFade", Vector3.zero, canvas);
		// The Image goes on before ScreenFade, whose Awake fetches it. Starting from clear, the
		// fade has nothing to show until EndSceneLong.
		fade.AddComponent<Image> ().color = Color.clear;
		ScreenFade screenFade = fade.AddComponent<ScreenFade> ();

		Transform gameUI = Make ("GameUI", Vector3.zero, canvas).transform;
		Text ammoText = Label ("AmmoText", Vector3.zero, gameUI);
		ammoText.gameObject.AddComponent<ScoreManagment> ().ammoText = ammoText;
		// Both the reload and health bars run from 0 to 100 and start full.
		Slider reloadBar = Bar ("ReloadBar", gameUI, 0, 100, 100);
		reloadBar.gameObject.AddComponent<ReloadSliderManagment> ().slider = reloadBar;
		Slider healthBar = Bar ("HealthBar", gameUI, 0, 100, 100);
		healthBar.gameObject.AddComponent<UIHealthManagment> ().slider = healthBar;
		Text timerText = Label ("TimerText", Vector3.zero, gameUI);
		TimerManagment timer = timerText.gameObject.AddComponent<TimerManagment> ();
		timer.timerText = timerText;
		timer.timerText2 = Label ("TimerText2", Vector3.zero, gameUI);
		Text helpText = Label ("HelpText", Vector3.zero, gameUI);
		// Program.Show lists only enabled Text, so this help text stays out of view until
		// something enables it.
		helpText.enabled = false;
		GameObject doorButton = Label ("DoorButton", Vector3.zero, gameUI, "Open door").gameObject;
		GameObject upgradeButton = Label ("UpgradeButton", Vector3.zero, gameUI, "Upgrades").gameObject;
		GameObject healthButton = Label ("HealthButton", Vector3.zero, gameUI, "Heal: $200").gameObject;
		GameObject moneyButton = Label ("MoneyButton", Vector3.zero, gameUI, "Money").gameObject;

		GameObject pauseScreen = Make ("PauseScreen", Vector3.zero, canvas);
		LeaveGame leaveGame = canvas.gameObject.AddComponent<LeaveGame> ();
		leaveGame.PauseScreen = pauseScreen;
		leaveGame.GameUI = gameUI.gameObject;
		leaveGame.AudioOn = Label ("AudioOn", Vector3.zero, pauseScreen.transform, "Audio: on").gameObject;
		leaveGame.AudioOff = Label ("AudioOff", Vector3.zero, pauseScreen.transform, "Audio: off").gameObject;
		// This label starts hidden to match the music already playing.
		leaveGame.AudioOff.SetActive (false);
		leaveGame.music = music;
		// The pause screen is deactivated only after its children exist, so they are built and
		// wired while it is still active.
		pauseScreen.SetActive (false);

		// The pause menu's panels start hidden; UIManagment shows them.
		UIManagment managmentUI = canvas.gameObject.AddComponent<UIManagment> ();
		// Hidden deactivates each label's GameObject and hands back that object, which is the type
		// these UIManagment fields take.
		managmentUI.resumeOptions = Hidden (Label ("ResumeButton", Vector3.zero, canvas, "Resume"));
		managmentUI.subOptions = Hidden (Label ("OptionsButton", Vector3.zero, canvas, "Options"));
		managmentUI.menuOptions = Hidden (Label ("MenuButton", Vector3.zero, canvas, "Main menu"));
		managmentUI.pauseText = Hidden (Label ("PauseText", Vector3.zero, canvas, "Paused"));
		managmentUI.sideOfOptions = Hidden (Label ("OptionsPanel", Vector3.zero, canvas, "Audio on/off"));
		managmentUI.menuYesNo = Hidden (Label ("MenuYesNo", Vector3.zero, canvas, "Go to the main menu? Yes/No"));
		managmentUI.subOptions.AddComponent<Image> ();
		managmentUI.menuOptions.AddComponent<Image> ();
		managmentUI.doorButton = doorButton;
		managmentUI.door = doors;
		managmentUI.roof = roofs;
		managmentUI.text = doorTexts;

		GameObject upgradePanel = Make ("UpgradeMenu", Vector3.zero, canvas, "UpgradeMenu");
		UpgradeManagment upgrades = upgradePanel.AddComponent<UpgradeManagment> ();
		Transform panel = upgradePanel.transform;
		upgrades.upgradeMenu = upgradePanel;
		upgrades.upgradebutton = upgradeButton;
		upgrades.healthbutton = healthButton;
		upgrades.moneyButton = moneyButton;
		// Every upgrade slider starts at its minimum of 100. The turret's tops out at 500 and the
		// others at 1000.
		upgrades.turretSlider = Bar ("TurretSlider", panel, 100, 500, 100);
		upgrades.damageSlider = Bar ("DamageSlider", panel, 100, 1000, 100);
		upgrades.reloadSlider = Bar ("ReloadSlider", panel, 100, 1000, 100);
		upgrades.roFSlider = Bar ("RateOfFireSlider", panel, 100, 1000, 100);
		upgrades.magSlider = Bar ("MagazineSlider", panel, 100, 1000, 100);
		upgrades.healthSlider = Bar ("HealthSlider", panel, 100, 1000, 100);
		upgrades.movementSlider = Bar ("MovementSlider", panel, 100, 1000, 100);
		// The HUD health bar is shared: UIHealthManagment and UpgradeManagment both hold it.
		upgrades.healthUISlider = healthBar;
		upgrades.turretText = Label ("TurretPrice", Vector3.zero, panel);
		upgrades.damageText = Label ("DamagePrice", Vector3.zero, panel);
		upgrades.reloadText = Label ("ReloadPrice", Vector3.zero, panel);
		upgrades.rofText = Label ("RateOfFirePrice", Vector3.zero, panel);
		upgrades.magText = Label ("MagazinePrice", Vector3.zero, panel);
		upgrades.healthText = Label ("HealthPrice", Vector3.zero, panel);
		upgrades.movementText = Label ("MovementPrice", Vector3.zero, panel);
		upgrades.checkOutPoints = Label ("CartTotal", Vector3.zero, panel);
		upgrades.moneyText = Label ("MoneyLeft", Vector3.zero, panel);
		upgrades.errorHelp = helpText;
		upgrades.playerPoints = money;
		upgrades.playerShoot = shooting;
		upgrades.playerMove = movement;
		upgrades.playerhealthStat = health;

		GameObject stats = Make ("UIStats", Vector3.zero, canvas);
		AudioSource statsMusic = stats.AddComponent<AudioSource> ();
		statsMusic.clip = Clip ("GameOverMusic");
		stats.AddComponent<GameOverScript> ().backgroundMusic = statsMusic;
		// PlayerHealth receives these texts in this order: rounds, kills, money spent.
		Text[] gameOverStats = {
			Label ("RoundsText", Vector3.zero, stats.transform),
			Label ("KillsText", Vector3.zero, stats.transform),
			Label ("MoneySpentText", Vector3.zero, stats.transform)
		};
		// Like the pause screen, UIStats is hidden only after its children and music are in place.
		stats.SetActive (false);

		// EnemyManager.Start calls Spawn, which writes timer.showTime and upgrades.shopOpen. Both
		// fields must therefore be set before the first frame, and they can only be set here
		// because the timer and shop are made after the EnemyManager.
		enemyManager.timer = timer;
		enemyManager.upgrades = upgrades;

		health.damageImage = damageImage;
		health.audioHurt = new[] { Clip ("Hurt1"), Clip ("Hurt2"), Clip ("Hurt3") };
		health.backgroundSound = Clip ("DeathMusic");
		health.mainCamera = camera;
		health.conrtolCamera = controlCamera;
		health.UI = gameUI.gameObject;
		health.UIStats = stats;
		health.screenFade = screenFade;
		health.gameOverStats = gameOverStats;
		// The turret that PlayerHealth holds is the one built above. TurretCannon relies on
		// PlayerHealth clearing turretActive at death.
		health.turret = turret;

		controls.playerShooting = shooting;
		controls.pauseMenu = leaveGame;
		controls.playerMovement = movement;
		controls.managmentUI = managmentUI;
		controls.turret = turret;
		controls.upgrades = upgrades;
		controls.turretManager = power;
	}

	static GameObject Make (string name, Vector3 position, Transform parent = null, string tag = "Untagged")
	{
		GameObject go = new GameObject (name);
		// Every object gets a tag, "Untagged" by default, before it is parented and placed.
		go.tag = tag;
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	static BoxCollider Box (GameObject go, Vector3 size, bool isTrigger)
	{
		// The collider is returned so a caller can adjust it further, as the enemy's centre is.
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = size;
		box.isTrigger = isTrigger;
		return box;
	}

	// A 2 × 2 × 2 trigger box standing on the ground at (x, z).
	static GameObject Station (string name, float x, float z)
	{
		// At y 1, a 2-high trigger box spans y 0 to 2, standing on the floor.
		GameObject station = Make (name, new Vector3 (x, 1, z));
		Box (station, new Vector3 (2, 2, 2), true);
		return station;
	}

	static Text Label (string name, Vector3 position, Transform parent, string text = "")
	{
		// Labels start with empty text unless one is given.
		Text label = Make (name, position, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static GameObject Hidden (Component component)
	{
		// The whole GameObject is deactivated, not just the component, so its children hide with
		// it.
		component.gameObject.SetActive (false);
		return component.gameObject;
	}

	static Slider Bar (string name, Transform parent, float min, float max, float value)
	{
		Slider slider = Make (name, Vector3.zero, parent).AddComponent<Slider> ();
		// In Unity's Slider, a value set before the range would be clamped to the default 0 to 1,
		// so min and max are set first.
		slider.minValue = min;
		slider.maxValue = max;
		slider.value = value;
		return slider;
	}

	static AudioClip Clip (string name)
	{
		// The clip carries only its name, which is enough to tell clips apart when they are
		// printed or compared.
		AudioClip clip = new AudioClip ();
		clip.name = name;
		return clip;
	}
}
