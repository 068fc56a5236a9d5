using UnityEngine;
using InControl;

/// <summary>
/// Moves the player relative to the camera with the left stick, aims and sets the fire flag with
/// the right, and applies lava damage.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
	public float speed = 6f;                                // The speed that the player will move at.
	public Transform myTarget;
	public string otherObjectTAG;
	public string otherObjectNAME;

	private float removeSpeed = 1f;
	private Quaternion desiredRotation;
	private Ray turretShootRay;
	public Transform Gun;

	
	private RaycastHit turretShootHit;
	public bool shootOK;
	
	private Vector3 dir;
	private Vector3 rightMovement;
	private Vector3 upMovement;
	private Vector3 heading;
	private Vector3 localVel ;
	
	private Vector3 direction;                              // The movement vector from player input.
	private Vector3 AimingRotation;
	private Vector3 forward;
	private Vector3 right;
	private Vector3 movement;                               // The vector to store the direction of the player's movement.

	private Vector3 forwardVel;
	private Vector3 horizontalVel;

	Animator anim;                                          // Reference to the animator component.
	Rigidbody playerRigidbody;                              // Reference to the player's rigidbody.
	bool playerTarget;
	PlayerHealth health;

	void Awake ()
	{
		// Set up references.
		anim = GetComponent <Animator> ();
		playerRigidbody = GetComponent <Rigidbody> ();
		health = GetComponent<PlayerHealth>();
	}

	void Start(){
		// y is zeroed before normalizing so movement stays on the ground plane whatever the camera
		// pitch; right is forward turned 90° about Y.
		forward = Camera.main.transform.forward;
		forward.y = 0;
		forward = Vector3.Normalize(forward);
		right = Quaternion.Euler(new Vector3(0,90,0)) * forward;
	}
	
	void FixedUpdate ()
	{
		// Get the active device.
		var device = InputManager.ActiveDevice;

		// Stored variables for input
		float h = device.LeftStickX;
		float v = device.LeftStickY;
		float aimH = device.RightStick.X;
		float aimV = device.RightStick.Y;

		if(h == 0 && v == 0){
			anim.SetBool("isWalking",false);
		}

		Move(h,v);

		//Get aiming vector's local positon and input to anim for blending
		localVel = transform.InverseTransformDirection (AimingRotation);
		// Right stick past 0.2 on an axis counts as aiming, and past 0.5 also sets shootOK.
		// localVel above still uses the previous step's aim.
		if(aimH > 0.2f || aimH < -0.2f || aimV > 0.2f || aimV < -0.2f )
		{
			anim.SetBool ("isWalking", false);
			TurningShooting(aimH,aimV);
			ShootingAnim(h,v);

			// Aiming slows walking by removeSpeed: 6 − 1 = 5 units per second.
			removeSpeed = 1f;
			anim.SetFloat ("XMovement", localVel.z);
			anim.SetFloat ("YMovement", localVel.x);

			if(aimH > 0.5f || aimH < -0.5f || aimV > 0.5f || aimV < -0.5f )
			{
				shootOK = true;
			}
			else
			{
				shootOK = false;
			}
		}
		else{
			anim.SetBool ("isShooting", false);
			removeSpeed = 0f;
			Animating(h,v);
			shootOK = false;
		}
		CheckGround();
	}

	void Move(float h, float v){

		// Store the movement values
		direction = new Vector3 (h, 0.0f, v);
		
		// Left-stick input below 0.4 magnitude does not move the player.
		if (direction.magnitude > 0.4f) {
			rightMovement = right * (speed-removeSpeed) * Time.deltaTime * h;
			upMovement = forward * (speed-removeSpeed) * Time.deltaTime * v;
			heading = Vector3.Normalize (rightMovement + upMovement);
			
            transform.forward = heading;
            transform.position += rightMovement;
            transform.position += upMovement;
		}

	}

	void Turning ()
        {
            if(movement != Vector3.zero)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(movement),30f);
            }
        }

	void TurningShooting(float ShootX, float ShootY){
		//Move AimingRotation Vector based of Joystick inpput
		Vector3 AimingRotationSide = right * speed * Time.deltaTime * ShootX;
		Vector3 AimingRotationUp = forward * speed * Time.deltaTime * ShootY;
		AimingRotation = Vector3.Normalize (AimingRotationSide + AimingRotationUp);
		
		// Rotate the Player based off the AimingRotation
		Quaternion newRotation = Quaternion.LookRotation (AimingRotation);
		playerRigidbody.MoveRotation (newRotation);
	}

	void Animating (float h, float v)
	{

        if (direction.magnitude > 0.4) {
			anim.SetBool("isWalking",true);
        }
		else{
			anim.SetBool("isWalking",false);
		}
	}
	
	void ShootingAnim(float h, float v){
		// Called with the left-stick values, so isShooting means moving while aiming.
		bool isShooting = h != 0.0f || v != 0.0f;

		if (localVel.x > 1) {
			localVel.x = 1f;
		}
		if (localVel.x < -1) {
			localVel.x = -1f;
		}
		if (localVel.z > 1) {
			localVel.z= 1f;
		}
		if (localVel.z < -1) {
			localVel.z= -1f;
		}
		if (direction.magnitude > 0.4) {
			anim.SetBool ("isShooting", isShooting);
		} 
		else {
			anim.SetBool ("isShooting", false);
		}
		anim.SetFloat ("XMovement", localVel.x);
		anim.SetFloat ("YMovement", localVel.z);
	}

	void CheckGround(){
		//Check what the player is standing on

		RaycastHit hit = new RaycastHit ();
		// Runs every physics step, so lava costs 1 health per step: 50 per second at Unity's
		// default 0.02 s fixed step.
		if (Physics.Raycast (transform.position, Vector3.down, out hit)) {
			if(hit.collider.gameObject.tag == "Lava"){
				health.TakeDamage(1);
			}
		}
	}

	void OnTriggerEnter(Collider other){
		//Check to see what the player is close to
		otherObjectTAG = other.gameObject.tag;
		otherObjectNAME = other.gameObject.name;
	}

	void OnTriggerExit(Collider other){
		//Check to see what the player is close to
		otherObjectTAG = "null";
		otherObjectNAME = "null";
	}

}
