/*
 * Draws the main menu every frame: a full-screen background, a logo, a mute toggle and buttons
 * that reset SceneManager's static counters before loading a scene. New Game zeroes both the
 * per-level counters and the totals, plus the totals saved in PlayerPrefs. Continue reads the
 * saved "Continue" level number to choose which intro to load, and wipes the totals only when that
 * number is 1. DoMyWindow performs the same actions through GUILayout, with the controls laid out
 * in rows.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptMainMenu : MonoBehaviour
{
	public Font font;
	private Rect windowRect;
	public Texture2D logo;
	public Texture2D RAMain;
	public Texture2D SoundIconOn;
	public Texture2D SoundIconOff;
	public Texture2D SoundIcon;
	public static bool muted;
	public AudioClip Click;
	public GUISkin mySkin;
	public static bool AlternateShip;

	public scriptMainMenu()
	{
		// The rect is centred on the screen size at the moment the component is constructed and
		// does not follow later resolution changes.
		windowRect = new Rect(Screen.width/2 - 395, Screen.height/2 - 100, 790, 325) ;
	}

	static scriptMainMenu()
	{
		// Because these fields are static, the mute state and ship choice survive scene loads and
		// returns to the menu.
		muted = false;
		AlternateShip = false;
	}

	public virtual void OnGUI()
	{
		const bool muteOn = true;

		GUI.skin.font = font;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), RAMain);

		if((bool)logo)
		GUI.DrawTexture(new Rect(Screen.width/2 - 226, 15, 453, 139), logo);

		// The icon shows the state from the previous click, and the button below flips that state.
		if(muted == muteOn)
		SoundIcon = SoundIconOff;
		else
		SoundIcon = SoundIconOn;

		if(GUI.Button(new Rect(50, 20, 64, 64), SoundIcon))
		{
			if(!(muted))
			{
				// AudioListener.volume is global, so muting here silences every later scene until
				// the user unmutes.
				AudioListener.volume = 0;
				muted = true;
			}
			else
			{
				AudioListener.volume = 1;
				muted = false;
			}

			// The click plays after the volume change, so it cannot be heard when the user mutes
			// and can be heard when the user unmutes.
			AudioSource.PlayClipAtPoint(Click, transform.position);
		}

		// Changing the shared skin's label alignment also affects every label drawn with it
		// afterwards.
		GUI.skin.label.alignment = TextAnchor.UpperLeft;

		GUI.BeginGroup(new Rect(Screen.width/2 - 350, Screen.height/2.5f, Screen.width/1, Screen.height/1.5f));
			GUI.Box(new Rect(0, 0, 700, 200), string.Empty);
				if(GUI.Button(new Rect(25, 20, 300, 55), "New Game"))
				{
					// New Game resets both the per-level counters and the running totals, then
					// clears the saved totals so a continued game starts from zero.
					SceneManager.ties = 0;
					SceneManager.turrets = 0;
					SceneManager.elapsedTime = 0;
					SceneManager.score = 0;
					SceneManager.shield = 200;
					SceneManager.lives = 5;
					SceneManager.totalScore = 0;
					SceneManager.totalTies = 0;
					SceneManager.totalTurrets = 0;
					SceneManager.totalTime = 0;
					SceneManager.gameOver = false;
					PlayerPrefs.SetInt("HIGHSCORE", 0);
					PlayerPrefs.SetInt("TOTALENEMIES", 0);
					PlayerPrefs.SetInt("TOTALTURRETS", 0);
					PlayerPrefs.SetInt("TOTALTIME", 0);
					AudioSource.PlayClipAtPoint(Click, transform.position);
					Application.LoadLevel("AlphaSquadronLevel1Intro");
				}

				// Layout calls inside the group are positioned from the group's origin, so the
				// space pushes the toggle 225 pixels in.
				GUILayout.BeginHorizontal();
					GUILayout.Space(225);
					// The toggle's result is written straight back to the static field, so the
					// choice carries over into later scenes.
					AlternateShip
	= GUILayout.Toggle(scriptMainMenu.AlternateShip
	, "AlternateShip", GUILayout.Width(300), GUILayout.Height(35));
				GUILayout.EndHorizontal();

				// Tutorial restores only shield and lives, leaving score and totals unchanged.
				if(GUI.Button(new Rect(25, 105, 300, 55), "Tutorial"))
				{
					AudioSource.PlayClipAtPoint(Click, transform.position);
					SceneManager.shield = 200;
					SceneManager.lives = 5;
					Application.LoadLevel("AlphaSquadronTutorial");
				}

				if(GUI.Button(new Rect(187.5f, 160, 300, 55), "TestLevel"))
				{
					AudioSource.PlayClipAtPoint(Click, transform.position);
					SceneManager.shield = 200;
					SceneManager.lives = 5;
					Application.LoadLevel("AlphaSquadron2Level2");
				}

				// Continue always resets the per-level counters but keeps the running totals
				// unless the saved level is 1.
				if(GUI.Button(new Rect(375, 20, 300, 55), "Continue"))
				{
					SceneManager.ties = 0;
					SceneManager.turrets = 0;
					SceneManager.elapsedTime = 0;
					SceneManager.score = 0;
					SceneManager.shield = 200;
					SceneManager.lives = 5;
					SceneManager.gameOver = false;
					if(PlayerPrefs.GetInt("Continue") == 1)
					{
						SceneManager.totalScore = 0;
						SceneManager.totalTies = 0;
						SceneManager.totalTurrets = 0;
						SceneManager.totalTime = 0;
						PlayerPrefs.SetInt("HIGHSCORE", 0);
						PlayerPrefs.SetInt("TOTALENEMIES", 0);
						PlayerPrefs.SetInt("TOTALTURRETS", 0);
						PlayerPrefs.SetInt("TOTALTIME", 0);
					}
					AudioSource.PlayClipAtPoint(Click, transform.position);

					// Example: a saved value of 3 keeps the totals and loads
					// AlphaSquadronLevel3Intro. A missing key reads as 0, and 0 or any value above
					// 7 loads nothing, so the menu stays up.
					if(PlayerPrefs.GetInt("Continue") == 1)
					Application.LoadLevel("AlphaSquadronLevel1Intro");
					if(PlayerPrefs.GetInt("Continue") == 2)
					Application.LoadLevel("AlphaSquadronLevel2Intro");
					if(PlayerPrefs.GetInt("Continue") == 3)
					Application.LoadLevel("AlphaSquadronLevel3Intro");
					if(PlayerPrefs.GetInt("Continue") == 4)
					Application.LoadLevel("AlphaSquadronLevel4Intro");
					if(PlayerPrefs.GetInt("Continue") == 5)
					Application.LoadLevel("AlphaSquadronLevel5Intro");
					if(PlayerPrefs.GetInt("Continue") == 6)
					Application.LoadLevel("AlphaSquadronLevel6Intro");
					if(PlayerPrefs.GetInt("Continue") == 7)
					Application.LoadLevel("AlphaSquadronLevel7Intro");
				}

				if(GUI.Button(new Rect(375, 105, 300, 55), "Quit"))
				{
					AudioSource.PlayClipAtPoint(Click, transform.position);
					Application.Quit();
				}

		GUI.EndGroup();
	}

	/// <summary>
	/// Offers the same New Game, Continue, Tutorial and Quit actions as OnGUI, laid out with
	/// GUILayout as two rows of two buttons.
	/// </summary>
	public virtual void DoMyWindow(int windowID)
	{
		GUILayout.Space(25);

		GUILayout.BeginHorizontal();
		if(GUILayout.Button("New Game", GUILayout.Height(55), GUILayout.Width(300)))
		{
			SceneManager.ties = 0;
			SceneManager.turrets = 0;
			SceneManager.elapsedTime = 0;
			SceneManager.score = 0;
			SceneManager.shield = 200;
			SceneManager.lives = 5;
			SceneManager.totalScore = 0;
			SceneManager.totalTies = 0;
			SceneManager.totalTurrets = 0;
			SceneManager.totalTime = 0;
			SceneManager.gameOver = false;
			PlayerPrefs.SetInt("HIGHSCORE", 0);
			PlayerPrefs.SetInt("TOTALENEMIES", 0);
			PlayerPrefs.SetInt("TOTALTURRETS", 0);
			PlayerPrefs.SetInt("TOTALTIME", 0);
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Application.LoadLevel("AlphaSquadronLevel1Intro");
		}

		// Continue here follows the same PlayerPrefs rule as the Continue button in OnGUI.
		if(GUILayout.Button("Continue", GUILayout.Height(55), GUILayout.Width(300)))
		{
			SceneManager.ties = 0;
			SceneManager.turrets = 0;
			SceneManager.elapsedTime = 0;
			SceneManager.score = 0;
			SceneManager.shield = 200;
			SceneManager.lives = 5;
			SceneManager.gameOver = false;
					if(PlayerPrefs.GetInt("Continue") == 1)
					{
						SceneManager.totalScore = 0;
						SceneManager.totalTies = 0;
						SceneManager.totalTurrets = 0;
						SceneManager.totalTime = 0;
						PlayerPrefs.SetInt("HIGHSCORE", 0);
						PlayerPrefs.SetInt("TOTALENEMIES", 0);
						PlayerPrefs.SetInt("TOTALTURRETS", 0);
						PlayerPrefs.SetInt("TOTALTIME", 0);
					}
			AudioSource.PlayClipAtPoint(Click, transform.position);

					if(PlayerPrefs.GetInt("Continue") == 1)
					Application.LoadLevel("AlphaSquadronLevel1Intro");
					if(PlayerPrefs.GetInt("Continue") == 2)
					Application.LoadLevel("AlphaSquadronLevel2Intro");
					if(PlayerPrefs.GetInt("Continue") == 3)
					Application.LoadLevel("AlphaSquadronLevel3Intro");
					if(PlayerPrefs.GetInt("Continue") == 4)
					Application.LoadLevel("AlphaSquadronLevel4Intro");
					if(PlayerPrefs.GetInt("Continue") == 5)
					Application.LoadLevel("AlphaSquadronLevel5Intro");
					if(PlayerPrefs.GetInt("Continue") == 6)
					Application.LoadLevel("AlphaSquadronLevel6Intro");
					if(PlayerPrefs.GetInt("Continue") == 7)
					Application.LoadLevel("AlphaSquadronLevel7Intro");
		}
		GUILayout.EndHorizontal();

			GUILayout.Space(25);
		
		GUILayout.BeginHorizontal();
		if(GUILayout.Button("Tutorial", GUILayout.Height(55), GUILayout.Width(300)))
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);
			SceneManager.shield = 200;
			SceneManager.lives = 5;
			Application.LoadLevel("AlphaSquadronTutorial");
		}

		if(GUILayout.Button("Quit", GUILayout.Height(55), GUILayout.Width(300)))
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Application.Quit();
		}
		GUILayout.EndHorizontal();
	}

	public void Main()
	{

	}
}
