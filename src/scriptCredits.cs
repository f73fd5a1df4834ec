/*
 * Draws a fixed 200-by-200 credits panel centred on screen with four role labels, and its Back
 * button loads the main menu scene.
 */
using UnityEngine;

[System.Serializable]
public class scriptCredits : MonoBehaviour {

	public virtual void OnGUI () {
	// Subtracting half the panel size centres the group, so on a 1920 by 1080 screen it starts at
	// 860, 440.
	GUI.BeginGroup (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200)); //begin group
	GUI.Box (new Rect (0, 0, 200, 200), "Credits"); //box
	GUI.Label (new Rect (10, 40, 200, 50), "Designer          Jordan Blake"); //label
	GUI.Label (new Rect (10, 70, 200, 80), "Artist               Jordan Blake"); //label
	GUI.Label (new Rect (10, 100, 200, 110), "Software          Jordan Blake"); //label
	GUI.Label (new Rect (10, 130, 200, 140), "Level Design    Jordan Blake"); //label
	if (GUI.Button (new Rect (60, 165, 80, 30), "Back")) {//button to Level
		Application.LoadLevel("ScreenMainMenu");
	}
    GUI.EndGroup (); //end group
	}
}
