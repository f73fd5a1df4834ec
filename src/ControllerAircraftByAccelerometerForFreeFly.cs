/*
 * Steers a Rigidbody-bearing transform on every physics step from the angles of a
 * ControllerAccelerometer on this object or its children, and can print those angles on screen.
 * Start looks up the accelerometer and the target's Rigidbody. FixedUpdate does nothing until both
 * exist and the accelerometer reports CalibratedIPhone. In realistic mode the scaled angles are
 * added as a relative rotation each step. Otherwise pitch is set absolutely and clamped to plus or
 * minus limitAngles.x, yaw is added about the world up axis, and roll is set absolutely. Both
 * modes then reset velocity to the forward axis times velocityOfRigidBody.
 */
using UnityEngine;

[System.Serializable]
public class ControllerAircraftByAccelerometerForFreeFly : MonoBehaviour
{
	// Private variables
	private ControllerAccelerometer controllerAccelerometer;		// Attached script to grab face up or face down of phone and its rotation angles
	
	// Public variables  
	public Transform transformToControl;							// The transform which will be controlled by this script
	/// <summary>
	/// Filled only in Start from transformToControl; while it stays null, FixedUpdate returns at
	/// once and the aircraft never moves.
	/// </summary>
	private Rigidbody rigidBodyToControl;							// Variable for Rigidbody of the controlling Transform. The Rigidbody is automatically grabbed from the Transform
	public float velocityOfRigidBody = 10;							// Base velocity of Rigidbody of transformToControl at start
	/// <summary>
	/// Each component scales one axis of outputAngle, with x for pitch, y for yaw and z for roll;
	/// the free-fly slider script writes values between 0 and 1 here.
	/// </summary>
	public Vector3 sensitivtyRigidBodyRotation = Vector3.one;		// The multiplication value to make aircraft more/less sensitive
	public bool isControlRealistic = true;							// True: follows transform's direction when there is rotation. False: follows flat direction when there is rotation 
	/// <summary>
	/// Only the x component is read, as a limit in degrees on each side of level.
	/// </summary>
	public Vector3 limitAngles;										// The limitation of rotation in x axis for "isControlRealistic = false" case 
	
	public bool isShownDebugLogOnScreen = true;						// True: activates debugging display on screen using "OnGUI" 
	public GUISkin skinSmallScreen;									// assign GUISkin to be used depending on skinType
	public GUISkin skinBigScreen;
	/// <summary>
	/// Set in Start to true when the screen is wider than 500 pixels; it picks skinBigScreen over
	/// skinSmallScreen.
	/// </summary>
	private bool isBigScreen;
	
	// For calculation of realistic movement
	private Vector3 anglePrevious = Vector3.zero;			
	/// <summary>
	/// True when outputAngle.x has grown since the previous non-realistic step; isHeadingDown is
	/// its opposite, and both are false when the angle is unchanged.
	/// </summary>
	private bool isHeadingUp = false;							// For checking the presumed next rotation will roll aircraft upper or lower
	private bool isHeadingDown = false;
	private Vector3 angleTransformCurrent;
	private float angleTranformXAfterRotation;
	
	// This function is called just before any of the Update methods is called the first time...
	public virtual void  Start ()
	{
		// Grabbing an component. It is a script "ControllerAccelerometer.cs" and grabbed from the current game object or its children
		controllerAccelerometer = (ControllerAccelerometer) transform.GetComponentInChildren(typeof(ControllerAccelerometer));
		
		// Error checking against a gathered component
		if(controllerAccelerometer == null) Debug.LogError("Error - No ControllerAccelerometer script is found");
		
		// Checking a user provides a Transform or not and grabbing Rigidbody of the Transform
		if(transformToControl != null)
		{
			// Grabing Rigidbody using a Transform gameObject 
		 	rigidBodyToControl = transformToControl.rigidbody;
			
			// Error checking about Ridigbody 
			if(rigidBodyToControl == null) Debug.LogError("Error - No Ridigbody is found");
		}
		else Debug.LogError("Error - No Transform is found");
		
		// Determine device's screen size to decide GUI styles.
		isBigScreen = (Screen.width > 500) ?	true : false;
    }
	
	//  Frame-rate dependent function is called before rendering the frame.
	public virtual void  Update ()
   	{
    }

