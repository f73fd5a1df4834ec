/*
 * Draws a full-screen background, then the inspector font and, when assigned, a 453-pixel-wide
 * logo centred horizontally near the top.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainMenu : MonoBehaviour {
	
	public Font font;
	public Texture2D logo;
	public Texture2D RAMain;
	
	public virtual void OnGUI () {
		GUI.skin.font = font;
		GUI.DrawTexture (new Rect (0,0, Screen.width, Screen.height), RAMain);
		 	if (logo)
		GUI.DrawTexture (new Rect (Screen.width / 2 - 226,15, 453,139), logo);
	}
}
