/*
 * Checks how a finished mission is scored and saved. One test flies to the last nav and follows
 * the whole path: heroic music, closing messages, the Results scene and the values stored in
 * Results and PlayerPrefs. Most other tests call TallyMedal through Tally on a disabled manager to
 * pin the save rules. The per-mission medal key only rises, progress moves to the mission after
 * the one finished and never back, and each mode keeps its own keys. Campaign 1 needs its purchase
 * flag to unlock past mission one. The last test runs the same dogfight for two ships.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionEndTests : GameTest
{
	[Fact]
	public void ClearingTheLastNavScoresTheMissionSavesProgressAndMedalAndOpensResults()
	{
		// Campaign 1 beyond its first mission is bought; this save has reached mission 3.
		PlayerPrefs.SetInt("CAMPAIGN1", 1);
		// C1 holds progress; finishing mission 3 moves it to 4.
		PlayerPrefs.SetInt("C1", 3);
		PlayerPrefs.SetInt("TOTALENEMIES", 10);
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.Campaign1 = true;
		m.MissionNum = 3;
		m.Stages = 1;
		m.TimeObjective = 300;
		m.HeroicMusic = new AudioClip();
		m.NavPoint1CompleteMsgs = new string[2];
		m.NavPoint1CompleteMsgTimes = new[] { 1, 1 };
		// NavComplete on nav 1, with Stages 1, makes reaching it complete the mission.
		w.Nav1.NavComplete = true;
		w.Start(2);
		m.SecondaryComplete = true;
		// Set after start: 4 ties become EnemiesDestroyed 4 and raise TOTALENEMIES from 10 to 14.
		// Score 2500 is stored as HIGHSCORE.
		SceneManager.ties = 4;
		SceneManager.score = 2500;

		w.Player.transform.position = m.NavPoint1.transform.position;
		MissionWorld.Seconds(2);
		Assert.True(m.MissionComplete);
		Assert.Same(m.HeroicMusic, Camera.main.audio.clip);
		Assert.True(Camera.main.audio.isPlaying);
		Assert.Empty(Application.loadHistory);

		// Results loads only after the two one-second completion messages, about 4.5 s after the
		// player reaches the nav.
		MissionWorld.Seconds(2.5f);
		Assert.Equal(new[] { "Results" }, Application.loadHistory);
		Assert.Equal("25MISSION_TITLE", Results.MissionName);
		Assert.Equal(0, Results.LivesLost);
		Assert.Equal(4, Results.EnemiesDestroyed);
		Assert.Equal(2500, Results.MissionScore);
		Assert.InRange(Results.CompletionTime, 3, 5);
		Assert.True(Results.TimeObjective);
		Assert.True(Results.SecondaryObjective);
		// Status 3 is both kept on the manager and saved as C1M3Medal.
		Assert.Equal(3, m.MissionCStatus);
		Assert.Equal(3, Results.Medal);
		Assert.Equal(4, PlayerPrefs.GetInt("C1"));
		Assert.Equal(3, PlayerPrefs.GetInt("C1M3Medal"));
		Assert.Equal(14, PlayerPrefs.GetInt("TOTALENEMIES"));
		Assert.Equal(2500, PlayerPrefs.GetInt("HIGHSCORE"));
	}

	/// <summary>
	/// Sets the mission and status, runs TallyMedal and returns the medal it published. All saved
	/// values go through PlayerPrefs.
	/// </summary>
	static int Tally(MissionManager m, int mission, int status)
	{
		m.MissionNum = mission;
		m.MissionCStatus = status;
		m.TallyMedal();
		return Results.Medal;
	}

	[Fact]
	public void AMedalOnlyEverRisesAndProgressIsNeverPulledBack()
	{
		MissionManager m = Spawn<MissionManager>("MissionManager", x => { x.enabled = false; x.Campaign1 = true; });
		PlayerPrefs.SetInt("CAMPAIGN1", 1);
		PlayerPrefs.SetInt("C1", 6);
		// Status 2 saves medal 2. Status 1 then reports 0 and leaves 2. Status 2 again reports 0
		// because it is not higher. Status 3 raises the medal to 3. C1 stays at 6 because mission
		// 2 is behind it.
		Assert.Equal(2, Tally(m, 2, 2));
		Assert.Equal(0, Tally(m, 2, 1));
		Assert.Equal(2, PlayerPrefs.GetInt("C1M2Medal"));
		Assert.Equal(0, Tally(m, 2, 2));
		Assert.Equal(3, Tally(m, 2, 3));
		Assert.Equal(3, PlayerPrefs.GetInt("C1M2Medal"));
		Assert.Equal(6, PlayerPrefs.GetInt("C1"));
		// Progress jumps to the mission after the one finished; a status of 0 still unlocks.
		Assert.Equal(0, Tally(m, 9, 0));
		Assert.Equal(10, PlayerPrefs.GetInt("C1"));
		Assert.Equal(0, PlayerPrefs.GetInt("C1M9Medal"));
		// A mission number the tally doesn't know writes nothing.
		Assert.Equal(0, Tally(m, 11, 3));
		Assert.Equal(10, PlayerPrefs.GetInt("C1"));
	}

	[Fact]
	public void TheFirstCampaignUnlocksPastMissionOneOnlyOnceBought()
	{
		MissionManager m = Spawn<MissionManager>("MissionManager", x => { x.enabled = false; x.Campaign1 = true; });
		PlayerPrefs.SetInt("C1", 1);
		// Without CAMPAIGN1 the medal is still saved, but C1 stays at 1.
		Assert.Equal(1, Tally(m, 1, 1));
		Assert.Equal(1, PlayerPrefs.GetInt("C1"));
		Assert.Equal(1, PlayerPrefs.GetInt("C1M1Medal"));
		PlayerPrefs.SetInt("CAMPAIGN1", 1);
		Assert.Equal(2, Tally(m, 1, 2));
		Assert.Equal(2, PlayerPrefs.GetInt("C1"));
	}

	[Fact]
	public void EachModeKeepsItsOwnKeysAndTheFirstCampaignFlagWins()
	{
		PlayerPrefs.SetInt("CAMPAIGN2", 1);
		PlayerPrefs.SetInt("DOGFIGHTS1", 1);
		MissionManager m = Spawn<MissionManager>("MissionManager", x => { x.enabled = false; x.Campaign2 = true; });
		// Campaign 2 finishing mission 5 writes C2 = 6 and C2M5Medal, and leaves the C1 keys
		// alone.
		Assert.Equal(3, Tally(m, 5, 3));
		Assert.Equal(6, PlayerPrefs.GetInt("C2"));
		Assert.Equal(3, PlayerPrefs.GetInt("C2M5Medal"));
		Assert.Equal(0, PlayerPrefs.GetInt("C1M5Medal"));

		m.Campaign2 = false;
		m.DogFightMode = true;
		Assert.Equal(1, Tally(m, 40, 1));
		Assert.Equal(41, PlayerPrefs.GetInt("D1"));
		Assert.Equal(1, PlayerPrefs.GetInt("D1M40Medal"));

		// With both campaign flags on, only the C1 keys change.
		m.Campaign1 = m.Campaign2 = true;
		Assert.Equal(2, Tally(m, 4, 2));
		Assert.Equal(2, PlayerPrefs.GetInt("C1M4Medal"));
		Assert.Equal(0, PlayerPrefs.GetInt("C2M4Medal"));
		Assert.Equal(0, PlayerPrefs.GetInt("D1M4Medal"));

		m.Campaign1 = m.Campaign2 = m.DogFightMode = false;
		// With no mode flag set, nothing is tallied and the medal reads 0.
		Assert.Equal(0, Tally(m, 4, 3));
	}

	[Fact]
	public void ADogfightScoresNoSecondaryAndOnlyShipsOutsideTheFastListEarnTheirBonus()
	{
		PlayerPrefs.SetInt("DOGFIGHTS1", 1);
		// Each ship gets a fresh world. Both runs set lives to 1, which yields LivesLost 2, and
		// neither earns the time or secondary objective. E15 STARFIGHTER gets status and medal 1,
		// E17 INTERCEPTOR gets 0, and both move D1 to 8.
		foreach (string ship in new[] { "E15 STARFIGHTER", "E17 INTERCEPTOR" })
		{
			Host.Reset();
			var w = new MissionWorld();
			MissionManager m = w.Mission;
			m.DogFightMode = true;
			m.MissionNum = 7;
			m.TimeObjective = 0;
			m.Msgs = new[] { "Splash" };
			m.MsgTimes = new[] { 1 };
			w.Start(2);
			MissionManager.SelectedShip = ship;
			m.SecondaryComplete = true;
			SceneManager.lives = 1;
			MissionWorld.Seconds(1);
			m.MissionComplete = true;
			m.StartCoroutine(m.PlayMsgs());
			MissionWorld.Seconds(2);
			Assert.Equal(new[] { "Results" }, Application.loadHistory);
			Assert.Equal(2, Results.LivesLost);
			Assert.False(Results.TimeObjective);
			Assert.False(Results.SecondaryObjective);
			Assert.Equal(ship == "E15 STARFIGHTER" ? 1 : 0, m.MissionCStatus);
			Assert.Equal(ship == "E15 STARFIGHTER" ? 1 : 0, Results.Medal);
			Assert.Equal(8, PlayerPrefs.GetInt("D1"));
		}
	}
}
