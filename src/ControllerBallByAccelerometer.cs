/*
 * Pushes a rigidbody with forces derived from tilt angles, which it reads from a
 * ControllerAccelerometer found among this object's children, and draws orientation and angle
 * debug labels. Start finds the accelerometer and the rigidbody of transformToControl, and logs an
 * error for each one that is missing. Update applies force only when all three references exist,
 * calibration reports IsCalibrated, and isAvailableForControl is true. Other scripts can clear
 * isAvailableForControl to suspend control; blackHole does this while it respawns the ball.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class ControllerBallByAccelerometer : MonoBehaviour
{
    private ControllerAccelerometer controllerAccelerometer;
    public Transform transformToControl;
    public bool isAvailableForControl = true;
    private Rigidbody rigidBodyToControl;
    public float forceAngularToRigidBody = 0.1f;
    public GameObject lightGreen;
    public GameObject lightBlue;
    public bool isShownDebugLogOnScreen = true;
    public GUISkin skinSmallScreen;
    public GUISkin skinBigScreen;
    private bool isBigScreen;
    public virtual void Start()
    {
        controllerAccelerometer = ((ControllerAccelerometer)(transform.GetComponentInChildren(typeof(ControllerAccelerometer))));
        if (!controllerAccelerometer)
        {
            Debug.LogError("Error - No ControllerAccelerometer script is found");
        }
        if (transformToControl)
        {
            rigidBodyToControl = transformToControl.rigidbody;
            if (!rigidBodyToControl)
            {
                Debug.LogError("Error - No Ridigbody is found");
            }
        }
        else
        {
            Debug.LogError("Error - No Transform is found");
        }
        // Screens wider than 500 pixels count as big. For example, a width of 480 picks
        // skinSmallScreen and 1024 picks skinBigScreen. This is measured only once, so a later
        // resize or rotation does not change the choice.
        isBigScreen = Screen.width <= 500 ? false : true;
    }
    
    public virtual void Update()
    {
        if (transformToControl && rigidBodyToControl && controllerAccelerometer && controllerAccelerometer.calibrationStatus == CalibrationStatus.IsCalibrated && isAvailableForControl)
        {
            // Angle axes map to force axes: force x is minus angle z, force y is angle y, and
            // force z is angle x, each scaled by forceAngularToRigidBody. For example, angles (10,
            // 0, 5) with 0.1 give a force of (-0.5, 0, 1).
            rigidBodyToControl.AddForce(new Vector3(-1 * controllerAccelerometer.outputAngle.z, controllerAccelerometer.outputAngle.y, controllerAccelerometer.outputAngle.x) * forceAngularToRigidBody);
        }
    }
    
    public virtual void OnGUI()
    {
        if (isShownDebugLogOnScreen)
        {
            // Both labels use a style named Debug, so each assigned skin needs to define it.
            GUI.skin = !isBigScreen ? skinSmallScreen : skinBigScreen;
            GUI.Label(new Rect(Screen.width * 0.08f, Screen.height * 0.02f, Screen.width * 0.42f, Screen.height * 0.1f), RuntimeServices.op_Addition("Orientation: ", ((object)Screen.orientation)), GUI.skin.GetStyle("Debug"));
            // Shown only when Start found controllerAccelerometer.
            if (controllerAccelerometer)
            GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.02f, Screen.width * 0.42f, Screen.height * 0.1f), RuntimeServices.op_Addition("Angles: ", ((object)controllerAccelerometer.outputAngle)), GUI.skin.GetStyle("Debug"));
        }
    }
    
    public virtual void ExitToMainMenu()
    {
        // Loads the scene by its name, so a scene called 0 MainScene must be in the build.
        Application.LoadLevel("0 MainScene");
    }
    public virtual void Main()
    {
    }
}
