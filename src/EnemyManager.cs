using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns the enemies in waves, one at each spawn point. A cleared wave counts a round and opens a
/// break, with the timer shown and the shop open, until the next wave.
/// </summary>
public class EnemyManager : MonoBehaviour
{
	public GameObject enemy;                    // The enemy prefab to be spawned.
	public Transform[] spawnPoints;             // The places the enemies spawn from.
	public float timeBetweenWaves = 30f;        // The break after a cleared wave, matching the timer.
	public TimerManagment timer;
	public UpgradeManagment upgrades;

	public int enemyKilled;
	public int roundCount;

	private int waveCleared;                    // enemyKilled once every enemy of this wave is dead.
	private bool onBreak;

	void Start ()
	{
		Spawn ();
	}

	void Update ()
	{
		// Every kill, by the player or the turret, is counted in enemyKilled.
		if (!onBreak && enemyKilled >= waveCleared) {
			onBreak = true;
			roundCount++;
			timer.showTime = true;
			upgrades.shopOpen = true;
			StartCoroutine ("NextWave");
		}
	}

	public IEnumerator NextWave ()
	{
		yield return new WaitForSeconds (timeBetweenWaves);
		Spawn ();
	}

	void Spawn ()
	{
		onBreak = false;
		timer.showTime = false;
		upgrades.shopOpen = false;

		foreach (Transform point in spawnPoints) {
			Instantiate (enemy, point.position, point.rotation);
		}
		waveCleared = enemyKilled + spawnPoints.Length;
	}
}
