/*
 * Shows the upgrade prompt while the player stays in this trigger with power on. When the player
 * leaves, it hides the prompt and closes any open upgrade menu.
 */
using UnityEngine;

public class UpgradeManager : MonoBehaviour {
	public GameObject computerText;  // A reference to the prompt shown at the upgrade computer.
	public PowerManagment turret;

	private GameObject upgradeMenuPanel;
	private bool promptShown = false; 

	void Start(){
		upgradeMenuPanel = GameObject.FindGameObjectWithTag ("UpgradeMenu");
		// Start replaces any computerText set in the inspector with the object named
		// UpgradeHolder.
		computerText = GameObject.Find ("UpgradeHolder");
		computerText.SetActive(false);
		upgradeMenuPanel.SetActive (false);
	}

	void OnTriggerStay(Collider other){
		// promptShown stops each stay callback from enabling the prompt again until the player
		// exits.
		if(other.gameObject.tag == "Player" && !promptShown && turret.powerIsEnabled){
			computerText.SetActive(true);
			promptShown = true;
		}
	}

	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player"){
	    if (upgradeMenuPanel.active) {
			upgradeMenuPanel.GetComponent<UpgradeManagment>().CloseUpgrade();
		}

			computerText.SetActive(false);
			promptShown = false;
		}
	}
}
