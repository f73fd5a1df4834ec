/*
 * Tilts transformToControl to match the angles read from a ControllerAccelerometer found among
 * this object's children, and shows orientation and angle debug labels. Start sets the global
 * physics gravity and picks the screen size class. Update then writes the accelerometer angles
 * into the local rotation on every frame once calibration reports IsCalibrated.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class ControllerLabyrithByAccelerometer : MonoBehaviour
{
    private ControllerAccelerometer controllerAccelerometer;
    public Transform transformToControl;
    public Vector3 gravity = new Vector3(0, -20f, 0);
    public GameObject lightGreen;
    public GameObject lightBlue;
    public bool isShownDebugLogOnScreen = true;
    public GUISkin skinSmallScreen;
    public GUISkin skinBigScreen;
    private bool isBigScreen;
    public virtual void Start()
    {
        controllerAccelerometer = ((ControllerAccelerometer)(transform.GetComponentInChildren(typeof(ControllerAccelerometer))));
        // Physics.gravity applies to the whole scene, so this replaces gravity for every
        // rigidbody, not only those on the controlled object. The default of (0, -20, 0) is about
        // twice Unity's usual -9.81.
        Physics.gravity = gravity;
        if (!controllerAccelerometer)
        {
            Debug.LogError("Error - No ControllerAccelerometer script is found");
        }
        // A width over 500 pixels selects skinBigScreen in OnGUI.
        isBigScreen = Screen.width <= 500 ? false : true;
    }
    
    public virtual void Update()
    {
        if (transformToControl && controllerAccelerometer && controllerAccelerometer.calibrationStatus == CalibrationStatus.IsCalibrated)
        {
            Quaternion rotation = transformToControl.localRotation;
            // The angles, read as Euler degrees, replace the whole local rotation. The rotation
            // read on the line above is fully overwritten, so nothing of the earlier orientation
            // remains.
            rotation.eulerAngles = controllerAccelerometer.outputAngle;
            transformToControl.localRotation = rotation;
        }
    }
    
    public virtual void OnGUI()
    {
        if (isShownDebugLogOnScreen)
        {
            GUI.skin = !isBigScreen ? skinSmallScreen : skinBigScreen;
            GUI.Label(new Rect(Screen.width * 0.08f, Screen.height * 0.02f, Screen.width * 0.42f, Screen.height * 0.1f), RuntimeServices.op_Addition("Orientation: ", ((object)Screen.orientation)), GUI.skin.GetStyle("Debug"));
            if (controllerAccelerometer)
            GUI.Label(new Rect(Screen.width * 0.5f, Screen.height * 0.02f, Screen.width * 0.42f, Screen.height * 0.1f), RuntimeServices.op_Addition("Angles: ", ((object)controllerAccelerometer.outputAngle)), GUI.skin.GetStyle("Debug"));
        }
    }
    
    public virtual void ExitToMainMenu()
    {
        Application.LoadLevel("0 MainScene");
    }
    public virtual void Main()
    {
    }
}
