/*
 * Checks the dogfight list's buttons and the set-up DogFightManager passes to the arena's
 * MissionManager. Press builds a fresh DogFightMissions, optionally filling its fields, sends one
 * DogFightM<n> message and runs a frame. It returns the hangar level when ReliantHangar loaded,
 * and null when the button refused. The constructor resets the menu flag, the level and the
 * selected craft, which the tests read afterwards.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuDogFightTests : GameTest
{
	public MenuDogFightTests()
	{
		MenuManager.IsDogfights = false;
		HangarManager.LevelToLoad = "";
		// Starts at 2, so the test can see a bought dogfight set the selection back to 0.
		HangarManager.SelectedCraft = 2;
	}

	// A fresh dogfight list, one button press, one frame: the hangar's level when the hangar loads, else null.
	static string Press(int mission, Action<DogFightMissions> setup = null)
	{
		Host.Reset();
		HangarManager.LevelToLoad = "";
		DogFightMissions list = Spawn<DogFightMissions>("DogFightMissions", setup);
		list.gameObject.SendMessage("DogFightM" + mission);
		Host.Run(1);
		if (Application.loadHistory.Count == 0) return null;
		// An accepted press must load the hangar scene and nothing else.
		Assert.Equal(new[] { "ReliantHangar" }, Application.loadHistory);
		return HangarManager.LevelToLoad;
	}

	[Fact]
	public void BoughtDogfightSetsUpTheHangarAndThenTheArenaMission()
	{
		// Dogfights 1 to 30 are bought and progress reaches 3, so mission 3 opens. Its CaliosDusk
		// stage names the arena scene.
		PlayerPrefs.SetInt("DOGFIGHTS1", 1);
		PlayerPrefs.SetInt("D1", 3);
		scriptTiefighter enemy = null;
		GameObject wingman = null;
		Assert.Equal("DogFightCaliosDusk", Press(3, d =>
		{
			enemy = Host.CreatePrefab("Enemy").AddComponent<scriptTiefighter>();
			wingman = Host.CreatePrefab("Wingman");
			d.M3Stage = Stages.CaliosDusk;
			d.M3EnemyCraft = enemy;
			d.M3SquadSize = 4;
			d.M3Waves = 2;
			d.M3Difficulty = Difficulty.HARD;
			d.M3LeftWingman = wingman;
		}));
		Assert.True(MenuManager.IsDogfights);
		// The dogfight selects ship 0, unlocks the first three ships and keeps only the hard AI
		// flag on.
		Assert.Equal(0, HangarManager.SelectedCraft);
		Assert.True(AIModule.E15 && AIModule.EB2 && AIModule.E17);
		Assert.True(DogFightManager.HardAI && !DogFightManager.MediumAI && !DogFightManager.EasyAI);

		// The arena scene: its MissionManager takes the set-up from DogFightManager, then the time goal.
		var arena = new GameObject("MissionManager");
		// Built inactive so that all three components, and the manager's link, exist before any of
		// them wakes.
		arena.SetActive(false);
		MissionManager mission = arena.AddComponent<MissionManager>();
		mission.enabled = false;
		arena.AddComponent<DogFightManager>().MissionManagerCMD = mission;
		arena.AddComponent<DogFightTimeGoal>();
		arena.SetActive(true);
		Host.Run(1);
		Assert.Equal("DOGFIGHT MISSION 3", mission.MissionTitle);
		Assert.Equal(3, mission.MissionNum);
		Assert.Same(enemy, mission.Squad1EnemyPrefab);
		Assert.Equal(4, mission.Squad1Size);
		Assert.Equal(2, mission.Squadron1Waves);
		Assert.Same(wingman, mission.LeftWingman);
		Assert.Null(mission.RightWingman);
		Assert.Equal(Characters.ARIES, mission.LeftWingmanCharacter);
		// The expected time goal works out as 15 × 12 + 15 = 195.
		Assert.Equal(15 * (4 * 3) + 15, mission.TimeObjective);
	}

	[Fact]
	public void EachDogfightOpensAtItsProgressWithItsOwnPurchase()
	{
		// Dogfights 1 to 30 need DOGFIGHTS1 and 31 to 60 need DOGFIGHTS2. D1 = n − 1 refuses, D1 =
		// n opens the default OrrimarDay arena and records n, and owning only the other pack
		// refuses again.
		for (int n = 1; n <= 60; n++)
		{
			string own = n <= 30 ? "DOGFIGHTS1" : "DOGFIGHTS2", other = n <= 30 ? "DOGFIGHTS2" : "DOGFIGHTS1";
			PlayerPrefs.SetInt(own, 1);
			PlayerPrefs.SetInt(other, 0);
			PlayerPrefs.SetInt("D1", n - 1);
			Assert.Null(Press(n));
			PlayerPrefs.SetInt("D1", n);
			Assert.Equal("DogFightOrrimarDay", Press(n));
			Assert.Equal(n, DogFightManager.DogFightMission);
			PlayerPrefs.SetInt(own, 0);
			PlayerPrefs.SetInt(other, 1);
			Assert.Null(Press(n));
		}
	}

	[Fact]
	public void StageNamesItsArenaSceneAndDifficultySetsOneAILevel()
	{
		PlayerPrefs.SetInt("DOGFIGHTS1", 1);
		PlayerPrefs.SetInt("D1", 1);
		foreach (Stages stage in Enum.GetValues(typeof(Stages)))
			Assert.Equal("DogFight" + stage, Press(1, d => d.M1Stage = stage));

		// All three AI flags are set first, so the test shows a press clearing the two not chosen.
		DogFightManager.EasyAI = DogFightManager.MediumAI = DogFightManager.HardAI = true;
		Press(1, d => d.M1Difficulty = Difficulty.MEDIUM);
		Assert.True(!DogFightManager.EasyAI && DogFightManager.MediumAI && !DogFightManager.HardAI);
		Press(1, d => d.M1Difficulty = Difficulty.EASY);
		Assert.True(DogFightManager.EasyAI && !DogFightManager.MediumAI && !DogFightManager.HardAI);
	}

	[Fact]
	public void LeftWingmanIsSelinaOnceTheCampaignsHaveMetHer()
	{
		// C1 at 5 gives ARIES, C1 at 6 gives SELINA, and any campaign 2 progress (1) also gives
		// SELINA.
		int[][] progress = { new[] { 5, 0 }, new[] { 6, 0 }, new[] { 0, 1 } };
		Characters[] expected = { Characters.ARIES, Characters.SELINA, Characters.SELINA };
		for (int i = 0; i < progress.Length; i++)
		{
			Host.Reset();
			PlayerPrefs.SetInt("C1", progress[i][0]);
			PlayerPrefs.SetInt("C2", progress[i][1]);
			MissionManager mission = Spawn<MissionManager>("MissionManager", m => m.enabled = false);
			Spawn<DogFightManager>("DogFightManager", d => d.MissionManagerCMD = mission);
			Host.Run(1);
			Assert.Equal(expected[i], mission.LeftWingmanCharacter);
		}
	}
}
