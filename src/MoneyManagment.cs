/*
 * Writes moneySpent to PlayerPrefs once on Awake, then shows score as dollar text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyManagment : MonoBehaviour {

	public int score;
	public int moneySpent;
	public Text money;

	void Awake(){
		PlayerPrefs.SetInt ("moneySpent", moneySpent);
	}

	void Update ()
	{
		// Set the text.
		money.text = "$" + score.ToString();
	}

}
