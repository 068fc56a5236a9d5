/*
 * While showTime is set, counts down from 30 and shows whole seconds. Clearing showTime resets the
 * timer and blanks both texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerManagment : MonoBehaviour
{

	public Text timerText;
	public Text timerText2;
	public bool showTime;

	private float timer = 30f;

	void Update ()
	{
		if (showTime) {
			timer -= Time.deltaTime;
			timerText.text = timer.ToString("0");
			timerText2.text = "NExt WAve in:";
		} else {
			timer = 30;
			timerText.text = string.Empty;
			timerText2.text = string.Empty;
		}
	}
}
