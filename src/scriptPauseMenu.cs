/*
 * Draws a pause window with a sound button and four menu buttons, and hands control to the other
 * menus by switching their objects on and its own off. OnGUI applies the optional skin and font
 * each frame, and GUILayout.Window then calls DoMyWindow to lay out the contents. Mute state is
 * kept in the shared static scriptMainMenu.muted. Resume and Quit clear the pause flags held by
 * scriptPauseOptions and OBJButtonTouch, and restore Time.timeScale to 1.
 */
using UnityEngine;

[System.Serializable]
public class scriptPauseMenu : MonoBehaviour
{
    public Font font;
    string MissionName = "Mission Name";

    public GameObject ObjectivesMenu;
    public GameObject OptionsMenu;
    public Texture2D SoundIconOn;
    public Texture2D SoundIconOff;
    public Texture2D SoundIcon;
    public AudioClip Click;
    public GUISkin mySkin;

    /// <summary>
    /// The window is centred across a 790-pixel width and starts 125 above the middle; on a
    /// 1280x720 screen its origin is (245, 235).
    /// </summary>
    private Rect windowRect = new Rect((int)(Screen.width / 2 - (790/2)),(int)(Screen.height / 2 - 125), (int)790, (int)350);  
	
	public virtual void OnGUI () 
	{
		if (mySkin) GUI.skin = mySkin;
		GUI.skin.font = font;
	
		// The rect that GUILayout.Window returns is stored back, so the window keeps its position
		// and size from one frame to the next.
		windowRect = GUILayout.Window (0, windowRect, DoMyWindow, string.Empty);	
	}
	
	public virtual void  DoMyWindow (int windowID)
	{
		// The icon is picked from the shared flag on every pass, so a mute set from another menu
		// shows here as well.
		if (scriptMainMenu.muted == true) SoundIcon = SoundIconOff;
		else SoundIcon = SoundIconOn;
		
		if (GUI.Button(new Rect(363,60,64,64), SoundIcon))
		{
			// Muting sets the global listener volume to 0 and unmuting sets it to 1, so any volume
			// level set elsewhere is replaced.
			if (scriptMainMenu.muted == false)
			{
				AudioListener.volume = 0;
				scriptMainMenu.muted = true;
			}
	  		else
			{
				AudioListener.volume = 1;
				scriptMainMenu.muted = false;
			}
			AudioSource.PlayClipAtPoint(Click, transform.position);
		}
			
		GUILayout.Space (60);

		GUILayout.BeginHorizontal ();
		
		if (GUILayout.Button ("Objectives", GUILayout.Height (55), GUILayout.Width (300)))
		{
			ObjectivesMenu.SetActiveRecursively(true);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			gameObject.SetActiveRecursively (false);
		}
		
		if (GUILayout.Button ("Options", GUILayout.Height (55), GUILayout.Width (300)))
		{
			OptionsMenu.SetActiveRecursively(true);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			gameObject.SetActiveRecursively (false);
		}
		
		GUILayout.EndHorizontal ();	
		
		GUILayout.Space (25);
		
		GUILayout.BeginHorizontal ();
		
		if (GUILayout.Button ("Resume", GUILayout.Height (55), GUILayout.Width (300)))
		{
			// Resume undoes the pause by restoring the time scale, unpausing audio and clearing
			// both static pause flags before hiding this menu.
			Time.timeScale = 1;
			AudioListener.pause = false;
			scriptPauseOptions.pause = false;
			OBJButtonTouch.Paused = false;
			AudioSource.PlayClipAtPoint(Click, transform.position);
			gameObject.SetActiveRecursively (false);
		}
			
		if (GUILayout.Button ("Quit", GUILayout.Height (55), GUILayout.Width (300)))
		{
			Application.LoadLevel ("AlphaSquadronMainMenu");
			Time.timeScale = 1;
			AudioListener.pause = false;
			scriptPauseOptions.pause = false;
			OBJButtonTouch.Paused = false;	
			AudioSource.PlayClipAtPoint(Click, transform.position);
			gameObject.SetActiveRecursively (false);
		}
		
		GUILayout.EndHorizontal ();	
	}
}
