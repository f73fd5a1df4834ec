/*
 * Keeps the game's control, sound, difficulty and pause settings in static fields, which keep
 * their values across scene loads, and applies them to the player ship, the touch controls and the
 * audio listener. Awake and Start copy the stored values into the NGUI sliders and toggles and
 * show the widgets for the current control scheme. The public handlers are called to change one
 * setting; the scheme handlers set the scheme flags and then ControlStickSwitch shows or hides the
 * touch widgets. PauseGame toggles pausing through Time.timeScale and AudioListener.pause, while
 * ReturnMenu and Restart load a scene after clearing the pause state. Start needs the MissionCMD
 * found in Awake, as it reads the Tutorial flag.
 */
using UnityEngine;

[System.Serializable]
public class scriptPauseOptions : MonoBehaviour
{
	public GameObject AccelerObject;
	
	public GameObject hSlider;
    public GameObject hSlider2;	
    public Font font;
    public Font font2;
	public FontStyle fontStyle;
	public GameObject PauseMenu;
	public GameObject ControlStick;
	public GameObject Weapons;
	
	public GameObject TopMenu;	
	public GameObject SpeedCTRL;
	public GameObject AltSpeedCTRL;
	public GameObject Text;
	
	/// <summary>
	/// These static settings are shared by every instance and kept between scenes, so a choice made
	/// here carries into the following missions.
	/// </summary>
	static public bool ReverseControls;
	
	static public bool DpadControls;
	static public bool GamePadControls;
	static public bool AutoLevel;
	
	static public bool FXMuted;
	static public bool MusicMuted;
	
	static public bool Easy;
	static public bool Hard;
	public GameObject SoundFXSlider;
		
	public AudioClip Click;
	public AudioClip CalibrateSound;
	public GUISkin mySkin;

    private Rect windowRect = new Rect ((int)(Screen.width / 2 - (790/2)),(int)(Screen.height / 2 - 125), (int)790, (int)350);	
	
	/// <summary>
	/// Control scheme flags: each of the three scheme handlers leaves exactly one of
	/// AccelerControls, GamePadControls and Stick true.
	/// </summary>
	static public bool Stick = true;
	static public bool AccelerControls = true;
	static public bool AutoTarget = true;
	static public bool Medium = true;
	
	/// <summary>
	/// Stored slider positions that are put back into the UI at load; hSliderValue3 is also the
	/// listener volume restored when sound effects are unmuted.
	/// </summary>
	static public float hSliderValue = 0.5f;
	static public float hSliderValue2 = 0.5f;
	static public float hSliderValue3 = 0.75f;
	static public float hSliderValue4 = 0.75f;
	
	public UIScrollBar AcceleroSens;
	public UIScrollBar DpadSens;
	public UIToggle AcceleroCtrl;
	public UIToggle GamePadCtrl;
	public UIToggle DpadCtrl;
	public UIToggle Invert;
	public UIToggle AutoL;
	public UIToggle MusicOn;
	public UIToggle FXOn;
	public UIScrollBar FXVol;
	public UIToggle AutoTrgt;
	public UIToggle EasyT;
	public UIToggle MediumT;
	public UIToggle HardT;
	
	public scriptXwingOpen PlayerCMD;
	public bool AttractMode;
	
	public MissionManager MissionCMD;
	
	/// <summary>
	/// Shared pause flag; PauseGame flips it, and UnPauseGame, ReturnMenu and Restart clear it.
	/// </summary>
	static public bool pause;
	
	public GameObject PausePanel;
	public GameObject IndicatorPanel; 
	 	public Tutorial TutorialCMD;
	
	public virtual void Awake ()
	{
		// Restores the saved sensitivity positions to the scroll bars, and caches the
		// MissionManager whose Tutorial flag Start and ControlStickSwitch read.
		AcceleroSens.sliderValue = hSliderValue;
		DpadSens.sliderValue = hSliderValue2;
    	MissionCMD = (MissionManager) GameObject.Find ("MissionManager").GetComponent(typeof(MissionManager));
	}
	
