/*
 * Shows a victory panel with the stored "HIGHSCORE" preference and a button that loads the main menu
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class scriptVictory : MonoBehaviour {

	public string LoseQuote = "Victory!";
	
	public virtual void OnGUI() {
	GUI.BeginGroup (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 600, 300)); //begin group
	GUI.Box (new Rect (0, 0, 300, 200), "VICTORY!"); //box
	// GetInt yields 0 if no score was saved.
	GUI.Label (new Rect (10, 30, 200, 50), "Score:" + PlayerPrefs.GetInt ("HIGHSCORE")); //label
	if (GUI.Button (new Rect (60, 60, 160, 40), "Main Menu")) {//button to Level
		Application.LoadLevel("ScreenMainMenu");
	}
	GUI.EndGroup (); //end group
	}
}
