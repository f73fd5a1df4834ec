/*
 * Flies the in-game aircraft, found by tag in Start, from the angles of a ControllerAccelerometer
 * on this object or its children. Each frame, once the references exist and calibration is
 * CalibratedIPhone, those angles become the aircraft's absolute rotation and velocity runs along
 * its forward axis. An optional turn step then rolls the aircraft to plus or minus 90 degrees and
 * remembers the side. Velocity that would carry it past the X or Y limits is then zeroed. While it
 * is turned and the Camera2Action camera is selected, pitch and yaw inputs are swapped.
 */
using UnityEngine;

[System.Serializable]
public class ControllerAircraftByAccelerometerForGame : MonoBehaviour
{
	// Private variables
	private ControllerAccelerometer controllerAccelerometer;		// Attached script to grab face up or face down of phone and its rotation angles
	
	// Public variables
	public string tagAircraftToControl;								// The tag of GameObject which will be controlled by this script
	/// <summary>
	/// Lookups in Start run in a chain: accelerometer, tagged object, transform, then Rigidbody.
	/// Any missing link leaves this and later fields null, and Update then stays idle.
	/// </summary>
	private GameObject gameObjectAircraftToControl;					// The GameObject which has the tag of the variable above
	private Transform transformAircraftToControl;					// Transform od the GameObject 
	private Rigidbody rigidBodyToControl;							// Variable for Rigidbody of the controlling Transform. The Rigidbody is automatically grabbed from the Transform
	/// <summary>
	/// Speed applied along the aircraft's forward axis on every frame.
	/// </summary>
	public float velocityOfRigidBody = 10;							// Base velocity of Rigidbody of transformToControl at start
	
	private Vector3 initialAngle;
	private Vector3 initialAngleOffset = Vector3.zero;
	
	/// <summary>
	/// When true, Update pins the aircraft's roll to one side; when false, both turn flags are
	/// cleared on every frame.
	/// </summary>
	public bool needTurnAction;
	/// <summary>
	/// Position bounds on X and Y; at or past a bound, only the velocity component heading further
	/// out is zeroed.
	/// </summary>
	public float limitMinX;
	public float limitMaxX;
	public float limitMinY;
	public float limitMaxY;
	/// <summary>
	/// Turning bounds on X and Y; while the aircraft is at or beyond any of them, the turn step
	/// changes nothing that frame.
	/// </summary>
	public float limitTurningMinX;
	public float limitTurningMaxX;
	public float limitTurningMinY;
	public float limitTurningMaxY;
	public float limitTurningCornerMinX;
	public float limitTurningCornerMaxX;
	
	/// <summary>
	/// Once set, these stay true while needTurnAction is true. They keep the roll pinned and make
	/// Update swap the pitch and yaw inputs under the action camera.
	/// </summary>
	private bool turnedLeft = false;
	private bool turnedRight = false;
	private Quaternion initialRotation;
	
	public bool isShownDebugLogOnScreen = true;					// True: activates debugging display on screen using "OnGUI" 
	public GUISkin skinSmallScreen;								// assign GUISkin to be used, depending on skinType
	public GUISkin skinBigScreen;
	private bool isBigScreen;
	
	/// <summary>
	/// Frame-local copy of outputAngle, possibly axis-swapped, that becomes the aircraft's absolute
	/// rotation.
	/// </summary>
	private Vector3 rotationForAircraft;
	
	// This function is called just before any of the Update methods is called the first time...
	public virtual void  Start ()
	{
		// Grabbing an component. It is a script "ControllerAccelerometer.cs"
		controllerAccelerometer = (ControllerAccelerometer) transform.GetComponentInChildren(typeof(ControllerAccelerometer));
		
		// Unity objects convert to false when null or destroyed, so each failed lookup logs its
		// own error.
		if(controllerAccelerometer)
		{
			// Grabing GameObject using a tag of GameObject 
		 	gameObjectAircraftToControl = GameObject.FindGameObjectWithTag(tagAircraftToControl);
			
			// FindGameObjectWithTag returns one active object with the tag, or null when none is
			// active.
			if(gameObjectAircraftToControl)
			{
				// Getting Transform and Rigidbody using a gameObject
				transformAircraftToControl = gameObjectAircraftToControl.transform;
				
				if(transformAircraftToControl)
				{
					// Grabing Rigidbody from the Transform
					rigidBodyToControl = transformAircraftToControl.rigidbody;
					
					// Error checking about Ridigbody 
					if(rigidBodyToControl == null) Debug.LogError("Error - No Ridigbody is found");
				}
				else Debug.LogError("Error - No Transform is found");
			}
			else Debug.LogError("Error - No GameObject is found");
		}
		else Debug.LogError("Error - No ControllerAccelerometer script is found");
		
		// Determine device's screen size to decide GUI styles.
		isBigScreen = (Screen.width > 500) ?	true : false;
    }
	
