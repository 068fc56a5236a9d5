/*
 * Mirrors the player's health on a slider; each frame the slider may move by up to startingHealth
 * toward currentHealth.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHealthManagment : MonoBehaviour {

	public Slider slider;
	
	PlayerHealth health;

	void Awake(){
		health = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>();
	}
	
	void Update () {
	
		slider.maxValue = health.startingHealth;
		slider.value = Mathf.MoveTowards (slider.value, health.currentHealth, health.startingHealth);
	}
}