	public virtual void Start ()
	{
		// The player ship is found by tag; Start and ControlStickSwitch swap its speed touch pads.
		PlayerCMD = (scriptXwingOpen) GameObject.FindWithTag ("Player").GetComponent(typeof(scriptXwingOpen));
		
		FXVol = (UIScrollBar) SoundFXSlider.GetComponent(typeof(UIScrollBar));
		
		FXVol.sliderValue = hSliderValue3;
		
		// In attract mode the listener volume is not changed; otherwise the saved effects volume
		// is applied at start.
		if (AttractMode == false) AudioListener.volume = hSliderValue3;		
		// The Tutorial component is only looked up in tutorial missions, and only the tutorial
		// branches read it.
		if (MissionCMD.Tutorial == true) TutorialCMD = (Tutorial) GameObject.Find ("Tutorial").GetComponent(typeof(Tutorial));
		// Picks the starting toggles and widgets from the stored scheme; the accelerometer wins
		// over the gamepad, and anything else falls back to the on-screen stick.
		if (AccelerControls == true)
		{	
			AcceleroCtrl.startsActive = true;
			DpadCtrl.startsActive = false;
			GamePadCtrl.startsActive = false;
			hSlider.SetActive (true);
			hSlider2.SetActive (false);
			Stick = false;
		}
		else if (GamePadControls == true)
		{	
			AcceleroCtrl.startsActive = false;
			DpadCtrl.startsActive = false;
			GamePadCtrl.startsActive = true;
			Stick = false;
			ControlStick.SetActive(false);		
			
			// Outside tutorials both speed controls are hidden for gamepad play.
			if (MissionCMD.Tutorial != true)
			{
				SpeedCTRL.SetActive (false);
				AltSpeedCTRL.SetActive (false);
			}
			else
			{
				if (TutorialCMD.HasSpeedControl == true && GamePadControls == false)
				{
					SpeedCTRL.SetActive (false);
					AltSpeedCTRL.SetActive (false);
				}
			}
			
			AccelerObject.SetActive(false);
			// The gamepad scheme uses the standard boost and brake pads as the ship's high- and
			// low-speed inputs.
			PlayerCMD.HighSpeedTouchPad = PlayerCMD.BoostTouchPad;
			PlayerCMD.LowSpeedTouchPad = PlayerCMD.BrakeTouchPad;
			hSlider.SetActive (false);
			hSlider2.SetActive (true);
			Weapons.SetActive (false);
		}
		else
		{
			AcceleroCtrl.startsActive = false;
			DpadCtrl.startsActive = true;
			GamePadCtrl.startsActive = false;
			hSlider.SetActive (false);
			hSlider2.SetActive (true);
			Stick = true;
		}
		
		if (ReverseControls == true) Invert.startsActive = true;
		if (AutoLevel == true) AutoL.startsActive = true;
		
		// Music mute is read from MusicVolumeCMD's static flag and copied into this class's own
		// MusicMuted.
		if (MusicVolumeCMD.MusicMuted == true) 
		{
			MusicOn.startsActive = false;
			MusicMuted = true;
		}
		
		// A muted effects state also hides the volume slider, as SoundFXSwitch does.
		if (FXMuted == true)
		{
			FXOn.startsActive = false;
			FXMuted = true;
			SoundFXSlider.SetActive (false);
		}
		
		if (AutoTarget == false) AutoTrgt.startsActive = false;
		
		// If more than one difficulty flag is set, Easy wins over Medium and Medium over Hard; if
		// none is set, the toggles keep their scene defaults.
		if (Easy)
		{
			EasyT.startsActive = true;
			MediumT.startsActive = false;
			HardT.startsActive = false;
		}
		else if (Medium)
		{
			MediumT.startsActive = true;
			EasyT.startsActive = false;
			HardT.startsActive = false;
		}
		else if (Hard)
		{
			HardT.startsActive = true;;
			EasyT.startsActive = false;
			MediumT.startsActive = false;
		}
	}
	
