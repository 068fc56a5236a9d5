/*
 * Every frame, shows the magazine count of the GunBarrel object's PlayerShooting as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManagment : MonoBehaviour {
	
	public Text ammoText;
	
	private PlayerShooting gunStats;
	
	void Awake(){
		
		gunStats = GameObject.Find ("GunBarrel").GetComponent<PlayerShooting>();
		
	}
	
	public void Update()
	{
		ammoText.text = gunStats.currentMag.ToString ();
	}
}
