/*
 * Turns power on by setting powerIsEnabled, which stations check before they act, and by enabling
 * the two rotors found by name in Awake.
 */
using UnityEngine;

public class PowerManagment : MonoBehaviour {
	public bool powerIsEnabled;

	private TurnAndMove rotor1;
	private TurnAndMove rotor2;

	void Awake(){
		rotor1 = GameObject.Find ("Rotor").GetComponent<TurnAndMove> ();
		rotor2 = GameObject.Find ("Rotor1").GetComponent<TurnAndMove> ();
	}

	public void ActivatePower(){
		powerIsEnabled = true;
		rotor1.enabled = true;
		rotor2.enabled = true;
		print ("First one works");
	}
}
