/*
 * Draws a centred panel with either the mission briefing text or, in the AlphaSquadronTotalScore
 * scene, the game-wide totals kept in SceneManager's static fields. Its Continue button loads the
 * mission that matches the current scene name. Briefings for levels 4, 6 and 7 can have two pages:
 * the first click swaps in MissionBriefing2 and clears IsFirstPart, and the next click loads the
 * level. Every choice keys on Application.loadedLevelName, so a scene name not listed here gets no
 * level load.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptLevelBriefing : MonoBehaviour
{
	public Font font;
	public FontStyle fontStyle;
	public Font font2;
	public string MissionName;
	public string MissionBriefing;
	public string MissionBriefing2;
	public bool IsFirstPart;
	public AudioClip Click;

	public scriptLevelBriefing()
	{
		// These are placeholder texts; the inspector is expected to supply the real mission name
		// and briefing pages.
		MissionName = "Mission Name" ;
		MissionBriefing = "Mission Briefing";
		MissionBriefing2 = "Mission Briefing";
	}

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin.font = font;
        // MissionName is set again every frame from the scene name, and scenes not listed keep
        // whatever value it already had.
        if(Application.loadedLevelName == "Level1Score")
        MissionName = "DEFLECTION TOWERS";
        if(Application.loadedLevelName == "Level2Score")
        MissionName = "DESTROY TIE SQUADRON";
        if(Application.loadedLevelName == "Level3Score")
        MissionName = "PROTECT THE Y-WINGS";
        if(Application.loadedLevelName == "Level4Score")
        MissionName = "THE TRENCH";
        if(Application.loadedLevelName == "Level5Score")
        MissionName = "DESTROY THE DEATHSTAR";
		GUI.color = Color.yellow;

		GUI.color = Color.white;

		if(Application.loadedLevelName == "AlphaSquadronTotalScore")
		{
		GUI.Label(new Rect((Screen.width/2) - 135, 60, 600, 60), "Game Complete");
		}

		// Subtracting 397.5, half of the 795-wide box, centres the box horizontally.
		GUI.BeginGroup(new Rect(Screen.width/2 - 397.5f, Screen.height/2 - 118, Screen.width/1, Screen.height/1.5f));
			GUI.Box(new Rect(0, 0, 795, 320), string.Empty);
			if(Application.loadedLevelName == "AlphaSquadronTotalScore")
			{
				GUI.Label(new Rect(15, 10, 500, 50), "Total Score:" + SceneManager.totalScore);
				GUI.Label(new Rect(15, 50, 500, 50), "Total Enemies:" + SceneManager.totalTies);
				GUI.Label(new Rect(15, 90, 500, 50), "Total Turrets:" + SceneManager.totalTurrets);
				int totTime = 0;
				totTime = SceneManager.totalTime;
				// Example: a total of 125 seconds gives 2 minutes and 5 seconds, formatted as
				// 02:05.
				int minutes = totTime / 60;
				int seconds = totTime % 60;
				string sTime = string.Format("{0:00}:{1:00}", minutes, seconds);
			}
			else
			{
				// The length check prevents an index error on skins that define no custom styles.
				if(GUI.skin.customStyles.Length > 0)
				GUI.skin.customStyles[0].wordWrap = true;
				// Briefing text uses font2, and font is restored afterwards so the Continue button
				// draws in the main font.
				GUI.skin.font = font2;
				GUI.Label(new Rect(15, 15, 775, 500), MissionBriefing);
				GUI.skin.font = font;
				int totTime = 0;
				totTime = SceneManager.elapsedTime;
				int minutes = totTime / 60;
				int seconds = totTime % 60;
				string sTime = string.Format("{0:00}:{1:00}", minutes, seconds);
			}
			if(GUI.Button(new Rect(245, 250, 300, 55), "Continue"))
			{
				AudioSource.PlayClipAtPoint(Click, transform.position);
				// Only one scene name can match, so one click requests at most one level load.
				if(Application.loadedLevelName == "AlphaSquadronLevel1Briefing")
				Application.LoadLevel("AlphaSquadronLevel1");
				if(Application.loadedLevelName == "AlphaSquadronLevel2Briefing")
				Application.LoadLevel("AlphaSquadronLevel2");
				if(Application.loadedLevelName == "AlphaSquadronLevel3Briefing")
				Application.LoadLevel("AlphaSquadronLevel3");
				// IsFirstPart is false unless the inspector sets it, so by default these two-page
				// briefings load the level on the first click.
				if(Application.loadedLevelName == "AlphaSquadronLevel4Briefing" && IsFirstPart == true)
				{
					// Clearing the flag makes the next click take the load branch below.
					IsFirstPart = false;
					MissionBriefing = MissionBriefing2;
					return;
				}
				else if(Application.loadedLevelName == "AlphaSquadronLevel4Briefing" && IsFirstPart != true)
				Application.LoadLevel("AlphaSquadronLevel4");
				if(Application.loadedLevelName == "AlphaSquadronLevel5Briefing")
				Application.LoadLevel("AlphaSquadronLevel5");
				if(Application.loadedLevelName == "AlphaSquadronLevel6Briefing" && IsFirstPart == true)
				{
					IsFirstPart = false;
					MissionBriefing = MissionBriefing2;
					return;
				}
				else if(Application.loadedLevelName == "AlphaSquadronLevel6Briefing" && IsFirstPart != true)
				Application.LoadLevel("AlphaSquadronLevel6");
				// Level 7 follows the same two-click rule as levels 4 and 6.
				if(Application.loadedLevelName == "AlphaSquadronLevel7Briefing" && IsFirstPart == true)
				{
					IsFirstPart = false;
					MissionBriefing = MissionBriefing2;
					return;
				}
				else if(Application.loadedLevelName == "AlphaSquadronLevel7Briefing" && IsFirstPart != true)
				Application.LoadLevel("AlphaSquadronLevel7");
			}

		GUI.EndGroup();
	}


	public void Main()
	{

	}
}
