using UnityEngine;

/// <summary>
/// While enabled, turns and moves its transform at per-second rates.
/// </summary>
public class TurnAndMove : MonoBehaviour
{
	public Vector3 turnSpeed;                   // Degrees per second about each axis.
	public Vector3 moveSpeed;                   // Units per second.

	void Update ()
	{
		transform.Rotate (turnSpeed * Time.deltaTime);
		transform.position += moveSpeed * Time.deltaTime;
	}
}
