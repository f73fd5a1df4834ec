/*
 * Checks MenuManager's panel switching, its mission launch rules and the return flags that reopen
 * a list. BuildMenu uses reflection to fill every public GameObject field with an inactive panel
 * named after the field. Shown lists the active panels in the same field order, so an assertion
 * reads as the set of visible panels. Press rebuilds the scene for each button and reports
 * "scene:level", or null when nothing loaded.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MenuManagerTests : GameTest
{
	public MenuManagerTests()
	{
		MenuManager.IsCampaign1 = MenuManager.IsCampaign2 = MenuManager.IsDogfights = MenuManager.IsTutorial = false;
		HangarManager.LevelToLoad = "";
	}

	// The menu scene: every panel the manager switches, hidden as the scene holds them.
	static MenuManager BuildMenu()
	{
		return Spawn<MenuManager>("MenuManager", m =>
		{
			// Any GameObject field on MenuManager gets its own panel without this helper needing a
			// change.
			foreach (FieldInfo f in typeof(MenuManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			{
				var panel = new GameObject(f.Name);
				panel.SetActive(false);
				f.SetValue(m, panel);
			}
		});
	}

	static string Shown(MenuManager m)
	{
		return string.Join(",", typeof(MenuManager).GetFields().Where(f => f.FieldType == typeof(GameObject))
			.Select(f => (GameObject)f.GetValue(m)).Where(go => go.activeSelf).Select(go => go.name));
	}

	// A fresh menu scene, one button press, one frame: the scene loaded and the hangar's level, or null.
	static string Press(string handler)
	{
		Host.Reset();
		HangarManager.LevelToLoad = "";
		MenuManager m = BuildMenu();
		Host.Run(1);
		m.gameObject.SendMessage(handler);
		Host.Run(1);
		// A tutorial loads no hangar level, which gives e.g. "Tutorial2:".
		return Application.loadHistory.Count == 0 ? null : Application.loadHistory[0] + ":" + HangarManager.LevelToLoad;
	}

	static string Flags() { return (AIModule.E15 ? "E15 " : "") + (AIModule.EB2 ? "EB2 " : "") + (AIModule.E17 ? "E17" : ""); }

	[Fact]
	public void MenuOpensCampaignListLaunchesUnlockedMissionAndReopensTheListOnReturn()
	{
		// The flags are set first, to show that the menu's start-up clears them.
		AIModule.E15 = AIModule.EB2 = AIModule.E17 = true;
		PlayerPrefs.SetInt("C1", 2);
		MenuManager m = BuildMenu();
		Host.Run(1);
		Assert.Equal("MainMenuBottom", Shown(m));
		Assert.Equal("", Flags());

		m.gameObject.SendMessage("GameType");
		Assert.Equal("SubMenuBG,GameTypeScroll,GameTypeHeader", Shown(m));
		m.gameObject.SendMessage("Campaign1");
		Assert.Equal("SubMenuBG,Campaign1Scroll,SelectMissionHeader", Shown(m));

		// With C1 at 2, mission 3 is refused and mission 2 launches the hangar with only E15
		// enabled.
		m.gameObject.SendMessage("Mission3");
		Host.Run(1);
		Assert.Empty(Application.loadHistory);
		m.gameObject.SendMessage("Mission2");
		Host.Run(1);
		Assert.Equal(new[] { "ReliantHangar" }, Application.loadHistory);
		Assert.Equal("Campaign1Mission2", HangarManager.LevelToLoad);
		Assert.Equal("E15 ", Flags());

		// Back from the mission, the menu scene starts again on the list it left.
		Host.Reset();
		m = BuildMenu();
		Host.Run(1);
		Assert.Equal("SubMenuBG,Campaign1Scroll,SelectMissionHeader", Shown(m));
		Assert.False(MenuManager.IsCampaign1);
		m.gameObject.SendMessage("GameType");
		m.gameObject.SendMessage("MainMenu");
		Assert.Equal("MainMenuBottom", Shown(m));
	}

	[Fact]
	public void EachMissionOpensAtItsProgressAndTheSecondCampaignAndSurvivalOnlyWhenBought()
	{
		for (int n = 1; n <= 10; n++)
		{
			PlayerPrefs.SetInt("C1", n - 1);
			// Mission 1 opens even with no progress. Mission n otherwise needs C1 ≥ n.
			Assert.Equal(n == 1 ? "ReliantHangar:Campaign1Mission1" : null, Press("Mission" + n));
			PlayerPrefs.SetInt("C1", n);
			Assert.Equal("ReliantHangar:Campaign1Mission" + n, Press("Mission" + n));

			// Campaign 2 needs both the CAMPAIGN2 purchase and C2 ≥ n: full progress without the
			// purchase is still refused.
			PlayerPrefs.SetInt("CAMPAIGN2", 0);
			PlayerPrefs.SetInt("C2", 10);
			Assert.Null(Press("C2Mission" + n));
			PlayerPrefs.SetInt("CAMPAIGN2", 1);
			PlayerPrefs.SetInt("C2", n - 1);
			Assert.Null(Press("C2Mission" + n));
			PlayerPrefs.SetInt("C2", n);
			Assert.Equal("ReliantHangar:Campaign2Mission" + n, Press("C2Mission" + n));
		}
		// CAMPAIGN1 at 2 refuses survival, and 1 opens it.
		PlayerPrefs.SetInt("CAMPAIGN1", 2);
		Assert.Null(Press("Survival1"));
		PlayerPrefs.SetInt("CAMPAIGN1", 1);
		Assert.Equal("ReliantHangar:SurvivalMission1", Press("Survival1"));
		Assert.False(MenuManager.IsCampaign1);
	}

	[Fact]
	public void EnemyTypesFollowCampaignProgress()
	{
		// Enemy flags by press: missions below progress 5 give E15, C1 at 5 gives E15 and EB2,
		// mission 6 at C1 6 gives none, and C1 at 7 or survival gives all three.
		Assert.NotNull(Press("Mission1"));
		Assert.Equal("E15 ", Flags());
		PlayerPrefs.SetInt("C1", 5);
		Press("Mission1");
		Assert.Equal("E15 EB2 ", Flags());
		PlayerPrefs.SetInt("C1", 6);
		Press("Mission6");
		Assert.Equal("", Flags());
		PlayerPrefs.SetInt("C1", 7);
		Press("Mission6");
		Assert.Equal("E15 EB2 E17", Flags());
		PlayerPrefs.SetInt("C1", 0);
		PlayerPrefs.SetInt("CAMPAIGN1", 1);
		Press("Survival1");
		Assert.Equal("E15 EB2 E17", Flags());

		PlayerPrefs.SetInt("CAMPAIGN2", 1);
		PlayerPrefs.SetInt("C2", 2);
		// Campaign 2 mission 2 enables EB2 alone and saves it as 1.
		Press("C2Mission2");
		Assert.Equal("EB2 ", Flags());
		Assert.Equal(1, PlayerPrefs.GetInt("EB2"));
	}

	[Fact]
	public void TutorialsLoadTheirSceneAndEachReturnFlagReopensItsList()
	{
		Assert.Equal("Tutorial2:", Press("Tutorial2"));
		Assert.Equal("", Flags());
		Assert.True(MenuManager.IsTutorial);

		string[][] returns = {
			new[] { "IsCampaign2", "SubMenuBG,Campaign2Scroll,SelectMissionHeader2" },
			new[] { "IsDogfights", "SubMenuBG,DogFightsScroll,SelectMissionHeader3" },
			new[] { "IsTutorial", "SubMenuBG,TutorialScroll,SelectMissionHeader4" } };
		// Each return flag reopens its own list and is cleared once read.
		foreach (string[] r in returns)
		{
			Host.Reset();
			typeof(MenuManager).GetField(r[0]).SetValue(null, true);
			MenuManager m = BuildMenu();
			Host.Run(1);
			Assert.Equal(r[1], Shown(m));
			Assert.False((bool)typeof(MenuManager).GetField(r[0]).GetValue(null));

			// Back to the game types hides the list it came from.
			m.gameObject.SendMessage("GameType");
			Assert.Equal("SubMenuBG,GameTypeScroll,GameTypeHeader", Shown(m));
		}
	}

	[Fact]
	public void OptionsPanelAndLanguageButtonsRelabelTheMenuAndLinksOpenPages()
	{
		// A unique temporary sheet folder with a tab-separated Menu sheet. The finally block
		// restores the folder and English and deletes the files.
		string folder = Path.Combine(Path.GetTempPath(), "menus-sheets-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "Menu.txt"), "KEY\tEN\tFR\tDE\nPLAY\tPlay\tJouer\tSpielen\n");
		string oldFolder = Language.SheetFolder;
		Language.SheetFolder = folder;
		try
		{
			MenuManager m = BuildMenu();
			UILabel label = Spawn<UILabel>("PlayLabel");
			label.gameObject.AddComponent<NGUILocalizeM2H>().sheet = "Menu";
			label.GetComponent<NGUILocalizeM2H>().key = "PLAY";
			Host.Run(1);
			m.gameObject.SendMessage("Options");
			Assert.Equal("SubMenuBG,OptionsHeader,OptionsScroll", Shown(m));

			m.gameObject.SendMessage("French");
			Assert.Equal("Jouer", label.text);
			m.gameObject.SendMessage("German");
			Assert.Equal("Spielen", label.text);
			m.gameObject.SendMessage("English");
			Assert.Equal("Play", label.text);
			// The sheet has no Russian column, so the label is expected to fall back to its key,
			// "PLAY".
			m.gameObject.SendMessage("Russian");
			Assert.Equal(LanguageCode.RU, Language.CurrentLanguage);
			Assert.Equal("PLAY", label.text);

			m.gameObject.SendMessage("MainMenu");
			Assert.Equal("MainMenuBottom", Shown(m));
			m.gameObject.SendMessage("OpenWebSite");
			m.gameObject.SendMessage("OpenFaceBook");
			m.gameObject.SendMessage("OpenTwitter");
			// The three link buttons must open three distinct http pages without loading a scene.
			Assert.Equal(3, Application.openedURLs.Distinct().Count(u => u.StartsWith("http://")));
			Assert.Empty(Application.loadHistory);
		}
		finally
		{
			Language.SheetFolder = oldFolder;
			Language.SwitchLanguage(LanguageCode.EN);
			Directory.Delete(folder, true);
		}
	}
}
