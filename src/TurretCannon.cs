using UnityEngine;

/// <summary>
/// The auto cannon. Once started it plays its sound and, at its firing interval, turns to the
/// nearest live enemy in range and hurts it.
/// </summary>
public class TurretCannon : MonoBehaviour
{
	public bool turretActive;
	public float timeBetweenShots = 1f;         // The time between each shot.
	public int damagePerShot = 20;              // The damage inflicted by each shot.
	public float range = 25f;

	private float timer;
	AudioSource turretAudio;

	void Awake ()
	{
		turretAudio = GetComponent<AudioSource> ();
	}

	public void ActivatePower ()
	{
		turretActive = true;
	}

	void Update ()
	{
		// PlayerHealth clears turretActive at death, which stops the sound.
		if (!turretActive) {
			if (turretAudio.isPlaying) {
				turretAudio.Stop ();
			}
			return;
		}
		if (!turretAudio.isPlaying) {
			turretAudio.Play ();
		}

		timer += Time.deltaTime;
		if (timer < timeBetweenShots) {
			return;
		}

		EnemyHealth target = null;
		foreach (EnemyHealth enemy in FindObjectsOfType<EnemyHealth> ()) {
			float distance = Vector3.Distance (enemy.transform.position, transform.position);
			if (enemy.currentHealth > 0 && distance <= range
			    && (target == null || distance < Vector3.Distance (target.transform.position, transform.position))) {
				target = enemy;
			}
		}

		if (target != null) {
			timer = 0f;
			transform.rotation = Quaternion.LookRotation (target.transform.position - transform.position);
			target.TakeDamage (damagePerShot, target.transform.position);
		}
	}

	// Each upgrade sets its level's value, as AcceptUpgrade calls them again on every accept.
	public void UpgradeTurretLevel2 ()
	{
		timeBetweenShots = 0.5f;
	}

	public void UpgradeAmmoLevel2 ()
	{
		damagePerShot = 40;
	}

	public void UpgradeAmmoLevel3 ()
	{
		damagePerShot = 60;
	}
}