	public virtual void Update ()
	{
		// The controller start button toggles pause through PauseGame.
		if (Input.GetButtonDown("360_StartButton")) PauseGame();
	}
	
	public virtual void PauseGame()
	{
		// Pausing sets timeScale to 0 and pauses all audio; resuming restores both and also clears
		// OBJButtonTouch.Paused. The pause panel and the indicator panel are always set to
		// opposite states.
		if(pause == false)
		{
			Time.timeScale = 0;
			AudioListener.pause = true;
			pause = true;
			PausePanel.SetActive (true);
			IndicatorPanel.SetActive (false);
		}
		else if(pause == true) 
		{
			Time.timeScale = 1;
			AudioListener.pause = false;
			pause = false;
			OBJButtonTouch.Paused = false;
			PausePanel.SetActive (false);
			IndicatorPanel.SetActive (true);
		}
	}
	
	public virtual void UnPauseGame()
	{
		// Unlike PauseGame, this only resumes and leaves the panels as they are; it does nothing
		// when the game isn't paused.
		if (pause == true)
		{
			Time.timeScale = 1;
			AudioListener.pause = false;
			pause = false;
			OBJButtonTouch.Paused = false;
		}	
	}	
	
	/// <summary>
	/// Each difficulty setter writes the same three flags here and into each system listed. The
	/// damage rates run in opposite directions: scriptTiefighter gets 3, 2, 1 and SceneManager gets
	/// 1, 2, 3 for easy, medium and hard.
	/// </summary>
	public virtual void SetEasy()
	{
		Easy = true;
		Medium = false;
		Hard = false;
		
		scriptTiefighter.Easy = true;
		scriptTiefighter.Medium = false;
		scriptTiefighter.Hard = false;
		scriptTiefighter.DamageRate = 3;
		scriptXwingOpen.Easy = true;
		scriptXwingOpen.Medium = false;
		scriptXwingOpen.Hard = false;
		EnemyStructureManager.Easy = true;
		EnemyStructureManager.Medium = false;
		EnemyStructureManager.Hard = false;
		SceneManager.Easy = true;
		SceneManager.Medium = false;
		SceneManager.Hard = false;
		SceneManager.DamageRate = 1;
	}
	
	public virtual void SetMedium()
	{
		Easy = false;
		Medium = true;
		Hard = false;
		
		scriptTiefighter.Easy = false;
		scriptTiefighter.Medium = true;
		scriptTiefighter.Hard = false;
		scriptTiefighter.DamageRate = 2;
		scriptXwingOpen.Easy = false;
		scriptXwingOpen.Medium = true;
		scriptXwingOpen.Hard = false;
		EnemyStructureManager.Easy = false;
		EnemyStructureManager.Medium = true;
		EnemyStructureManager.Hard = false;
		SceneManager.Easy = false;
		SceneManager.Medium = true;
		SceneManager.Hard = false;
		SceneManager.DamageRate = 2;
	}
	
	public virtual void SetHard()
	{
		Easy = false;
		Medium = false;
		Hard = true;
		
		scriptTiefighter.Easy = false;
		scriptTiefighter.Medium = false;
		scriptTiefighter.Hard = true;
		scriptTiefighter.DamageRate = 1;
		scriptXwingOpen.Easy = false;
		scriptXwingOpen.Medium = false;
		scriptXwingOpen.Hard = true;
		EnemyStructureManager.Easy = false;
		EnemyStructureManager.Medium = false;
		EnemyStructureManager.Hard = true;
		SceneManager.Easy = false;
		SceneManager.Medium = false;
		SceneManager.Hard = true;
		SceneManager.DamageRate = 3;
	}
	
