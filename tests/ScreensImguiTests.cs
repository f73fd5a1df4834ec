/*
 * Exercises the IMGUI menu scripts by clicking drawn controls and checks the static flags,
 * Time.timeScale, AudioListener state and Application.loadHistory they change. The scripts covered
 * are the pause menus, options, credits, briefing, victory and defeat, game over, name entry and
 * the touch pause button. Several scripts share static flags, which the constructor resets before
 * every test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensImguiTests : GameTest
{
	/// <summary>
	/// xUnit builds a new instance per test, but static fields carry over, so a mute or pause left
	/// by one test would leak into the next without these resets.
	/// </summary>
	public ScreensImguiTests()
	{
		scriptMainMenu.muted = false;
		scriptPauseOptions.pause = false;
		OBJButtonTouch.Paused = false;
		scriptButton.pause = false;
		scriptEnterName.entName = "";
	}

	/// <summary>
	/// Texture buttons are recorded under the texture's name, so a click or check on "SoundOn"
	/// finds the icon button.
	/// </summary>
	static bool Drew(string kind, string text) { return GUI.Drawn.Any(r => r.Kind == kind && r.Text == text); }

	// One click, then the frame after it (what the click led to is drawn there).
	static void Click(string text)
	{
		GUI.Click(text);
		Host.Run(2);
	}

	/// <summary>
	/// Menus start inactive so a test can see a click turn them on.
	/// </summary>
	static GameObject Hidden(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	[Fact]
	public void ThePauseMenuLeadsToTheObjectivesAndBackThenResumes()
	{
		// These lines put the game into the paused state that the pause menu expects when it
		// opens.
		Time.timeScale = 0;
		AudioListener.pause = scriptPauseOptions.pause = OBJButtonTouch.Paused = true;
		var objectives = Spawn<scriptPauseObjectives>("Objectives", p => p.MissionBriefing = "Destroy the comm array");
		objectives.gameObject.SetActive(false);
		var menu = Spawn<scriptPauseMenu>("PauseMenu", m =>
		{
			m.ObjectivesMenu = objectives.gameObject;
			m.OptionsMenu = Hidden("Options");
			m.SoundIconOn = new Texture2D(64, 64) { name = "SoundOn" };
			m.SoundIconOff = new Texture2D(64, 64) { name = "SoundOff" };
		});
		// Objectives and menu refer to each other, so this link can only be set once both exist.
		objectives.PauseMenu = menu.gameObject;
		Host.Run(1);
		Assert.True(Drew("Button", "Objectives") && Drew("Button", "Options") && Drew("Button", "Resume") && Drew("Button", "Quit"));

		Click("Objectives");
		Assert.True(objectives.gameObject.activeSelf);
		Assert.False(menu.gameObject.activeSelf);
		Assert.True(Drew("Label", "Destroy the comm array"));
		Click("Back");
		Assert.True(menu.gameObject.activeSelf);
		Assert.False(objectives.gameObject.activeSelf);

		// Muting sets the listener volume to 0, sets the shared muted flag and swaps the icon to
		// SoundOff; clicking that icon undoes all three.
		Click("SoundOn");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(scriptMainMenu.muted);
		Assert.True(Drew("Button", "SoundOff"));
		Click("SoundOff");
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(scriptMainMenu.muted);

		Click("Resume");
		Assert.Equal(1f, Time.timeScale);
		// Resume clears all three pause flags together and hides its own menu.
		Assert.False(AudioListener.pause || scriptPauseOptions.pause || OBJButtonTouch.Paused);
		Assert.False(menu.gameObject.activeSelf);
		Assert.Empty(Application.loadHistory);
	}

	[Fact]
	public void ThePauseMenuOpensOptionsAndQuitsToTheMenuUnpaused()
	{
		Time.timeScale = 0;
		var menu = Spawn<scriptPauseMenu>("PauseMenu", m => { m.ObjectivesMenu = Hidden("Objectives"); m.OptionsMenu = Hidden("Options"); });
		Host.Run(1);
		Click("Options");
		Assert.True(menu.OptionsMenu.activeSelf);
		Assert.False(menu.gameObject.activeSelf);
		// Options hid the menu, so it is switched back on to reach the Quit button.
		menu.gameObject.SetActive(true);
		Click("Quit");
		// Quit restores the time scale before loading the main menu, so that scene does not start
		// frozen.
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(new[] { "AlphaSquadronMainMenu" }, Application.loadHistory);
	}

	[Fact]
	public void TheRebelAttackPauseOpensPausedWithOptionsCreditsAndPlay()
	{
		var start = Hidden("Start");
		var pause = Spawn<scriptRebelAttackPause>("Pause", p => { p.start = start; p.crediticons = new Texture[] { new Texture2D(8, 8) { name = "Logo" } }; });
		Host.Run(1);
		// This pause screen pauses time and audio as soon as it starts.
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(Drew("Button", "Play") && Drew("Button", "Options") && Drew("Button", "Credits"));

		Click("Credits");
		Assert.True(Drew("Label", "An Example Studio Production") && Drew("Label", "Logo") && Drew("Button", "Back"));
		Click("Back");
		Click("Options");
		Assert.True(Drew("Toolbar", "Audio") && Drew("Label", "Volume"));
		// The first slider drives AudioListener.volume directly.
		GUI.SetValue("slider:0", 0.3f);
		Host.Run(1);
		Assert.Equal(0.3f, AudioListener.volume);
		Click("System");
		Assert.True(Drew("Label", "Unity player version " + Application.unityVersion));
		Assert.False(Drew("Label", "Volume"));
		Click("Back");

		Click("Play");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(start.activeSelf);
		Assert.Empty(GUI.Drawn);

		// Later pauses offer Continue, keep the audio paused when the app comes back, and leave the start object alone.
		Host.Run(10);
		// Hiding start again shows that the later Continue leaves it hidden, unlike the first
		// Play.
		start.SetActive(false);
		pause.PauseGame();
		Host.Run(1);
		Assert.True(Drew("Button", "Continue"));
		AudioListener.pause = false;
		// A resume from the platform while this screen is paused puts the audio back on pause.
		pause.OnApplicationPause(false);
		Assert.True(AudioListener.pause);
		Click("Continue");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(start.activeSelf);
	}

	[Fact]
	public void TheBriefingContinuesToItsLevelTurningTheSecondPageFirst()
	{
		// The briefing picks its level from the loaded scene's name, so Level4Briefing continues
		// to Level4; with IsFirstPart, the first Continue turns to the second page instead of
		// loading.
		Application.loadedLevelName = "AlphaSquadronLevel4Briefing";
		Spawn<scriptLevelBriefing>("Briefing", b => { b.IsFirstPart = true; b.MissionBriefing = "Page one"; b.MissionBriefing2 = "Page two"; });
		Host.Run(1);
		Assert.True(Drew("Label", "Page one"));
		Click("Continue");
		Assert.Empty(Application.loadHistory);
		Assert.True(Drew("Label", "Page two"));
		Click("Continue");
		Assert.Equal(new[] { "AlphaSquadronLevel4" }, Application.loadHistory);

		Host.Reset();
		Application.loadedLevelName = "AlphaSquadronLevel2Briefing";
		Spawn<scriptLevelBriefing>("Briefing");
		Host.Run(1);
		Click("Continue");
		Assert.Equal(new[] { "AlphaSquadronLevel2" }, Application.loadHistory);

		Host.Reset();
		// On the total score screen, Continue loads nothing.
		Application.loadedLevelName = "AlphaSquadronTotalScore";
		SceneManager.totalScore = 123450; SceneManager.totalTies = 88; SceneManager.totalTurrets = 9;
		Spawn<scriptLevelBriefing>("Briefing");
		Host.Run(1);
		Assert.True(Drew("Label", "Game Complete") && Drew("Label", "Total Score:123450") && Drew("Label", "Total Enemies:88") && Drew("Label", "Total Turrets:9"));
		Click("Continue");
		Assert.Empty(Application.loadHistory);
	}

	[Fact]
	public void VictoryAndDefeatShowTheScoreTheLevelWinStored()
	{
		SceneManager.score = 900; SceneManager.ties = 2; SceneManager.turrets = 1; SceneManager.elapsedTime = 60;
		SceneManager.totalScore = 100; SceneManager.totalTies = SceneManager.totalTurrets = SceneManager.totalTime = 0;
		// Level1Win turns the level's counts into the stored score; the victory screen shows it as
		// 51000, and the defeat screen, spawned after a reset, shows the same value, so it lives
		// in static state.
		SceneManager.Level1Win();
		Spawn<scriptVictory>("Victory");
		Host.Run(1);
		Assert.True(Drew("Box", "VICTORY!"));
		Assert.True(Drew("Label", "Score:51000"));
		Click("Main Menu");
		Assert.Equal(new[] { "ScreenMainMenu" }, Application.loadHistory);

		Host.Reset();
		Spawn<scriptLose>("Lose");
		Host.Run(1);
		Assert.True(Drew("Box", "GAME OVER"));
		Assert.True(Drew("Label", "Score:51000"));
		Click("Try Again");
		Assert.Equal(new[] { "ScreenMainMenu" }, Application.loadHistory);
	}

	[Fact]
	public void GameOverCreditsAndNameEntryScreens()
	{
		Spawn<scriptGameOver2>("GameOver");
		Host.Run(1);
		Assert.True(Drew("Label", "GAME OVER"));
		Click("Quit Game");
		Assert.True(Application.quitRequested);
		Click("Try Again?");
		Assert.Equal(new[] { "AlphaSquadronMainMenu" }, Application.loadHistory);

		Host.Reset();
		Spawn<scriptCredits>("Credits");
		Host.Run(1);
		Assert.True(Drew("Box", "Credits"));
		Assert.Equal(4, GUI.Drawn.Count(r => r.Kind == "Label"));
		Click("Back");
		Assert.Equal(new[] { "ScreenMainMenu" }, Application.loadHistory);

		Host.Reset();
		Spawn<scriptEnterName>("EnterName");
		// The saved name and the field are cut to five characters and stored under NAME.
		GUI.SetValue("textfield:0", "SKYWALKER");
		Host.Run(2);
		Assert.Equal("SKYWA", PlayerPrefs.GetString("NAME"));
		Assert.True(Drew("TextField", "SKYWA"));
	}

	[Fact]
	public void ThePauseButtonTogglesOnEachNewTouchOnIt()
	{
		// Mute is set before the button starts, and the button applies it as volume 0 on its first
		// frame.
		scriptMainMenu.muted = true;
		var menu = Hidden("PauseMenu");
		var button = Spawn<scriptButton>("PauseButton", b =>
		{
			b.gameObject.AddComponent<GUITexture>();
			b.transform.position = new Vector3(0.5f, 0.5f, 0);
			b.transform.localScale = Vector3.zero;
			b.PauseMenu = menu;
		});
		Host.Run(1);
		Assert.Equal(0f, AudioListener.volume);
		var on = new Vector2(330, 370);
		// A touch at (330, 370) lands on the button and (10, 10) does not; only a Began touch on
		// the button toggles, so the Stationary touch and the touch elsewhere leave it paused.
		Input.SetTouches(new Touch { phase = TouchPhase.Began, position = on });
		Host.Run(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause && scriptButton.pause && menu.activeSelf);
		Input.SetTouches(new Touch { phase = TouchPhase.Stationary, position = on });
		Host.Run(1);
		Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(10, 10) });
		Host.Run(1);
		Assert.True(scriptButton.pause);
		Input.SetTouches(new Touch { phase = TouchPhase.Began, position = on });
		Host.Run(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause || scriptButton.pause || menu.activeSelf);
	}
}
