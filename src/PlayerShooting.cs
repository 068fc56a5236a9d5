using UnityEngine;

/// <summary>
/// Fires hitscan rays at the Shootable layer from a magazine, and reloads automatically when it is
/// empty.
/// </summary>
public class PlayerShooting : MonoBehaviour
{
	public int damagePerShot = 20;                  // The damage inflicted by each bullet.
	public float timeBetweenBullets = 0.45f;        // The time between each shot.
	public float range = 100f;

	public int currentMag;
	public float reloadSpeed = 1f;
	public int magazineSize = 8;
	public bool reloadSlider;

	private float timer;                                    // A timer to determine when to fire.
	public float reloadTimer;

	private Ray shootRay;                                   // A ray from the gun end forwards.
	private RaycastHit shootHit;                            // A raycast hit to get information about what was hit.
	private int shootableMask;                              // A layer mask so the raycast only hits things on the shootable layer.
	/// <summary>
	/// Effects last 0.45 × 0.2 = 0.09 s after each shot.
	/// </summary>
	private float effectsDisplayTime = 0.2f;                // The proportion of the timeBetweenBullets that the effects will display for.

	ParticleSystem gunParticles;                // Reference to the particle system.
	LineRenderer gunLine;                       // Reference to the line renderer.
	AudioSource gunAudio;                       // Reference to the audio source.
	Light gunLight;                             // Reference to the light component.
	PlayerMovement playerMove;

	void Awake ()
	{
		// Create a layer mask for the Shootable layer.
		shootableMask = LayerMask.GetMask ("Shootable");
		
		// Set up the references.
		playerMove = GameObject.FindWithTag ("Player").GetComponent<PlayerMovement>();
		gunParticles = GetComponent<ParticleSystem> ();
		gunLine = GetComponent <LineRenderer> ();
		gunAudio = GetComponent<AudioSource> ();
		gunLight = GetComponent<Light> ();

		currentMag = magazineSize;
	}
	
	
	void Update ()
	{
		timer += Time.deltaTime;

		// If the player is aiming and it's time to fire...

		if(playerMove.shootOK && timer >= timeBetweenBullets && currentMag >= 1)
		{
			Shoot();
		}
		// An empty magazine reloads every frame until full. reloadSlider is raised here and
		// cleared by Reload after 0.1 of progress.
		if (currentMag <= 0) {
			reloadSlider = true;
			Reload();
		}

		// If the timer has exceeded the proportion of timeBetweenBullets that the effects should be displayed for...
		if(timer >= timeBetweenBullets * effectsDisplayTime)
		{
			// ... disable the effects.
			DisableEffects ();
		}
	}
	
	
	public void DisableEffects ()
	{

		// Disable the line renderer and the light.
		gunLine.enabled = false;
		gunLight.enabled = false;
	}

	
	void Shoot ()
	{
		// Reset the timer.
		timer = 0f;
		currentMag--;
		
		// Play the gun shot audioclip.
		gunAudio.Play ();
		
		// Enable the light.
		gunLight.enabled = true;
		
		// Stop the particles from playing if they were, then start the particles.
		gunParticles.Stop ();
		// Stop then Play restarts the burst even if the previous one is still playing.
		gunParticles.Play ();
		
		// Enable the line renderer and set it's first position to be the end of the gun.
		gunLine.enabled = true;
		gunLine.SetPosition (0, transform.position);
		
		// Set the shootRay so that it starts at the end of the gun and points forward from the barrel.
		shootRay.origin = transform.position;
		shootRay.direction = transform.forward;

		// Perform the raycast against gameobjects on the shootable layer and if it hits something...
		if (Physics.Raycast (shootRay, out shootHit, range, shootableMask)) {
			// Try and find an EnemyHealth script on the gameobject hit.
			EnemyHealth enemyHealth = shootHit.collider.GetComponent <EnemyHealth> ();
			
			// If the EnemyHealth component exist...
			if (enemyHealth != null) {
				// ... the enemy should take damage.
				enemyHealth.TakeDamage (damagePerShot, shootHit.point);
			}
			
			// Set the second position of the line renderer to the point the raycast hit.
			gunLine.SetPosition (1, shootHit.point);
		}
		// If the raycast didn't hit anything on the shootable layer...
		else
		{
			// ... set the second position of the line renderer to the fullest extent of the gun's range.
			gunLine.SetPosition (1, shootRay.origin + shootRay.direction * range);
		}
	}

	public void Reload ()
	{
		// Advances by reloadSpeed per second, so a reload takes 1 / reloadSpeed seconds: 1 s at 1,
		// 0.5 s at 2.
		reloadTimer = reloadTimer + Time.deltaTime * reloadSpeed;

		if (reloadTimer > 0.1f) {
			reloadSlider = false;
		}

		if(reloadTimer >= 1.0f){
			currentMag = magazineSize;
			reloadTimer = 0f;
		}
	}
	
	/// <summary>
	/// Emptying the magazine drops the remaining rounds and starts the automatic reload in Update.
	/// </summary>
	public void ReloadMag (){
		currentMag = 0;
	}
}