	public virtual void AutoTargetSwitch()
	{
		// The player is found again on each call instead of using the cached PlayerCMD.
		PlayerCMD = (scriptXwingOpen) GameObject.FindGameObjectWithTag ("Player").GetComponent(typeof(scriptXwingOpen));

		// Flips the stored flag and the ship's static TargetingAid together, then calls the
		// matching method on the player instance.
		if (AutoTarget == true)
		{
			AutoTarget = false;
			scriptXwingOpen.TargetingAid = false;
			PlayerCMD.TargetingAidOff ();
		}
		else 
		{
			AutoTarget = true;
			scriptXwingOpen.TargetingAid = true;
			PlayerCMD.TargetingAidOn ();
		}
	}
	
	/// <summary>
	/// Each scheme handler sets its own flag true and the other two false, then lets
	/// ControlStickSwitch rebuild the widgets.
	/// </summary>
	public virtual void ControlPad()
	{	
		AccelerControls = false;
		GamePadControls = false;
		Stick = true;
		
		ControlStickSwitch();
	}
	
	public virtual void GamePad()
	{
		AccelerControls = false;
		GamePadControls = true;
		Stick = false;
		
		ControlStickSwitch();
	}
	
	public virtual void AcceloControl()
	{
		AccelerControls = true;
		GamePadControls = false;
		Stick = false;
		
		ControlStickSwitch();
	}
	
	public virtual void AcceleroSensitivity ()
	{	
		// UIProgressBar.current is the bar that raised this change. A slider value v gives 60 +
		// 60v; e.g. 0.5 gives 90, so Lo is 157.5, Med is 90 and Hi is 45.
		hSliderValue = UIProgressBar.current.value;

		scriptXwingOpen.AccSensitivity = (60 + (hSliderValue * 60));
		scriptXwingOpen.AccSensitivityLo = scriptXwingOpen.AccSensitivity * 1.75f;
		scriptXwingOpen.AccSensitivityMed = scriptXwingOpen.AccSensitivity;
		scriptXwingOpen.AccSensitivityHi = scriptXwingOpen.AccSensitivity / 2;
	}
	
	public virtual void DpadSensitivity ()
	{	
		// A slider value v gives a turn rate of 2 + 2v; e.g. 0.5 gives 3, so Lo is 5.25, Med is 3
		// and Hi is 1.5.
		hSliderValue2 = UIProgressBar.current.value;

		scriptXwingOpen.TurnRate = (2 + (hSliderValue2 * 2));
		scriptXwingOpen.TurnRateLo = scriptXwingOpen.TurnRate * 1.75f;
		scriptXwingOpen.TurnRateMed = scriptXwingOpen.TurnRate;
		scriptXwingOpen.TurnRateHi = scriptXwingOpen.TurnRate / 2;
	}
	
	public virtual void SoundFXVol ()
	{	
		// The effects volume is stored even in attract mode, where it isn't applied to the
		// listener.
		hSliderValue3 = UIProgressBar.current.value;
	
		if (AttractMode == false) AudioListener.volume = UIProgressBar.current.value;
	}
	
	public virtual void InvertY ()
	{
		if (ReverseControls == false) ReverseControls = true;
		else if (ReverseControls == true) ReverseControls = false;
	}
	
	public virtual void IsAutoLevel ()
	{
		if (AutoLevel == false) AutoLevel = true;
		else if (AutoLevel == true) AutoLevel = false;
	}
	
	public virtual void ReturnMenu()
	{
		// Time scale and pause flags are reset along with the scene load, because timeScale and
		// the static flags are kept into the next scene.
		Application.LoadLevel ("MainMenu");
		Time.timeScale = 1;
		AudioListener.pause = false;
		pause = false;
		OBJButtonTouch.Paused = false;
	}
	
	public virtual void Restart ()
	{
		// Reloads the current scene by its index.
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		AudioListener.pause = false;
		pause = false;
		OBJButtonTouch.Paused = false;
	}
	
