using UnityEngine;

/// <summary>
/// An enemy's health. At 0 it dies once: it pays its money value, counts as a kill and is removed.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
	public int startingHealth = 100;            // The amount of health the enemy starts the game with.
	public int currentHealth;                   // The current health the enemy has.
	public int scoreValue = 100;                // The money paid to the player when the enemy dies.

	bool isDead;

	void Awake ()
	{
		currentHealth = startingHealth;
	}

	public void TakeDamage (int amount, Vector3 hitPoint)
	{
		// Damage after death does nothing.
		if (isDead) {
			return;
		}

		currentHealth -= amount;

		if (currentHealth <= 0) {
			Death ();
		}
	}

	void Death ()
	{
		isDead = true;

		// Needs scene objects tagged "Score" and named "SpawnPoints" carrying these components.
		GameObject.FindWithTag ("Score").GetComponent<MoneyManagment> ().score += scoreValue;
		GameObject.Find ("SpawnPoints").GetComponent<EnemyManager> ().enemyKilled += 1;

		Destroy (gameObject);
	}
}
