/*
 * Sets the reload slider to 0 while the gun flags a reload, then moves it toward 100 by
 * reloadSpeed×2 each physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReloadSliderManagment : MonoBehaviour {
	public Slider slider;
	
	private PlayerShooting gunStats;
	
	void Awake(){
		gunStats = GameObject.Find ("GunBarrel").GetComponent<PlayerShooting> ();
	}
	
	void FixedUpdate () {
		
		if (gunStats.reloadSlider) {
			slider.value = 0;
		}
		
		slider.value = Mathf.MoveTowards (slider.value, 100, gunStats.reloadSpeed * 2);		
	}
}
