/*
 * Shows a centred game-over panel with the score read from the "HIGHSCORE" preference, and its button
 * loads the main menu scene.
 */
using UnityEngine;

[System.Serializable]
public class scriptLose : MonoBehaviour {

	public string LoseQuote = "You Were Defeated!";
	
	public virtual void OnGUI() {
	GUI.BeginGroup (new Rect (Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 100)); //begin group
	GUI.Box (new Rect (0, 0, 200, 100), "GAME OVER"); //box
	// GetInt returns 0 when no "HIGHSCORE" key has been stored.
	GUI.Label (new Rect (10, 30, 200, 50), "Score:" + PlayerPrefs.GetInt ("HIGHSCORE")); //label
	if (GUI.Button (new Rect (60, 60, 80, 30), "Try Again")) {//button to Level
		Application.LoadLevel("ScreenMainMenu");
	}
	GUI.EndGroup (); //end group
	}
}
