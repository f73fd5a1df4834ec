/*
 * Checks the IMGUI main menu scriptMainMenu through the GUI double, which records drawn controls
 * and clicks them by their text. Career seeds a level in progress and saved totals. Level and
 * Totals turn those values into strings, so each button's effect can be compared in one assertion.
 * The constructor resets the mute and alternate-ship statics and the listener volume.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuImguiTests : GameTest
{
	public MenuImguiTests()
	{
		scriptMainMenu.muted = false;
		scriptMainMenu.AlternateShip = false;
		AudioListener.volume = 1f;
	}

	// A career in progress: this level's counters and the running totals, in memory and saved.
	static void Career()
	{
		// The level counters are deliberately non-zero, and shield, lives and gameOver are far
		// from their defaults, so any reset shows.
		SceneManager.score = 900; SceneManager.ties = 3; SceneManager.turrets = 2; SceneManager.elapsedTime = 30;
		SceneManager.shield = 20; SceneManager.lives = 1; SceneManager.gameOver = true;
		SceneManager.totalScore = 5000; SceneManager.totalTies = 40; SceneManager.totalTurrets = 7; SceneManager.totalTime = 300;
		foreach (string key in new[] { "HIGHSCORE", "TOTALENEMIES", "TOTALTURRETS", "TOTALTIME" }) PlayerPrefs.SetInt(key, 5000);
	}

	static string Totals()
	{
		// The four in-memory totals come first, then the four saved keys.
		return SceneManager.totalScore + " " + SceneManager.totalTies + " " + SceneManager.totalTurrets + " " + SceneManager.totalTime + " "
			+ string.Join(" ", new[] { "HIGHSCORE", "TOTALENEMIES", "TOTALTURRETS", "TOTALTIME" }.Select(k => PlayerPrefs.GetInt(k)));
	}

	static string Level() { return SceneManager.score + " " + SceneManager.ties + " " + SceneManager.turrets + " " + SceneManager.elapsedTime; }

	static scriptMainMenu Menu()
	{
		return Spawn<scriptMainMenu>("MainMenu", m =>
		{
			m.SoundIconOn = new Texture2D(64, 64) { name = "SoundOn" };
			m.SoundIconOff = new Texture2D(64, 64) { name = "SoundOff" };
		});
	}

	// A fresh menu, one click, one frame: the scene loaded, or null.
	static string Press(string button)
	{
		Host.Reset();
		Menu();
		Host.Run(1);
		GUI.Click(button);
		Host.Run(1);
		return Application.loadHistory.FirstOrDefault();
	}

	[Fact]
	public void MuteToggleAndNewGameWipeTheCareerAndLoadTheFirstIntro()
	{
		Career();
		Menu();
		Host.Run(1);
		// The sound button is labelled with its texture's name, so "SoundOn" means sound is on.
		Assert.Equal(new[] { "SoundOn", "New Game", "Tutorial", "TestLevel", "Continue", "Quit" },
			GUI.Drawn.Where(d => d.Kind == "Button").Select(d => d.Text));

		// Muting sets the listener volume to 0 and swaps the icon. Clicking again restores 1 and
		// clears the muted flag.
		GUI.Click("SoundOn");
		Host.Run(2);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Contains(GUI.Drawn, d => d.Kind == "Button" && d.Text == "SoundOff");
		GUI.Click("SoundOff");
		Host.Run(1);
		Assert.Equal(1f, AudioListener.volume);
		Assert.False(scriptMainMenu.muted);

		GUI.SetValue("AlternateShip", true);
		Host.Run(1);
		Assert.True(scriptMainMenu.AlternateShip);

		// New Game zeroes the level, the totals and the saved keys, restores shield 200 and lives
		// 5, and clears game over.
		GUI.Click("New Game");
		Host.Run(1);
		Assert.Equal(new[] { "AlphaSquadronLevel1Intro" }, Application.loadHistory);
		Assert.Equal("0 0 0 0", Level());
		Assert.Equal("0 0 0 0 0 0 0 0", Totals());
		Assert.True(SceneManager.shield == 200 && SceneManager.lives == 5 && !SceneManager.gameOver);
	}

	[Fact]
	public void ContinueLoadsTheSavedLevelsIntroAndWipesTotalsOnlyFromLevelOne()
	{
		// Saved levels 0 and 8 load nothing, while 1 to 7 load that level's intro. The level
		// counters always reset, and totals are wiped only when the saved level is 1.
		int[] saved = { 0, 1, 3, 7, 8 };
		string[] loads = { null, "AlphaSquadronLevel1Intro", "AlphaSquadronLevel3Intro", "AlphaSquadronLevel7Intro", null };
		for (int i = 0; i < saved.Length; i++)
		{
			Career();
			PlayerPrefs.SetInt("Continue", saved[i]);
			Assert.Equal(loads[i], Press("Continue"));
			Assert.Equal("0 0 0 0", Level());
			Assert.True(SceneManager.shield == 200 && SceneManager.lives == 5 && !SceneManager.gameOver);
			Assert.Equal(saved[i] == 1 ? "0 0 0 0 0 0 0 0" : "5000 40 7 300 5000 5000 5000 5000", Totals());
		}
	}

	[Fact]
	public void TutorialKeepsTheScoreAndQuitEndsTheApplication()
	{
		Career();
		// The tutorial keeps the level counters but still restores shield and lives.
		Assert.Equal("AlphaSquadronTutorial", Press("Tutorial"));
		Assert.Equal("900 3 2 30", Level());
		Assert.True(SceneManager.shield == 200 && SceneManager.lives == 5);

		// Quit loads no scene; it only requests the application to quit.
		Assert.Null(Press("Quit"));
		Assert.True(Application.quitRequested);
	}
}
