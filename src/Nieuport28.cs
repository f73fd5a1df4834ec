/*
 * Flies the biplane from keyboard input. Update runs every frame: it swaps cameras, starts barrel
 * rolls, deflects the control surfaces and raises or lowers the throttle value normalizedSpeed,
 * which in turn sets gravity and drag. FixedUpdate turns the throttle into forward force and eases
 * the rotation toward euler angles built from the input axes. Speed and altitude are written in
 * Update and read in later physics steps.
 */
using UnityEngine;

public class Nieuport28 : MonoBehaviour {
	public bool engineIsStopped = false;
	public float turnSpeed = 10;
    public float maxTurnLean = 50;
    public float maxTilt = 50;
    public float sensitivity = 10;
    public float maximumSpeed = 1; //acceleration for jaggys
	public bool startEngine;
	public bool stopEngine;
	public bool slowDown;
	public int audioClipSpeed = 10;
	public AudioClip engineSound;
	public AudioClip engineSoundStart;
	public AudioClip engineSoundStop;
	public Camera BumperCam;
	public Camera FollowCam;
	public GameObject aileronR;
	public GameObject aileronL;
	public GameObject rudder;
	public GameObject elevator;
	public GameObject propellerStatic;
	public GameObject propellerRunning;
	public GameObject contrail1;
	public GameObject contrail2;
	public GameObject engineSmoke;
	public WheelCollider wheelLeft;
	public WheelCollider wheelRight;
	public Transform wheelL;
	public Transform wheelR;
	/// <summary>
	/// False only for the first physics step, so the contrail check waits until speed has been
	/// measured once.
	/// </summary>
	private bool speedVariables;
	public float speed;
	public float altitude;
	/// <summary>
	/// Throttle from 0 to 2; at 1 or more, gravity is switched off.
	/// </summary>
	private float normalizedSpeed = 0.2f;
	/// <summary>
	/// Target rotation in degrees that FixedUpdate eases the plane toward.
	/// </summary>
	private Vector3 euler = Vector3.zero;
	private Vector3 accel;
	private  Vector3 Acceleration;
	public int planeAngle = -10;
	public int planeAngle2 = 10;
	public int barrelRoll = 360;
    public int barrelRollSpeed = 200;
    public GameObject propellerOn;
    public GameObject propellerOn1;
    public GUITexture meterWarning;
    
	
	private bool barrelRollActive;
	private float barrelRollAngle;
	
	
	public void Awake(){
		contrail1.active = false;
		contrail2.active = false;
		propellerStatic.renderer.enabled = true;
		propellerRunning.GetComponent("propellerOn");
		propellerRunning.GetComponent("propellerOn1");
		propellerOn.renderer.enabled = false;
		propellerOn1.renderer.enabled = false;
		
	}
	
