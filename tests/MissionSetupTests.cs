/*
 * Checks what the mission manager sets up when it starts: which ship prefab spawns at the player
 * spawn, which wingman prefabs spawn and where, how sheet texts fill the title and objective
 * labels, and how option and mission flags reach sound and ship. Each test builds a MissionWorld,
 * fills fields on its MissionManager before Start, then asserts on the scene after a frame or two.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionSetupTests : GameTest
{
	[Fact]
	public void StartSpawnsShipAndWingmenShowsTextsStructuresAndFirstNav()
	{
		// A tab-separated sheet with a KEY/EN header row; Language reads it from this temporary
		// folder, and the finally block restores the old folder and deletes this one.
		string folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(folder, "Missions.txt"),
			"KEY\tEN\n25MISSION_TITLE\tHold the Line\n25MISSION_OBJ\tEscort newline the convoy\n25MISSION_START_OBJ\tReach nav one\n");
		string old = Language.SheetFolder;
		Language.SheetFolder = folder;
		try
		{
			var w = new MissionWorld();
			w.ShipPrefab.GetComponent<scriptXwingOpen>().Blue = true;
			MissionManager m = w.Mission;
			// 125 seconds is shown as 02:05 after the objective text: 2 minutes and 5 seconds.
			m.TimeObjective = 125;
			m.LeftWingman = m.RightWingman = w.Wingman("Default", true);
			// Because the ship prefab is set Blue, the Blue wingman prefabs are expected to spawn
			// rather than the Default one set on both sides above.
			m.LeftWingmanBlue = w.Wingman("LeftBlue", true);
			m.RightWingmanBlue = w.Wingman("RightBlue", false);
			m.LeftWingmanCharacter = Characters.SELINA;
			m.RightWingmanCharacter = Characters.RORTAN;
			GameObject depot = MissionWorld.Obj("Depot", null, null, false);
			m.EnemyStructures1 = new[] { depot };
			// Stopped time keeps everything where Start put it.
			Time.timeScale = 0;
			w.Start(1);

			Assert.Equal("E15 STARFIGHTER", MissionManager.SelectedShip);
			Assert.Equal("E15 STARFIGHTER Prefab(Clone)", m.PlayerObject.name);
			Assert.Equal(new Vector3(0, 300, 0), m.PlayerObject.transform.position);
			Assert.Same(m.PlayerObject.GetComponent<scriptXwingOpen>(), m.PlayerCMD);
			// Wingmen take the player's colour and stand 5 units to either side.
			Assert.Equal("LeftBlue(Clone)", m.w1.name);
			Assert.Equal("RightBlue(Clone)", m.w2.name);
			Assert.Equal(new Vector3(-5, 300, 0), m.w1.transform.position);
			Assert.Equal(new Vector3(5, 300, 0), m.w2.transform.position);
			Assert.Equal("SELINA", m.LeftWingmanCMD.Name);
			Assert.Equal("RORTAN", m.RightWingmanCMD.Name);
			Assert.NotNull(m.RadarOBJ);
			Assert.True(depot.activeSelf);
			Assert.True(m.NavPoint1.activeSelf);
			Assert.Equal("NavPoint", m.NavPoint1.tag);
			Assert.Contains(m.NavPoint1, m.OffscreenIndicators.gameObjectsWithMyTags);
			Assert.Equal("Hold the Line", m.MissionTitleOBJ.text);
			// The sheet's 'Escort newline the convoy' comes out upper-cased, with the word newline
			// turned into ' \n ' and the time objective appended.
			Assert.Equal("ESCORT \n THE CONVOY 02:05", m.MissionObjectivesOBJ.text);
			Assert.Equal("Reach nav one", m.CurrentObjective);
			Assert.False(m.CutSceneUI.activeSelf);
			Assert.False(m.SkipButton.activeSelf);

			// Once running, the nav marker shows the distance to the nav point.
			Time.timeScale = 1;
			Host.Run(2);
			Assert.EndsWith(" FT", GameObject.Find("NavIndicator(Clone)").GetComponentInChildren<UILabel>().text);
			MissionWorld.NoErrors();
		}
		finally { Language.SheetFolder = old; Directory.Delete(folder, true); }
	}

	[Fact]
	public void TheBomberFlagAndTutorialsOverrideTheChosenShipWhichIsOtherwiseKept()
	{
		// Each case pairs a chosen ship and flags with the ship expected to fly: a null choice
		// falls back to the starfighter, a tutorial forces it, and the bomber flag wins over both.
		var cases = new[]
		{
			new { Chosen = (string)null, Bomber = false, Tutorial = false, Flown = "E15 STARFIGHTER" },
			new { Chosen = "E17 INTERCEPTOR", Bomber = false, Tutorial = false, Flown = "E17 INTERCEPTOR" },
			new { Chosen = "E17 INTERCEPTOR", Bomber = false, Tutorial = true, Flown = "E15 STARFIGHTER" },
			new { Chosen = "E17 INTERCEPTOR", Bomber = true, Tutorial = true, Flown = "EB2 STAR BOMBER" },
		};
		foreach (var c in cases)
		{
			Host.Reset();
			var w = new MissionWorld();
			w.Ship("E17 INTERCEPTOR Prefab");
			w.Ship("EB2 STAR BOMBER Prefab");
			// SelectedShip is static and is rewritten by Start, which is what the assertion below
			// reads back.
			MissionManager.SelectedShip = c.Chosen;
			w.Mission.Bomber = c.Bomber;
			w.Mission.Tutorial = c.Tutorial;
			w.Start(1);
			Assert.Equal(c.Flown, MissionManager.SelectedShip);
			Assert.Equal(c.Flown + " Prefab(Clone)", w.Mission.PlayerObject.name);
		}
	}

	[Fact]
	public void TheOptionsAndMissionFlagsAreAppliedToSoundAndShip()
	{
		// TargetingAid and the third slider value are static and are not reset by MissionWorld's
		// constructor, so the finally block puts them back for later tests.
		try
		{
			var w = new MissionWorld();
			MusicVolumeCMD.MusicMuted = true;
			scriptPauseOptions.AutoTarget = false;
			scriptPauseOptions.hSliderValue3 = 0.6f;
			w.Mission.PlayerInvincible = true;
			// With StartNav1 false, the first nav point stays hidden after Start.
			w.Mission.StartNav1 = false;
			w.Start(2);
			Assert.Equal(0f, Camera.main.audio.volume);
			Assert.Equal(0.6f, AudioListener.volume);
			Assert.False(scriptXwingOpen.TargetingAid);
			Assert.True(w.Mission.PlayerCMD.IsInvincible);
			Assert.False(w.Mission.NavPoint1.activeSelf);
			// No wingman set, none spawned.
			Assert.Null(w.Mission.w1);
			Assert.Null(w.Mission.LeftWingmanCMD);
		}
		finally
		{
			scriptXwingOpen.TargetingAid = true;
			scriptPauseOptions.hSliderValue3 = 0.75f;
		}
	}
}
