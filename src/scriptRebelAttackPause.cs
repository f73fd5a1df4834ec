/*
 * Runs a pause menu drawn with immediate-mode GUI, where a time scale of zero is the paused state.
 * Start pauses at once, so the game opens on the main page. Play or Continue restores the saved
 * time scale and audio. Options shows an audio or a system tab, and Credits lists text and icons.
 * On the first unpause the menu also activates the start object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;
[Serializable]
public class scriptRebelAttackPause : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin skin;

	private float gldepth;

	private float startTime;

	public UnityEngine.Material mat;

	private int tris;

	private int verts;

	/// <summary>
	/// Time scale in force when PauseGame ran; UnPauseGame restores it.
	/// </summary>
	private float savedTimeScale;

	private object pauseFilter;

	private bool showfps;

	private bool showtris;

	private bool showvtx;

	private bool showfpsgraph;

	public UnityEngine.Color lowFPSColor;

	public UnityEngine.Color highFPSColor;

	public int lowFPS;

	public int highFPS;

	public UnityEngine.GameObject start;

	public string url;

	public UnityEngine.Color statColor;

	public string[] credits;

	public UnityEngine.Texture[] crediticons;

	/// <summary>
	/// Selects what OnGUI draws while paused; PauseGame sets Main and UnPauseGame sets None.
	/// </summary>
	private Page currentPage;

	private int[] fpsarray;

	private float fps;

	/// <summary>
	/// Chosen Options tab, kept between frames so the tab stays selected.
	/// </summary>
	private int toolbarInt;

	private string[] toolbarStrings;

	public scriptRebelAttackPause()
	{
		this.gldepth = -0.5f;
		this.startTime = 0.1f;
		this.lowFPSColor = UnityEngine.Color.red;
		this.highFPSColor = UnityEngine.Color.green;
		this.lowFPS = 30;
		this.highFPS = 50;
		this.url = "unity.html";
		this.statColor = UnityEngine.Color.yellow;
		this.credits = new string[]{"An Example Studio Production", "Programming by Alex Sample", "Logo by Sample Designs", "Copyright (c) 2007-2008 Example Studio"};
		this.toolbarStrings = new string[]{"Audio", "Graphics", "Stats", "System"};
	}

	public virtual void Start()
	{
		// Sets 1 before pausing so savedTimeScale holds 1 rather than a zero carried over, and
		// Continue resumes at normal speed.
		UnityEngine.Time.timeScale = 1f;
		this.PauseGame();
	}

	public virtual void OnGUI()
	{
		if (this.skin != null)
		{
			UnityEngine.GUI.skin = this.skin;
		}
		// Nothing is drawn unless the time scale is exactly zero, whatever currentPage holds.
		if (this.IsGamePaused())
		{
			UnityEngine.GUI.color = this.statColor;
			Page page = this.currentPage;
			if (page == Page.Main)
			{
				this.PauseMenu();
			}
			else
			{
				if (page == Page.Options)
				{
					this.ShowToolbar();
				}
				else
				{
					if (page == Page.Credits)
					{
						this.ShowCredits();
					}
				}
			}
		}
	}

	public virtual void ShowToolbar()
	{
		this.BeginPage(300, 300);
		this.toolbarInt = UnityEngine.GUILayout.Toolbar(this.toolbarInt, this.toolbarStrings, new UnityEngine.GUILayoutOption[0]);
		int selectedTab = this.toolbarInt;
		// Only tabs 0 (Audio) and 3 (System) draw content; Graphics and Stats show an empty page.
		if (selectedTab == 0)
		{
			this.VolumeControl();
		}
		else
		{
			if (selectedTab == 3)
			{
				this.ShowDevice();
			}
		}
		this.EndPage();
	}

	public virtual void ShowCredits()
	{
		this.BeginPage(300, 300);
		string credit;
		UnityEngine.Texture icon;
		int creditIndex = 0;
		string[] creditLines = this.credits;
		int creditCount;
		for (creditCount = creditLines.Length; creditIndex < creditCount; creditIndex++)
		{
			credit = creditLines[creditIndex];
			UnityEngine.GUILayout.Label(credit, new UnityEngine.GUILayoutOption[0]);
		}
		int iconIndex = 0;
		UnityEngine.Texture[] icons = this.crediticons;
		int iconCount;
		for (iconCount = icons.Length; iconIndex < iconCount; iconIndex++)
		{
			icon = icons[iconIndex];
			UnityEngine.GUILayout.Label(icon, new UnityEngine.GUILayoutOption[0]);
		}
		this.EndPage();
	}

	public virtual void ShowBackButton()
	{
		// Drawn with absolute GUI after EndArea, at the bottom left of the screen rather than
		// inside the page.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(20f, (float)(UnityEngine.Screen.height - 50), 50f, 20f), "Back"))
		{
			this.currentPage = Page.Main;
		}
	}

	public virtual void ShowDevice()
	{
		UnityEngine.GUILayout.Label(RuntimeServices.op_Addition("Unity player version ", UnityEngine.Application.unityVersion), new UnityEngine.GUILayoutOption[0]);
		UnityEngine.GUILayout.Label(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Graphics: ", UnityEngine.SystemInfo.graphicsDeviceName), " "), UnityEngine.SystemInfo.graphicsMemorySize), "MB\n"), UnityEngine.SystemInfo.graphicsDeviceVersion), "\n"), UnityEngine.SystemInfo.graphicsDeviceVendor), new UnityEngine.GUILayoutOption[0]);
	}

	public virtual void Qualities()
	{
		UnityEngine.GUILayout.Label(UnityEngine.QualitySettings.names[UnityEngine.QualitySettings.GetQualityLevel()], new UnityEngine.GUILayoutOption[0]);
	}

	public virtual void QualityControl()
	{
		UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
		if (UnityEngine.GUILayout.Button("Decrease", new UnityEngine.GUILayoutOption[0]))
		{
			UnityEngine.QualitySettings.DecreaseLevel();
		}
		if (UnityEngine.GUILayout.Button("Increase", new UnityEngine.GUILayoutOption[0]))
		{
			UnityEngine.QualitySettings.IncreaseLevel();
		}
		UnityEngine.GUILayout.EndHorizontal();
	}

	public virtual void VolumeControl()
	{
		UnityEngine.GUILayout.Label("Volume", new UnityEngine.GUILayoutOption[0]);
		// The slider writes the global listener volume, 0 to 1, on every GUI pass it is drawn.
		UnityEngine.AudioListener.volume = UnityEngine.GUILayout.HorizontalSlider(UnityEngine.AudioListener.volume, 0f, 1f, new UnityEngine.GUILayoutOption[0]);
	}

	public virtual void StatControl()
	{
		UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
		UnityEngine.GUILayout.EndHorizontal();
	}

	public virtual void FPSUpdate()
	{
		float smoothDelta = UnityEngine.Time.smoothDeltaTime;
		if (!this.IsGamePaused() && smoothDelta != 0f)
		{
			this.fps = 1 / smoothDelta;
		}
	}

	public virtual void BeginPage(object width, object height)
	{
		// The area's top-left corner sits at the screen centre, so a page extends right and down
		// from it; e.g. 300×300 on 1280×720 spans x 640 to 940 and y 360 to 660.
		UnityEngine.GUILayout.BeginArea(new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2), (float)(UnityEngine.Screen.height / 2), RuntimeServices.UnboxSingle(width), RuntimeServices.UnboxSingle(height)));
	}

	public virtual void EndPage()
	{
		UnityEngine.GUILayout.EndArea();
		// The back button is added only on subpages, since the main page is the one it returns to.
		if (this.currentPage != Page.Main)
		{
			this.ShowBackButton();
		}
	}

	public virtual bool IsBeginning()
	{
		// Time.time stops advancing at time scale zero, so a game paused from its first frame
		// stays "beginning" until unpaused. This picks the Play label and triggers the start
		// activation.
		return UnityEngine.Time.time < this.startTime;
	}

	public virtual void PauseMenu()
	{
		this.BeginPage(200, 200);
		if (UnityEngine.GUILayout.Button((!this.IsBeginning() ? "Continue" : "Play"), new UnityEngine.GUILayoutOption[0]))
		{
			this.UnPauseGame();
		}
		if (UnityEngine.GUILayout.Button("Options", new UnityEngine.GUILayoutOption[0]))
		{
			this.currentPage = Page.Options;
		}
		if (UnityEngine.GUILayout.Button("Credits", new UnityEngine.GUILayoutOption[0]))
		{
			this.currentPage = Page.Credits;
		}
		this.EndPage();
	}

	public virtual void PauseGame()
	{
		// A zero time scale both freezes time-driven motion and marks the game as paused for
		// IsGamePaused.
		this.savedTimeScale = UnityEngine.Time.timeScale;
		UnityEngine.Time.timeScale = 0f;
		UnityEngine.AudioListener.pause = true;
		this.currentPage = Page.Main;
	}

	public virtual void UnPauseGame()
	{
		UnityEngine.Time.timeScale = this.savedTimeScale;
		UnityEngine.AudioListener.pause = false;
		this.currentPage = Page.None;
		// start is activated only on the first unpause, while Time.time is still under startTime;
		// later unpauses skip it.
		if (this.IsBeginning() && this.start != null)
		{
			this.start.active = true;
		}
	}

	public virtual bool IsGamePaused()
	{
		return UnityEngine.Time.timeScale == 0f;
	}

	public virtual void OnApplicationPause(bool pause)
	{
		// Re-applies the audio pause when the application is paused or resumed while the menu is
		// open, whatever the pause argument.
		if (this.IsGamePaused())
		{
			UnityEngine.AudioListener.pause = true;
		}
	}

	public virtual void Main()
	{
	}
}