	public void Start () {
		
    	transform.Rotate(planeAngle, 0 ,0); //plane can't start from level on the runway, so this will change it's angle to see the other strip
		
		BumperCam.enabled = false;
		FollowCam.enabled = true;
		
		}
	
	
	public void Update() {
		
		if (Input.GetKey ("escape")) Application.LoadLevel(0);

		//toggle cameras
		if(Input.GetKey("c"))
		{
		BumperCam.enabled = true;
		FollowCam.enabled = false;
		}
		
		if(Input.GetKey("f"))
		{
		BumperCam.enabled = false;
		FollowCam.enabled = true;
		}



		// altitude still holds last frame's value here because it is refreshed further down; a
		// roll needs at least 30 units of height.
		if(Input.GetKeyDown("q") && !barrelRollActive && !(altitude<30))
		{
			barrelRollActive = true;
			barrelRollAngle = 0;
		}
		
		float myRoll;
		if(barrelRollActive)
		{
			myRoll = barrelRollSpeed * Time.deltaTime;
			barrelRollAngle +=myRoll;
			// Example: at 200 degrees per second a roll lasts about 1.8 seconds, and the last step
			// may carry the total a little past 360.
			if(barrelRollAngle >= barrelRoll) {barrelRollActive = false;}
			transform.Rotate(0, 0, myRoll);
			Debug.Log("Angle: "+barrelRollAngle+" dt: "+myRoll+"\n");
			
		}
		
		speed = ( rigidbody.velocity.magnitude * 2.237f);
		altitude = transform.rigidbody.transform.position.y;
		
		if(transform.rigidbody.transform.position.y <= -160){ meterWarning.enabled = true; }
			else { meterWarning.enabled = false;}
		
		//engine sound depends on speed
		var adjustPitch = rigidbody.velocity.magnitude/audioClipSpeed;
		// Example: with audioClipSpeed 10, a velocity of 15 gives pitch 1.5; below 5 the pitch
		// holds at 0.5, and above 20 it holds at 2.
		audio.pitch = Mathf.Clamp(adjustPitch, 0.5f, 2);
		
		// Each key-down turn is undone by the matching key-up, so a surface returns to rest only
		// if both events are seen.
		if(Input.GetKeyDown("s")) {
			aileronR.transform.Rotate(35, 0, 0);
			aileronL.transform.Rotate(35, 0, 0);
			elevator.transform.Rotate(35, 0, 0);
		}
			if(Input.GetKeyUp("s")) {
			aileronR.transform.Rotate(-35, 0, 0);
			aileronL.transform.Rotate(-35, 0, 0);
			elevator.transform.Rotate(-35, 0, 0);
		}
		if(Input.GetKeyDown("w")) {
			aileronR.transform.Rotate(-35, 0, 0);
			aileronL.transform.Rotate(-35, 0, 0);
			elevator.transform.Rotate(-35, 0, 0);
		}
			if(Input.GetKeyUp("w")) {
			aileronR.transform.Rotate(35, 0, 0);
			aileronL.transform.Rotate(35, 0, 0);
			elevator.transform.Rotate(35, 0, 0);
		}
		
		if(Input.GetKeyDown("a")) {
			aileronR.transform.Rotate(-35, 0, 0);
			aileronL.transform.Rotate(35, 0, 0);
			rudder.transform.Rotate(0, 20, 0);
		}
			if(Input.GetKeyUp("a")) {
			aileronR.transform.Rotate(35, 0, 0);
			aileronL.transform.Rotate(-35, 0, 0);
			rudder.transform.Rotate(0, -20, 0);
		}
		
		if(Input.GetKeyDown("d")) {
			aileronR.transform.Rotate(35, 0, 0);
			aileronL.transform.Rotate(-35, 0, 0);
			rudder.transform.Rotate(0, -20, 0);
		}
			if(Input.GetKeyUp("d")) {
			aileronR.transform.Rotate(-35, 0, 0);
			aileronL.transform.Rotate(35, 0, 0);
			rudder.transform.Rotate(0, 20, 0);
		}
		
		
		
		// Holding left shift restarts the engine, noses up by planeAngle2 degrees per second and
		// adds 0.005 throttle per frame; from 0.2, reaching the cap of 2 takes 360 frames.
		if(Input.GetKey("left shift"))	{
			transform.Rotate(planeAngle2 * Time.deltaTime, 0 ,0);	
			stopEngine = false;
			propellerStatic.renderer.enabled = false;
			propellerRunning.GetComponent("propellerOn");
			propellerRunning.GetComponent("propellerOn1");
			propellerOn.renderer.enabled = true;
			propellerOn1.renderer.enabled = true;
			rigidbody.mass = 0.5f;
			wheelR.Rotate(wheelRight.rpm *0.3f, 0, 0);
			wheelL.Rotate(wheelLeft.rpm *0.3f, 0, 0);	
			normalizedSpeed += 0.005f;
			if(normalizedSpeed >2) normalizedSpeed = 2;
	} 
		// Example: throttle 0.5 gives drag 2.5 with gravity on; at 1 or more gravity is off and
		// drag keeps its last value.
		if(normalizedSpeed < 1){ rigidbody.useGravity = true; rigidbody.drag = normalizedSpeed * 4 + 0.5f; }
		else
		rigidbody.useGravity = false;
		
		if(Input.GetKey("x")) slowDown = true;
		
		// The x key latches slowDown; throttle then drops 0.003 per frame until it falls under
		// 0.2, where it snaps to 0 and the latch clears.
		if(slowDown)	{
			normalizedSpeed -= 0.003f;
			if(normalizedSpeed < 0.2f) {
				normalizedSpeed = 0;
				slowDown = false;
			}
			
			 
		}
		
		if(Input.GetKey("space"))	{
			stopEngine = true;
		
		
		propellerStatic.renderer.enabled = true;
		propellerRunning.GetComponent("propellerOn");
		propellerRunning.GetComponent("propellerOn1");
		propellerOn.renderer.enabled = false;
		propellerOn1.renderer.enabled = false;
	
		
		
		}
		
		// stopEngine stays set until left shift clears it, so throttle is held at 0 each frame
		// meanwhile; engineIsStopped is cleared only in FixedUpdate, once speed reaches 40.
		if(stopEngine)	{
			normalizedSpeed = 0;
			engineIsStopped = true;

		}

		

	}
	
