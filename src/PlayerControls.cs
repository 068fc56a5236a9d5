/*
 * Reads the active InControl device every frame and routes buttons. Action3 empties the magazine
 * so PlayerShooting starts a reload, Action1 interacts with whatever trigger the player last
 * entered, and Menu toggles the pause screen.
 */
using UnityEngine;
using InControl;

public class PlayerControls : MonoBehaviour {
	public PlayerShooting playerShooting;
	public LeaveGame pauseMenu;
	public PlayerMovement playerMovement;
	public UIManagment managmentUI;
	public TurretCannon turret;
	public UpgradeManagment upgrades;
	public PowerManagment turretManager;

	void Update()
	{
		// Get the active device.
		var device = InputManager.ActiveDevice;
		
		if (device.Action3) {
			playerShooting.ReloadMag();
		}

		if (device.Action1) {
			CheckObject();
		}

		if (device.MenuWasPressed) {
			pauseMenu.GamePause();
		}

	}

	private void CheckObject(){
		// The interaction depends on the entered object's name. The turret, upgrade and health
		// stations need power first, but the power station works without it.
		if (playerMovement.otherObjectTAG != null) {
			switch (playerMovement.otherObjectNAME) { 
				case "OpenDoor1":
				case "OpenDoor2":
				case "OpenDoor3":
					managmentUI.doorNumber = playerMovement.otherObjectNAME;
					managmentUI.OpenDoor();
					break;
				case "TurretConsole":
					if(turretManager.powerIsEnabled){
						turret.ActivatePower();
					}
					break;
				case "UpgradeStation":
					if(turretManager.powerIsEnabled){
						upgrades.OpenUpgrade();
					}
					break;
				case "HealthStation":
					if(turretManager.powerIsEnabled){
						upgrades.HealPlayer();
					}
					break;
				case "PowerStation":
					turretManager.ActivatePower();
					break;

				default:
					break;

			}
			// Clearing both fields means a held Action1 runs the interaction only once, until
			// another trigger entry sets them again.
			playerMovement.otherObjectTAG = null;
			playerMovement.otherObjectNAME = null;
		}
	}
}