	public virtual void SoundFXSwitch ()
	{
		// Muting sets the listener to 0 but keeps hSliderValue3, so unmuting brings back the
		// previous level; the volume slider is hidden while muted.
		if (FXMuted == false)
		{
			if (AttractMode == false) AudioListener.volume = 0;
			FXMuted = true;
			SoundFXSlider.SetActive (false);
		}
		else if (FXMuted == true)
		{
			if (AttractMode == false) AudioListener.volume = hSliderValue3;
			FXMuted = false;
			SoundFXSlider.SetActive (true);
		}
	}
	
	public virtual void TurnOffStick()
	{
		ControlStick.SetActive (false);
	}
	
	public virtual void RemoveTouchCTRL ()
	{
		SpeedCTRL.SetActive (false);
		AltSpeedCTRL.SetActive (false);
		ControlStick.SetActive (false);
		Weapons.SetActive (false);
	}
	
	public virtual void RemoveTopMenu ()
	{
		TopMenu.SetActive (false);
	}
	
	/// <summary>
	/// The branches are checked in order: AccelerControls, then Stick, then GamePadControls. If
	/// more than one flag is set the first one wins, and if none is set nothing changes.
	/// </summary>
	public virtual void ControlStickSwitch ()
	{
		if (AccelerControls == true)
		{
			ControlStick.SetActive (false);
			// In tutorials the speed controls change only once the tutorial has given speed
			// control; until then they keep their current visibility.
			if (MissionCMD.Tutorial != true)
			{
				SpeedCTRL.SetActive (false);
				AltSpeedCTRL.SetActive (true);
			}
			else
			{
				if (TutorialCMD.HasSpeedControl == true)
				{
					SpeedCTRL.SetActive (false);
					AltSpeedCTRL.SetActive (true);
				}
			}
			AccelerObject.SetActive (true);
			// The accelerometer scheme points the ship's speed inputs at the alternate boost and
			// brake pads; the other two schemes set the standard pads back.
			PlayerCMD.HighSpeedTouchPad = PlayerCMD.AltBoostTouchPad;
			PlayerCMD.LowSpeedTouchPad = PlayerCMD.AltBrakeTouchPad;
			hSlider.SetActive (true);
			hSlider2.SetActive (false);
			Weapons.SetActive (true);
			// Text is optional and is checked before use.
			if (Text) Text.SetActive(false);
		}
		else if (Stick == true)
		{
			ControlStick.SetActive (true);
			if (MissionCMD.Tutorial != true) 
			{
				SpeedCTRL.SetActive (true);
				AltSpeedCTRL.SetActive (false);
			}
			else
			{
				if (TutorialCMD.HasSpeedControl == true)
				{
					SpeedCTRL.SetActive (true);
					AltSpeedCTRL.SetActive (false);
				}
			}
			AccelerObject.SetActive (false);
			PlayerCMD.HighSpeedTouchPad = PlayerCMD.BoostTouchPad;
			PlayerCMD.LowSpeedTouchPad = PlayerCMD.BrakeTouchPad;
			hSlider.SetActive (false);
			hSlider2.SetActive (true);
			Weapons.SetActive (true);
			if (Text) Text.SetActive(true);
		}
		else if (GamePadControls == true)
		{
			ControlStick.SetActive (false);
			
			if (MissionCMD.Tutorial != true)
			{
				SpeedCTRL.SetActive (false);
				AltSpeedCTRL.SetActive (false);
			}
			else
			{
				if (TutorialCMD.HasSpeedControl == true)
				{
					SpeedCTRL.SetActive (false);
					AltSpeedCTRL.SetActive (false);
				}
			}
			
			AccelerObject.SetActive(false);
			PlayerCMD.HighSpeedTouchPad = PlayerCMD.BoostTouchPad;
			PlayerCMD.LowSpeedTouchPad = PlayerCMD.BrakeTouchPad;
			hSlider.SetActive (false);
			hSlider2.SetActive (true);
			Weapons.SetActive (false);
			if (Text) Text.SetActive(true);
		}
	}