	//  Frame-rate independent function is called before physics calculation.
	public virtual void  FixedUpdate ()
   	{	
		// Exception case
		if(transformToControl == null || rigidBodyToControl == null || controllerAccelerometer == null || controllerAccelerometer.calibrationStatus != CalibrationStatus.CalibratedIPhone) return;
		
		// Update Transform and Rigidbody
		if(isControlRealistic)
		{
			// Updating Transform
			transformToControl.Rotate( 	new Vector3(	sensitivtyRigidBodyRotation.x * controllerAccelerometer.outputAngle.x, 
													sensitivtyRigidBodyRotation.y * controllerAccelerometer.outputAngle.y, 
													sensitivtyRigidBodyRotation.z * controllerAccelerometer.outputAngle.z));
				   
			//Updating Rigidbody
			rigidBodyToControl.velocity = transformToControl.forward * velocityOfRigidBody;
		}
		else
		{
			// anglePrevious is written only at the end of a non-realistic step, so the first step
			// compares against zero.
			isHeadingUp = ((controllerAccelerometer.outputAngle.x - anglePrevious.x) > 0)? true : false;
			isHeadingDown = ((controllerAccelerometer.outputAngle.x - anglePrevious.x) < 0)? true : false;
			
			angleTransformCurrent = transformToControl.localEulerAngles;
			// This is an absolute pitch, not an increment: sensitivity 0.5 and outputAngle.x 40
			// give 20 degrees.
			angleTranformXAfterRotation = sensitivtyRigidBodyRotation.x * controllerAccelerometer.outputAngle.x;
			
			// With limitAngles.x at 30, a target of 20 lands here and is written as is; Unity
			// stores a negative value such as -20 as 340.
			if(angleTranformXAfterRotation < limitAngles.x &&	angleTranformXAfterRotation > -limitAngles.x) 				// Turning - Normal
			{
				transformToControl.localEulerAngles = new Vector3( 
																	angleTranformXAfterRotation, 
																	transformToControl.localEulerAngles.y, 
																	transformToControl.localEulerAngles.z);
			}
			else if(angleTranformXAfterRotation > limitAngles.x && angleTranformXAfterRotation < 180)		// Turning - More than max(limitAngles.x)
			{
				// With a limit of 30, a target of 45 is clamped to 30.
				transformToControl.localEulerAngles = new Vector3( 
																	limitAngles.x, 
																	transformToControl.localEulerAngles.y, 
																	transformToControl.localEulerAngles.z);
			}
			else if(angleTranformXAfterRotation < -limitAngles.x && angleTranformXAfterRotation > -180)	// Turning - Less than min(-limitAngles.x)
			{
				// A target of -45 becomes 330, which is -30 expressed in the 0 to 360 range. A
				// target exactly at plus or minus the limit, or beyond 180 either way, matches no
				// branch, so it only logs and pitch keeps last step's value.
				transformToControl.localEulerAngles = new Vector3( 
																	360 - limitAngles.x, 
																	transformToControl.localEulerAngles.y, 
																	transformToControl.localEulerAngles.z);
			}
			else Debug.LogError("ERROR - limit is calculated in a wrong way");
			
			// Other axis' movement
			transformToControl.Rotate(new Vector3(	0,
													sensitivtyRigidBodyRotation.y * controllerAccelerometer.outputAngle.y, 
													0), Space.World);
			// Yaw was added in world space, so it accumulates from step to step. Roll is
			// overwritten from the scaled input every step, so it never builds up.
			transformToControl.localEulerAngles = new Vector3(	
															transformToControl.localEulerAngles.x,
															transformToControl.localEulerAngles.y, 
															sensitivtyRigidBodyRotation.z * controllerAccelerometer.outputAngle.z);
			
			//Updating Rigidbody
			rigidBodyToControl.velocity = transformToControl.forward * velocityOfRigidBody;
			
			// Update previous angle registry
			anglePrevious = controllerAccelerometer.outputAngle;
		}
   	}
	
	// OnGUI is called for rendering and handling GUI events.
	public virtual void  OnGUI ()
	{
		// Debugging
		if(isShownDebugLogOnScreen)
		{
			// assign GUISkin to be used depending on skinType
			GUI.skin = (isBigScreen)? skinBigScreen : skinSmallScreen;
			
			// Debug for orientation of device and angle
			GUI.Label(new Rect(Screen.width*0.08f, Screen.height*0.02f, Screen.width*0.42f,Screen.height*0.1f), "Orientation: "+Screen.orientation, GUI.skin.GetStyle("Debug"));
			// Shows the raw accelerometer angles, before any sensitivity scaling.
			if(controllerAccelerometer)
			GUI.Label(new Rect(Screen.width*0.50f, Screen.height*0.02f, Screen.width*0.42f,Screen.height*0.1f), "Angles: "+controllerAccelerometer.outputAngle, GUI.skin.GetStyle("Debug"));
		}
   	}

	// Exit the scene
	public virtual void ExitToMainMenu()
	{
		// Loads the scene by name, so a scene with exactly this name must be in the build's scene
		// list.
		Application.LoadLevel("0 MainScene");
	}	
}
