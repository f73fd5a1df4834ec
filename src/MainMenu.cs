/*
 * Draws a fixed 1280 by 800 window with one styled button that loads the WW1 scene; GUI.Window
 * calls mainMenuWindow to fill the window on every GUI pass.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public GUIStyle mainWindowStyle;
	public GUIStyle testflightButton; 
	public AudioClip buttonTap;
	private Rect windowRect = new Rect(0, 0, 1280, 800);
	
	public void OnGUI () {
    	windowRect = GUI.Window(0, windowRect, mainMenuWindow, "", mainWindowStyle);
	
	}
	
	public void mainMenuWindow (int windowID) {
		
		if (GUI.Button (new Rect(464, 679, 413, 99),"", testflightButton)) TestFlight();

	}
	
	public void TestFlight()
	{
		Application.LoadLevel ("WW1");
	}
}