	/// <summary>
	/// The toggles here write straight into the static flags, and the sensitivity slider that is
	/// drawn depends on AccelerControls.
	/// </summary>
	public virtual void DoMyWindow (int windowID)
	{	
		GUILayout.Space (10);
		
		GUILayout.BeginHorizontal ();
		GUILayout.Space (25);
		AutoLevel = GUILayout.Toggle (AutoLevel, "Auto Level", GUILayout.Height (35));	
		
		GUILayout.FlexibleSpace ();
				
		if (GUILayout.Button("Calibrate", GUILayout.Height (35), GUILayout.Width (200)))
		{
			ControllerAccelerometer acceleroCMD = (ControllerAccelerometer) AccelerObject.GetComponent(typeof(ControllerAccelerometer));
			acceleroCMD.Calibrate();
			AudioSource.PlayClipAtPoint(CalibrateSound, transform.position);}
		
		GUILayout.Space (25);
						
		GUILayout.EndHorizontal ();
		
		GUILayout.BeginHorizontal ();
		GUILayout.Space (25);
		ReverseControls = GUILayout.Toggle (ReverseControls, "Invert Y-Axis", GUILayout.Height (35));	
		
		GUILayout.FlexibleSpace ();
				
		// Changing this toggle changes which slider is drawn below in the same pass.
		AccelerControls = GUILayout.Toggle (AccelerControls, "Accelerometer", GUILayout.Height (35));

		GUILayout.Space (25);
						
		GUILayout.EndHorizontal ();
		
		GUILayout.BeginHorizontal ();
		GUILayout.Space (25);
		
		if (AccelerControls == true)
		{	
			GUILayout.Label("Accelerometer Sensitivity", GUILayout.Height (35));
			GUILayout.EndHorizontal ();
						
			GUILayout.BeginHorizontal ();
			GUILayout.Space (25);
			// This slider works in ship units (45 to 180), not the 0 to 1 range that
			// AcceleroSensitivity maps, and its value is written to AccSensitivity on every pass.
			hSliderValue = GUILayout.HorizontalSlider (hSliderValue, 45, 180, GUILayout.Height (35));		
			GUILayout.Space (25);
			GUILayout.EndHorizontal ();
			
			scriptXwingOpen.AccSensitivity = hSliderValue;
			// ControlStickSwitch runs on every GUI pass here, so the widgets follow the toggle at
			// once.
			ControlStickSwitch();
		}
		else
		{
			GUILayout.Label("Control Stick Sensitivity", GUILayout.Height (35));
			GUILayout.EndHorizontal ();
			
			GUILayout.BeginHorizontal ();
			GUILayout.Space (25);
			// The range is 1 to 6, and the value is written straight to TurnRate.
			hSliderValue2 = GUILayout.HorizontalSlider (hSliderValue2, 1, 6, GUILayout.Height (35));		
			GUILayout.Space (25);
			GUILayout.EndHorizontal ();
			
			scriptXwingOpen.TurnRate = hSliderValue2;
			ControlStickSwitch();
		}

		// Sets the main font back for the Back button row.
		GUI.skin.font = font;
		
		GUILayout.BeginHorizontal ();
		GUILayout.FlexibleSpace ();
		if (GUILayout.Button ("Back", GUILayout.Height (55), GUILayout.Width (300)))
		{
			PauseMenu.active = true;
			AudioSource.PlayClipAtPoint(Click, transform.position);
			gameObject.active = false;
		}
		GUILayout.FlexibleSpace ();
		GUILayout.EndHorizontal ();		

	}
	
	public virtual void Calibrate ()
	{
		// Does the same calibration as the Calibrate button, but without the sound.
		ControllerAccelerometer acceleroCMD = (ControllerAccelerometer) AccelerObject.GetComponent(typeof(ControllerAccelerometer));
		acceleroCMD.Calibrate();
	}

}
