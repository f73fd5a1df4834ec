/*
 * Draws three sliders on every GUI pass that read and write the sensitivity vector of a referenced
 * free-fly controller. A drag therefore takes effect on that controller's next physics step. Yaw
 * and roll use horizontal sliders and pitch a vertical one, each limited to 0 to 1, and every
 * slider has a label showing the current value to two decimals.
 */
using UnityEngine;

[System.Serializable]
public class ControllerGUISlidersForFreeFly : MonoBehaviour
{
	// Attached GameObject with ControllerAircraftByAccelerometerForFreeFly script
	public ControllerAircraftByAccelerometerForFreeFly scriptControllerTransformByAccelerometer;
	
	/// <summary>
	/// Chosen on each OnGUI call from isBigScreen; both skins must define the InGame, SliderBack
	/// and SliderThumb styles.
	/// </summary>
	public GUISkin skinSmallScreen;							// assign GUISkin to be used
	public GUISkin skinBigScreen;
	/// <summary>
	/// Set in Start when the screen is wider than 500 pixels.
	/// </summary>
	private bool isBigScreen;
	private bool isiPhone4;
		
    // OnGUI is called for rendering and handling GUI events.
	public virtual void OnGUI ()
	{	
		// assign GUISkin to be used depending on skinType
		GUI.skin = (isBigScreen)? skinBigScreen : skinSmallScreen;
		
		// Yaw Sensitivity Slider
		GUI.Label(new Rect(Screen.width*0.6f, Screen.height*0.12f, Screen.width*0.5f,Screen.height*0.1f), 
					string.Format("Yaw Sensitivity :{0:F2}",scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.y) , 
					GUI.skin.GetStyle("InGame"));
		// sensitivtyRigidBodyRotation is a public field rather than a property, so assigning to
		// its y component changes the stored vector in place. The controller sees the new value
		// without any copy being written back.
		scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.y = GUI.HorizontalSlider(
																		new Rect(	Screen.width*0.05f, 
																					Screen.height*0.07f, 
																					Screen.width*0.8f, 
																					Screen.height*0.039f),
																		scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.y,
																		0.0f, 1.0f,
																		GUI.skin.GetStyle("SliderBack"), 
																		GUI.skin.GetStyle("SliderThumb"));
		
		// Pitch Sensitivity Slider
		GUI.Label(new Rect(Screen.width*0.008f, Screen.height*0.18f, Screen.width*0.5f, Screen.height*0.1f),
					string.Format("Pitch Sensitivity :{0:F2}",scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.x) ,
					GUI.skin.GetStyle("InGame"));
		// The top value is 1 and the bottom value is 0, so moving the thumb upward raises pitch
		// sensitivity. The left edge is a fixed 15 pixels, while the other dimensions scale with
		// the screen.
		scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.x = GUI.VerticalSlider(
																		new Rect(	15,
																					Screen.height*0.22f, 
																					Screen.width*0.03f, 
																					Screen.height*0.7f),
																 		scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.x,
																	 	1.0f, 0.0f,
																		GUI.skin.GetStyle("SliderBack"),
																		GUI.skin.GetStyle("SliderThumb"));
		
		// Roll Sensitivity Slider
		GUI.Label(new Rect(Screen.width*0.1f, Screen.height*0.84f, Screen.width*0.5f,Screen.height*0.1f), 
					string.Format("Roll Sensitivity :{0:F2}",scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.z) , 
					GUI.skin.GetStyle("InGame"));
		// Roll sensitivity replaces the controller's z scale; in its non-realistic mode that
		// directly sets how far the aircraft banks for a given tilt.
		scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.z = GUI.HorizontalSlider(
																		new Rect(	Screen.width*0.1f,
																					Screen.height*0.9f,  
																					Screen.width*0.8f, 
																					Screen.height*0.039f),
																		scriptControllerTransformByAccelerometer.sensitivtyRigidBodyRotation.z,
																		0.0f, 1.0f,
																		GUI.skin.GetStyle("SliderBack"), 
																		GUI.skin.GetStyle("SliderThumb"));
   	}
	
	/// <summary>
	/// Works out the screen class once, because the width test is not repeated during OnGUI.
	/// </summary>
	public virtual void Start()
	{
		// Determine device's screen size to decide GUI styles.
		isBigScreen = (Screen.width > 500) ?	true : false;
	}
}
