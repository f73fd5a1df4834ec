/*
 * Checks a mission's pause options screen and the settings it keeps in statics and copies into
 * other classes: difficulty, control scheme, sensitivity, sound, music, pausing, restarting and
 * leaving. Each test builds a scene with Build, runs frames through Host, and drives the options
 * by pressing Start, by calling handlers directly or by SendMessage, as NGUI buttons would. It
 * then checks the statics, which wired objects are active, and Time.timeScale and AudioListener.
 * The statics outlive Host.Reset, so the tests that reset the host mid-way set the values they
 * need again by hand.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensOptionsTests : GameTest, IDisposable
{
	/// <summary>
	/// Both are set by Build; after Host.Reset they point at destroyed objects until Build runs
	/// again.
	/// </summary>
	scriptPauseOptions o;
	scriptXwingOpen player;

	/// <summary>
	/// xUnit makes a new instance for every test, so Defaults runs before each one.
	/// </summary>
	public ScreensOptionsTests() { Defaults(); }

	// The options are statics shared by every class: each test starts from, and leaves behind, the game's defaults.
	public new void Dispose()
	{
		Defaults();
		// The class lists IDisposable again, so the interface maps to this new Dispose rather than
		// the base one; calling base.Dispose keeps GameTest's own teardown.
		base.Dispose();
	}

	/// <summary>
	/// Difficulty is kept separately in SceneManager, scriptTiefighter, scriptXwingOpen and
	/// EnemyStructureManager as well as here, so every copy is reset. In the defaults, Lo is 1.75 x
	/// Med and Hi is 0.5 x Med: 157.5 and 45 from 90, and 5.25 and 1.5 from 3.
	/// </summary>
	static void Defaults()
	{
		scriptPauseOptions.pause = false;
		scriptPauseOptions.AccelerControls = scriptPauseOptions.GamePadControls = false;
		scriptPauseOptions.Stick = true;
		scriptPauseOptions.ReverseControls = scriptPauseOptions.AutoLevel = false;
		scriptPauseOptions.FXMuted = scriptPauseOptions.MusicMuted = false;
		scriptPauseOptions.AutoTarget = true;
		scriptPauseOptions.Easy = scriptPauseOptions.Hard = false;
		scriptPauseOptions.Medium = true;
		scriptPauseOptions.hSliderValue = scriptPauseOptions.hSliderValue2 = 0.5f;
		// hSliderValue3 holds the effects volume; the first test expects Start to apply it, giving
		// AudioListener.volume 0.75.
		scriptPauseOptions.hSliderValue3 = 0.75f;
		MusicVolumeCMD.MusicMuted = false;
		MusicVolumeCMD.MusicVolSlider = 0.3f;
		OBJButtonTouch.Paused = false;
		SceneManager.Easy = SceneManager.Hard = scriptTiefighter.Easy = scriptTiefighter.Hard = false;
		scriptXwingOpen.Easy = scriptXwingOpen.Hard = EnemyStructureManager.Easy = EnemyStructureManager.Hard = false;
		SceneManager.Medium = scriptTiefighter.Medium = scriptXwingOpen.Medium = EnemyStructureManager.Medium = true;
		// The two damage rates move in opposite directions: Hard gives SceneManager 3 and
		// scriptTiefighter 1, Easy gives 1 and 3, and Medium gives 2 and 2.
		SceneManager.DamageRate = scriptTiefighter.DamageRate = 2;
		scriptXwingOpen.TargetingAid = true;
		scriptXwingOpen.AccSensitivity = scriptXwingOpen.AccSensitivityMed = 90;
		scriptXwingOpen.AccSensitivityLo = 157.5f;
		scriptXwingOpen.AccSensitivityHi = 45;
		scriptXwingOpen.TurnRate = scriptXwingOpen.TurnRateMed = 3;
		scriptXwingOpen.TurnRateLo = 5.25f;
		scriptXwingOpen.TurnRateHi = 1.5f;
	}

	static GameObject Obj(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The pad object starts inactive, so its Joystick3D does not run; the tests only compare which
	/// pad instance the player ends up using.
	/// </summary>
	static Joystick3D Pad(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go.AddComponent<Joystick3D>();
	}

	/// <summary>
	/// The handler is added to onChange, so setting the bar's value in a test calls the options
	/// method just as dragging the slider would.
	/// </summary>
	static UIScrollBar Bar(string name, GameObject panel, Action changed)
	{
		var bar = Obj(name, panel).AddComponent<UIScrollBar>();
		bar.onChange.Add(changed);
		return bar;
	}

	/// <summary>
	/// startsActive sets the toggle's first state. The ones created on (MusicOn, FXOn, AutoTrgt,
	/// MediumT) match the defaults.
	/// </summary>
	static UIToggle Toggle(string name, GameObject panel, bool on = false)
	{
		var t = Obj(name, panel).AddComponent<UIToggle>();
		t.startsActive = on;
		return t;
	}

	// A mission's pause set-up: the mission, the player with its four speed pads and aim assist, the
	// touch controls, and the NGUI options panel (hidden until pause) with its sliders wired and toggles.
	void Build(bool tutorial = false, bool speedControl = true)
	{
		// MissionManager, Tutorial and the player are disabled so that only the options script
		// runs frame code. The options still read their fields, as the tutorial tests show through
		// o.TutorialCMD and HasSpeedControl.
		Spawn<MissionManager>("MissionManager", m => { m.enabled = false; m.Tutorial = tutorial; });
		if (tutorial) Spawn<Tutorial>("Tutorial", t => { t.enabled = false; t.HasSpeedControl = speedControl; });
		player = Spawn<scriptXwingOpen>("Player", p =>
		{
			p.enabled = false;
			p.tag = "Player";
			// The stick and gamepad schemes make the player use Boost and Brake, and the
			// accelerometer scheme makes it use the Alt pads. The tests check this by comparing
			// instances against HighSpeedTouchPad and LowSpeedTouchPad.
			p.BoostTouchPad = Pad("HUD_HighSpeed");
			p.AltBoostTouchPad = Pad("HUD_HighSpeedAlt");
			p.BrakeTouchPad = Pad("HUD_LowSpeed");
			p.AltBrakeTouchPad = Pad("HUD_LowSpeedAlt");
			// The aim-assist component starts disabled; the switch test enables it first, so that
			// turning the switch off visibly disables it.
			p.TargetComp = p.gameObject.AddComponent<AutoTargetScript1>();
			p.TargetComp.enabled = false;
			p.xwingLaserSocketFX = Obj("Socket1", p.gameObject).transform;
			p.xwingLaserSocket2FX = Obj("Socket2", p.gameObject).transform;
		});
		var panel = Obj("PausePanel");
		// The panel stays hidden until the game pauses; the first test expects Start to show it.
		panel.SetActive(false);
		o = Spawn<scriptPauseOptions>("Options", p =>
		{
			p.PausePanel = panel;
			p.IndicatorPanel = Obj("Indicators");
			p.AccelerObject = Obj("Accelerometer");
			p.AccelerObject.AddComponent<ControllerAccelerometer>().enabled = false;
			// These fields are set by reflection. GetField finds only public instance fields with
			// exactly these names, and for any other name it returns null, which makes SetValue
			// throw.
			foreach (string n in new[] { "hSlider", "hSlider2", "ControlStick", "Weapons", "TopMenu", "SpeedCTRL", "AltSpeedCTRL", "Text", "PauseMenu" })
				typeof(scriptPauseOptions).GetField(n).SetValue(p, Obj(n));
			p.AcceleroSens = Bar("AcceleroSens", panel, p.AcceleroSensitivity);
			p.DpadSens = Bar("DpadSens", panel, p.DpadSensitivity);
			p.SoundFXSlider = Bar("FXVol", panel, p.SoundFXVol).gameObject;
			p.AcceleroCtrl = Toggle("AcceleroCtrl", panel);
			p.GamePadCtrl = Toggle("GamePadCtrl", panel);
			p.DpadCtrl = Toggle("DpadCtrl", panel);
			p.Invert = Toggle("Invert", panel);
			p.AutoL = Toggle("AutoL", panel);
			p.MusicOn = Toggle("MusicOn", panel, true);
			p.FXOn = Toggle("FXOn", panel, true);
			p.AutoTrgt = Toggle("AutoTrgt", panel, true);
			p.EasyT = Toggle("EasyT", panel);
			p.MediumT = Toggle("MediumT", panel, true);
			p.HardT = Toggle("HardT", panel);
		});
	}

	/// <summary>
	/// Holding the button for one frame and releasing it for the next gives one press. Each call
	/// flips the pause: the first pauses and the next one resumes.
	/// </summary>
	static void PressStart()
	{
		Input.SetButton("360_StartButton", true);
		Host.Run(1);
		Input.SetButton("360_StartButton", false);
		Host.Run(1);
	}

	[Fact]
	public void PausingToChangeDifficultySensitivityVolumeAndControlsThenResumingAndLeaving()
	{
		Build();
		Host.Run(1);
		// With the default stick scheme, hSlider2 shows and hSlider stays hidden; the
		// accelerometer scheme shows hSlider instead.
		Assert.True(o.hSlider2.activeSelf);
		Assert.False(o.hSlider.activeSelf);
		Assert.Equal(0.75f, AudioListener.volume);

		PressStart();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(o.PausePanel.activeSelf);
		Assert.False(o.IndicatorPanel.activeSelf);
		// On pause the toggles are refreshed from the statics, so Dpad is on because Stick
		// defaults to true.
		Assert.True(o.DpadCtrl.value);
		Assert.False(o.AcceleroCtrl.value);
		Assert.True(o.MediumT.value);
		Assert.Equal(0.75f, o.FXVol.value);

		// SendMessage reaches the handler by name, so a renamed method would silently do nothing
		// here.
		o.SendMessage("SetHard");
		Assert.True(SceneManager.Hard && scriptTiefighter.Hard && scriptXwingOpen.Hard && EnemyStructureManager.Hard);
		Assert.False(SceneManager.Medium || scriptTiefighter.Medium || scriptXwingOpen.Medium || EnemyStructureManager.Medium);
		Assert.Equal(3, SceneManager.DamageRate);
		Assert.Equal(1, scriptTiefighter.DamageRate);

		o.AcceleroSens.value = 1f;
		// A slider value of 1 gives Med 120, Lo 210 (120 x 1.75) and Hi 60 (120 x 0.5). These are
		// the same ratios the defaults use.
		Assert.Equal(new[] { 120f, 210f, 120f, 60f }, new[] { scriptXwingOpen.AccSensitivity, scriptXwingOpen.AccSensitivityLo, scriptXwingOpen.AccSensitivityMed, scriptXwingOpen.AccSensitivityHi });
		o.DpadSens.value = 0f;
		// A slider value of 0 gives Med 2, Lo 3.5 (2 x 1.75) and Hi 1 (2 x 0.5).
		Assert.Equal(new[] { 2f, 3.5f, 2f, 1f }, new[] { scriptXwingOpen.TurnRate, scriptXwingOpen.TurnRateLo, scriptXwingOpen.TurnRateMed, scriptXwingOpen.TurnRateHi });
		o.FXVol.value = 0.25f;
		Assert.Equal(0.25f, AudioListener.volume);
		Assert.Equal(0.25f, scriptPauseOptions.hSliderValue3);

		// The accelerometer scheme hides the stick and the main speed pads. It shows the Alt speed
		// pads, the accelerometer object and hSlider, and switches the player to the Alt pads.
		o.SendMessage("AcceloControl");
		Assert.True(scriptPauseOptions.AccelerControls);
		Assert.False(o.ControlStick.activeSelf);
		Assert.False(o.SpeedCTRL.activeSelf);
		Assert.True(o.AltSpeedCTRL.activeSelf);
		Assert.True(o.AccelerObject.activeSelf);
		Assert.True(o.hSlider.activeSelf);
		Assert.Same(player.AltBoostTouchPad, player.HighSpeedTouchPad);
		Assert.Same(player.AltBrakeTouchPad, player.LowSpeedTouchPad);

		PressStart();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(o.PausePanel.activeSelf);
		Assert.True(o.IndicatorPanel.activeSelf);

		// The load is checked one frame later, after Host.Run.
		o.SendMessage("ReturnMenu");
		Host.Run(1);
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
	}

	[Fact]
	public void EachDifficultyIsMirroredIntoEveryClass()
	{
		Build();
		Host.Run(1);
		o.SetEasy();
		// Easy is copied into all five classes and clears the other levels everywhere;
		// SceneManager gets damage rate 1 and scriptTiefighter gets 3.
		Assert.True(SceneManager.Easy && scriptTiefighter.Easy && scriptXwingOpen.Easy && EnemyStructureManager.Easy && scriptPauseOptions.Easy);
		Assert.False(SceneManager.Medium || SceneManager.Hard || scriptTiefighter.Hard || scriptXwingOpen.Medium || EnemyStructureManager.Hard);
		Assert.Equal(1, SceneManager.DamageRate);
		Assert.Equal(3, scriptTiefighter.DamageRate);
		o.SetMedium();
		Assert.True(SceneManager.Medium && scriptTiefighter.Medium && scriptXwingOpen.Medium && EnemyStructureManager.Medium && scriptPauseOptions.Medium);
		Assert.False(SceneManager.Easy || scriptTiefighter.Easy || scriptXwingOpen.Easy || EnemyStructureManager.Easy || scriptPauseOptions.Easy);
		Assert.Equal(2, SceneManager.DamageRate);
		Assert.Equal(2, scriptTiefighter.DamageRate);
	}

	[Fact]
	public void StartRebuildsTheSavedSchemeMutesAndToggles()
	{
		// The saved statics are set before Build, so Start rebuilds the scheme from them. With
		// both AccelerControls and GamePadControls true, the accelerometer scheme wins: Stick goes
		// false, hSlider shows, and only the accelero toggle is on.
		scriptPauseOptions.AccelerControls = scriptPauseOptions.GamePadControls = true;
		scriptPauseOptions.ReverseControls = scriptPauseOptions.AutoLevel = true;
		scriptPauseOptions.AutoTarget = false;
		scriptPauseOptions.Easy = true;
		scriptPauseOptions.FXMuted = true;
		MusicVolumeCMD.MusicMuted = true;
		Build();
		Host.Run(1);
		Assert.False(scriptPauseOptions.Stick);
		Assert.True(o.hSlider.activeSelf);
		Assert.False(o.hSlider2.activeSelf);
		// The options take the music mute from MusicVolumeCMD.MusicMuted, and FXMuted hides the
		// effects slider.
		Assert.True(scriptPauseOptions.MusicMuted);
		Assert.False(o.SoundFXSlider.activeSelf);
		o.PauseGame();
		Host.Run(1);
		Assert.Equal("True False False True True False False False True False False",
			string.Join(" ", new[] { o.AcceleroCtrl, o.GamePadCtrl, o.DpadCtrl, o.Invert, o.AutoL, o.MusicOn, o.FXOn, o.AutoTrgt, o.EasyT, o.MediumT, o.HardT }.Select(t => t.value)));

		Host.Reset();
		// Statics survive Host.Reset, so pause (left true by the earlier PauseGame) and
		// AccelerControls are cleared by hand. That leaves GamePadControls true, and the gamepad
		// scheme hides every touch control and keeps the main pads.
		scriptPauseOptions.pause = scriptPauseOptions.AccelerControls = false;
		Build();
		Host.Run(1);
		Assert.False(o.ControlStick.activeSelf);
		Assert.False(o.SpeedCTRL.activeSelf || o.AltSpeedCTRL.activeSelf || o.AccelerObject.activeSelf || o.Weapons.activeSelf);
		Assert.True(o.hSlider2.activeSelf);
		Assert.Same(player.BoostTouchPad, player.HighSpeedTouchPad);
		Assert.Same(player.BrakeTouchPad, player.LowSpeedTouchPad);
		o.PauseGame();
		Host.Run(1);
		Assert.True(o.GamePadCtrl.value);
	}

	[Fact]
	public void SchemeButtonsMoveTheTouchControlsButTheTutorialKeepsSpeedUntilGranted()
	{
		Build();
		Host.Run(1);
		// The gamepad scheme hides all touch controls and shows Text instead; ControlPad brings
		// back the stick, the main speed pads, the weapons and hSlider2.
		o.GamePad();
		Assert.False(o.ControlStick.activeSelf || o.SpeedCTRL.activeSelf || o.AltSpeedCTRL.activeSelf || o.Weapons.activeSelf);
		Assert.True(o.Text.activeSelf);
		o.ControlPad();
		Assert.True(o.ControlStick.activeSelf && o.SpeedCTRL.activeSelf && o.Weapons.activeSelf && o.hSlider2.activeSelf);
		Assert.False(o.AltSpeedCTRL.activeSelf || o.AccelerObject.activeSelf);
		Assert.Same(player.BoostTouchPad, player.HighSpeedTouchPad);

		Host.Reset();
		// In a tutorial without speed control, the accelerometer scheme keeps the main speed pads
		// shown next to the Alt ones. Once HasSpeedControl is granted, the same call hides them.
		Build(tutorial: true, speedControl: false);
		Host.Run(1);
		o.AcceloControl();
		Assert.True(o.SpeedCTRL.activeSelf);
		Assert.True(o.AltSpeedCTRL.activeSelf);
		Assert.False(o.ControlStick.activeSelf);
		o.TutorialCMD.HasSpeedControl = true;
		o.AcceloControl();
		Assert.False(o.SpeedCTRL.activeSelf);
	}

	[Fact]
	public void ATutorialStartedOnTheGamepadHidesTheTouchControlsAndTakesSchemeChanges()
	{
		scriptPauseOptions.GamePadControls = true;
		Build(tutorial: true, speedControl: false);
		Host.Run(1);
		Assert.False(o.AccelerObject.activeSelf || o.Weapons.activeSelf || o.hSlider.activeSelf);
		Assert.True(o.hSlider2.activeSelf && o.SpeedCTRL.activeSelf);
		o.AcceloControl();
		Assert.True(o.AccelerObject.activeSelf && o.SpeedCTRL.activeSelf);
		// The check that no logged line mentions scriptPauseOptions is how the test confirms that
		// the scheme change logged no error from the options.
		Assert.DoesNotContain(Debug.Lines, l => l.Contains("scriptPauseOptions"));
	}

	[Fact]
	public void SwitchesForSoundInvertAutoLevelAimAssistAndCalibration()
	{
		Build();
		Host.Run(1);
		// On unmute the volume comes back from hSliderValue3 (0.6), not from the bar's sliderValue
		// (1). In attract mode the flag still flips but the volume is left as it is.
		o.FXVol.sliderValue = 1f;
		scriptPauseOptions.hSliderValue3 = 0.6f;
		o.SoundFXSwitch();
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(o.SoundFXSlider.activeSelf);
		o.SoundFXSwitch();
		Assert.Equal(0.6f, AudioListener.volume);
		Assert.True(o.SoundFXSlider.activeSelf);
		o.AttractMode = true;
		o.SoundFXSwitch();
		Assert.Equal(0.6f, AudioListener.volume);
		Assert.True(scriptPauseOptions.FXMuted);

		o.InvertY();
		o.IsAutoLevel();
		Assert.True(scriptPauseOptions.ReverseControls && scriptPauseOptions.AutoLevel);
		o.InvertY();
		o.IsAutoLevel();
		Assert.False(scriptPauseOptions.ReverseControls || scriptPauseOptions.AutoLevel);

		// The aim-assist switch is copied into scriptXwingOpen.TargetingAid and the player's
		// TargetComp. Turning it back on also schedules PassAutoTarget on the player through
		// Invoke.
		player.TargetComp.enabled = true;
		o.AutoTargetSwitch();
		Assert.False(scriptPauseOptions.AutoTarget || scriptXwingOpen.TargetingAid || player.TargetComp.enabled);
		o.AutoTargetSwitch();
		Assert.True(scriptPauseOptions.AutoTarget && scriptXwingOpen.TargetingAid && player.TargetComp.enabled);
		Assert.True(player.IsInvoking("PassAutoTarget"));

		// A reading of (0, -1, 0) is one the calibration accepts, so the status becomes
		// IsCalibrated.
		Input.acceleration = new Vector3(0, -1, 0);
		o.Calibrate();
		Assert.Equal(CalibrationStatus.IsCalibrated, o.AccelerObject.GetComponent<ControllerAccelerometer>().calibrationStatus);
	}

	[Fact]
	public void RestartReloadsTheLevelAndUnpauseLeavesThePanels()
	{
		Application.LoadLevel("Campaign1Mission3");
		Host.Run(1);
		Build();
		Host.Run(1);
		// UnPauseGame restores time and clears pause but leaves the panel up. Calling it again
		// while unpaused still leaves the panel up.
		o.PauseGame();
		o.UnPauseGame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(scriptPauseOptions.pause);
		Assert.True(o.PausePanel.activeSelf);
		o.UnPauseGame();
		Assert.True(o.PausePanel.activeSelf);
		o.PauseGame();
		Assert.Equal(0f, Time.timeScale);
		// Restart undoes the pause right away; the reload of the current level shows one frame
		// later, as a second entry after the first load.
		o.Restart();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause || scriptPauseOptions.pause);
		Host.Run(1);
		Assert.Equal(new[] { "Campaign1Mission3", "Campaign1Mission3" }, Application.loadHistory);
	}

	[Fact]
	public void ThePauseMenusResumeClearsTheOptionsPauseSoTheNextPressPausesAgain()
	{
		Build();
		// The separate pause menu's Resume must clear scriptPauseOptions.pause,
		// AudioListener.pause and OBJButtonTouch.Paused. Otherwise the next Start press would read
		// as a resume instead of a pause.
		var menu = Spawn<scriptPauseMenu>("PauseMenu");
		Host.Run(1);
		PressStart();
		Assert.True(scriptPauseOptions.pause);
		GUI.Click("Resume");
		Host.Run(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(scriptPauseOptions.pause || AudioListener.pause || OBJButtonTouch.Paused);
		Assert.False(menu.gameObject.activeSelf);
		PressStart();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(o.PausePanel.activeSelf);
	}

	[Fact]
	public void MusicVolumeFollowsItsSliderAndTheMuteSwitch()
	{
		// Start applies the saved level to the source and to the slider. ignoreListenerVolume
		// keeps the effects volume set on AudioListener from changing the music.
		MusicVolumeCMD.MusicVolSlider = 0.4f;
		var music = Spawn<MusicVolumeCMD>("Music", m =>
		{
			m.gameObject.AddComponent<AudioSource>();
			m.MusicSlider = Obj("MusicSlider");
			m.MusicSlider.AddComponent<UIScrollBar>().onChange.Add(m.MusicVol);
		});
		Host.Run(1);
		Assert.Equal(0.4f, music.audio.volume);
		Assert.True(music.audio.ignoreListenerVolume);
		Assert.Equal(0.4f, music.MusicV.value);
		music.MusicV.value = 0.9f;
		Assert.Equal(0.9f, music.audio.volume);
		Assert.Equal(0.9f, MusicVolumeCMD.MusicVolSlider);
		music.MusicSwitch();
		Assert.Equal(0f, music.audio.volume);
		Assert.False(music.MusicSlider.activeSelf);
		Assert.True(MusicVolumeCMD.MusicMuted);

		// A later scene starts muted and unmutes to the saved level.
		Host.Reset();
		// MusicMuted and MusicVolSlider (0.9) carry over from before Host.Reset, so this scene
		// starts silent with the slider hidden. No onChange is wired this time; unmuting still
		// restores 0.9.
		music = Spawn<MusicVolumeCMD>("Music", m =>
		{
			m.gameObject.AddComponent<AudioSource>();
			m.MusicSlider = Obj("MusicSlider");
			m.MusicSlider.AddComponent<UIScrollBar>();
		});
		Host.Run(1);
		Assert.Equal(0f, music.audio.volume);
		Assert.False(music.MusicSlider.activeSelf);
		music.MusicSwitch();
		Assert.Equal(0.9f, music.audio.volume);
		Assert.True(music.MusicSlider.activeSelf);
		Assert.False(MusicVolumeCMD.MusicMuted);
	}
}