	public void FixedUpdate() {
		
		if (speedVariables)	{
			if(speed >=40) engineIsStopped = false; //bug fix - plane spins 90 degrees on x if speed is reduced to zero	
			contrail1.active = true;
			contrail2.active = true;
			// Contrails stay on only above a speed of 100.
			if(speed <=100) { contrail1.active = false; contrail2.active = false; }
		}
		
		speedVariables = true;
		
        // Forward speed
        rigidbody.AddRelativeForce(0, 0, normalizedSpeed * maximumSpeed);
 
        // Measure tilt with iPhone accelerometer
        var newAccel = Input.acceleration;
		// Quaternion.Lerp clamps its factor to 1, so the default sensitivity of 10 snaps straight
		// to the target; a roll in progress skips this so it is not undone.
		Quaternion newRotation = Quaternion.Euler(euler);
    	if(!barrelRollActive){
    		transform.rotation = Quaternion.Lerp(transform.rotation, newRotation, sensitivity);
		}
 
        // Add dampening on accelerometer's input signals
        Acceleration.x = newAccel.x * 0.8f + accel.x * 0.8f;
        Acceleration.y = newAccel.y * 0.8f + accel.y * 0.8f;
        Acceleration.z = newAccel.z * 0.8f + accel.z * 0.8f;
 
        // Store calculated values
        accel = Acceleration;
		// The smoothed accelerometer result is kept in accel, but x and y are replaced here by the
		// keyboard axes, which drive the turn.
		Acceleration.y = -Input.GetAxis("Horizontal");
		Acceleration.x = Input.GetAxis("Vertical");
 
            // Example: Horizontal 1 and turnSpeed 10 add 10 degrees of yaw every physics step.
            euler.y = euler.y + -Acceleration.y * turnSpeed;
     
        // Apply roll and pitch from accelerometer
        euler.x = Mathf.Lerp(euler.x, Acceleration.x * maxTilt, 0.1f);
        // Example: Vertical 1 with maxTilt 50 moves pitch from 0 to 5 in one step, and Horizontal
        // 1 with maxTurnLean 50 moves roll to -20.
        euler.z = Mathf.Lerp(euler.z, Acceleration.y * maxTurnLean, 0.4f);
        
		// if the plane isn't moving, fall straight down
		if(engineIsStopped) {
			euler.x = 0;
			euler.z = 0;
			// With the engine stopped, the pitch and roll targets are zeroed and the nose turns at
			// planeAngle degrees per second, -10 by default.
			transform.Rotate(planeAngle * Time.deltaTime, 0, 0);
			
			
		}
		
	}
}
