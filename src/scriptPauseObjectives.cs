/*
 * Shows the mission briefing text in a window and offers a Back button that switches the pause
 * menu object back on and this one off.
 */
using UnityEngine;

[System.Serializable]
public class scriptPauseObjectives : MonoBehaviour
{        
    public Font font;
    public Font font2;
	public FontStyle fontStyle;
	public GameObject PauseMenu;
    public string MissionBriefing = "Mission Briefing";
    public AudioClip Click;
    public GUISkin mySkin;

    private Rect windowRect = new Rect((int)(Screen.width / 2 - (790/2)),(int)(Screen.height / 2 - 125), (int)790, (int)350);  
	
	public virtual void OnGUI () 
	{
		if (mySkin) GUI.skin = mySkin;
		GUI.skin.font = font;
	
		windowRect = GUILayout.Window (0, windowRect, DoMyWindow, string.Empty);	
	}
	
	public virtual void  DoMyWindow (int windowID)
	{	
		// Word wrap is set on the skin's first custom style only when one exists, so a skin
		// without custom styles still works.
		if (GUI.skin.customStyles.Length>0) GUI.skin.customStyles[0].wordWrap = true;
		GUILayout.Label(MissionBriefing, GUILayout.Height (175));
	
		// font2 is set after the briefing is drawn, so only the Back button uses it.
		GUI.skin.font = font2;	
		
		if (GUI.Button(new Rect(245,250,300,55), "Back"))
		{
			PauseMenu.active = true;
			AudioSource.PlayClipAtPoint(Click, transform.position);
			gameObject.active = false;
		}
	}
}
