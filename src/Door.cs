using UnityEngine;

public class Door : MonoBehaviour
{
	/// <summary>
	/// Hides the door, so it no longer blocks or shows.
	/// </summary>
	public void OpenDoor ()
	{
		gameObject.SetActive (false);
	}
}