	//  Frame-rate dependent function is called before rendering the frame.
	public virtual void  Update ()
   	{
		// Exception case
		if(transformAircraftToControl == null || rigidBodyToControl == null || controllerAccelerometer == null || controllerAccelerometer.calibrationStatus != CalibrationStatus.CalibratedIPhone) return;
		
		// Gathering rotation Euler angles using ControllerAccelerometer script 
		rotationForAircraft = controllerAccelerometer.outputAngle;
		
		// Affect rotation of the controlled aircraft using the baseRotation
		if(turnedRight && ControllerXCode.selectedCamera == CameraOption.Camera2Action)
			rotationForAircraft = new Vector3(rotationForAircraft.y, -1 * rotationForAircraft.x, rotationForAircraft.z);
		else if(turnedLeft && ControllerXCode.selectedCamera == CameraOption.Camera2Action)
			rotationForAircraft = new Vector3(-1 * rotationForAircraft.y, rotationForAircraft.x, rotationForAircraft.z);
		
		// Updating Transform and Rigidbody (velocity) of the game's Aircraft
		transformAircraftToControl.rotation = Quaternion.Euler(rotationForAircraft);
			   
		// Aircraft's velocity toward directions
		rigidBodyToControl.velocity = transformAircraftToControl.forward * velocityOfRigidBody;
		
		// Branches are tried in order. After the bound checks, an existing turn is reapplied;
		// otherwise a new side is picked from the current roll in the 0 to 360 range. A roll of
		// 20, or a level roll of 0, is below 180 and gives a left turn at 90. A roll of 340 gives
		// a right turn at -90. A roll of exactly 180 starts no turn.
		if(needTurnAction)
		{	
			// Turn the aircraft to left or right when it's in the corner of the corridor
			if(transformAircraftToControl.position.x <= limitTurningMinX)
			{}
			else if(transformAircraftToControl.position.x >= limitTurningMaxX)
			{}
			else if(transformAircraftToControl.position.y <= limitTurningMinY)
			{}
			else if(transformAircraftToControl.position.y >= limitTurningMaxY)
			{}
			else if(transformAircraftToControl.position.x < limitTurningCornerMinX && transformAircraftToControl.position.y > limitTurningMaxY)
			{}
			else if(transformAircraftToControl.position.x > limitTurningCornerMaxX && transformAircraftToControl.position.y > limitTurningMaxY)
			{}
			else if(transformAircraftToControl.position.x < limitTurningCornerMinX && transformAircraftToControl.position.y < limitTurningMinY)
			{}
			else if(transformAircraftToControl.position.x > limitTurningCornerMaxX && transformAircraftToControl.position.y < limitTurningMinY)
			{}
			// Turn left
			else if(turnedLeft)
			{
				// Reapplied on every frame, because the rotation set from the accelerometer
				// earlier in Update overwrites the roll.
				transformAircraftToControl.rotation = Quaternion.Euler(new Vector3(transformAircraftToControl.rotation.eulerAngles.x,
																transformAircraftToControl.rotation.eulerAngles.y,
																90f));
			}
			else if(turnedRight)
			{
				// Same reapplication for a right turn, holding roll at -90.
				transformAircraftToControl.rotation = Quaternion.Euler(new Vector3(transformAircraftToControl.rotation.eulerAngles.x,
																transformAircraftToControl.rotation.eulerAngles.y,
																-90f));
			}
			else if(transformAircraftToControl.rotation.eulerAngles.z < 180)
			{
				transformAircraftToControl.rotation = Quaternion.Euler(new Vector3(transformAircraftToControl.rotation.eulerAngles.x,
																transformAircraftToControl.rotation.eulerAngles.y,
																90f));
				// From the next frame, this flag keeps the roll at 90 and swaps the input axes
				// under Camera2Action.
				turnedLeft = true;
			}
			// Turn right
			else if(transformAircraftToControl.rotation.eulerAngles.z > 180)
			{
				transformAircraftToControl.rotation = Quaternion.Euler(new Vector3(transformAircraftToControl.rotation.eulerAngles.x,
																transformAircraftToControl.rotation.eulerAngles.y,
																-90f));
				// Right-side counterpart: from now on, roll is held at -90 and the inputs are
				// swapped the other way.
				turnedRight = true;
			}
		}
		else
		{
			// Clearing both flags stops the axis swap, so tilt maps straight onto rotation again.
			turnedLeft = false;
			turnedRight = false;
		}
		
		// Aircraft's velocity limiting
		if(rigidBodyToControl.position.x <= limitMinX && rigidBodyToControl.velocity.x < 0)
		{
			// Only the outward part is removed. At x at or below limitMinX with an X velocity of
			// -3, that becomes 0, while motion back toward positive X is left alone.
			rigidBodyToControl.velocity = new Vector3(0, rigidBodyToControl.velocity.y, rigidBodyToControl.velocity.z);
		}
		// Mirror case at the upper X bound: only positive X velocity is cancelled.
		if(rigidBodyToControl.position.x >= limitMaxX && rigidBodyToControl.velocity.x > 0)
		{
			rigidBodyToControl.velocity = new Vector3(0, rigidBodyToControl.velocity.y, rigidBodyToControl.velocity.z);
		}
		// Lower Y bound: downward velocity is cancelled, then Update returns, so the upper Y check
		// is skipped on that frame.
		if(rigidBodyToControl.position.y <= limitMinY && rigidBodyToControl.velocity.y < 0)
		{
			rigidBodyToControl.velocity = new Vector3(rigidBodyToControl.velocity.x, 0, rigidBodyToControl.velocity.z);
			return;
		}
		// Upper Y bound: upward velocity is cancelled, keeping the aircraft from rising past
		// limitMaxY under its own velocity.
		if(rigidBodyToControl.position.y >= limitMaxY && rigidBodyToControl.velocity.y > 0)
		{
			rigidBodyToControl.velocity = new Vector3(rigidBodyToControl.velocity.x, 0, rigidBodyToControl.velocity.z);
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
			// Shows the raw accelerometer angles, before any axis swap or turn roll is applied.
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
	
	// Calibrate the accelerometer for accruate result
	public virtual void CalibrateAircraft()
	{
		// Passes the request to the accelerometer's Calibrate; without that component it only logs
		// an error.
		if(controllerAccelerometer) controllerAccelerometer.Calibrate();
		else Debug.LogError("Error - CalibrateAircraft is not found!");
	}
}
