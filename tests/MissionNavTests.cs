/*
 * Follows the chain of nav points. When the player flies onto a nav, it trips. The manager then
 * clears it and untags it, then tags and shows the next nav and registers it with the offscreen
 * indicators. It plays the nav's message and sends any squadron, structure or hyperspace group the
 * nav names. Tests either move the player onto a nav and run frames, or call NavPointCleared
 * directly. They check active flags, tags, fighter counts, indicator markers and CurrentObjective.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionNavTests : GameTest
{
	[Fact]
	public void ReachingNavOneClearsItShowsNavTwoPlaysItsMessageAndSendsTheSquadron()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		w.Nav1.NavComplete = true;
		w.Nav1.SquadronToActivate = 1;
		m.Squad1EnemyPrefab = w.Fighter();
		m.Squad1Size = 2;
		m.NavPoint2 = w.Nav("NavPoint2", new Vector3(0, 300, 2000));
		m.NavPoint1CompleteMsgTimes = new[] { 2 };
		m.Squadron1MsgTimes = new[] { 2 };
		w.Start(2);

		w.Player.transform.position = m.NavPoint1.transform.position;
		// Two frames trip the nav; three more let the manager move on to nav 2.
		Host.Run(2);
		Assert.True(w.Nav1.Tripped);
		Host.Run(3);
		Assert.False(m.NavPoint1Active);
		Assert.True(m.NavPoint2Active);
		Assert.True(m.NavPoint2.activeSelf);
		// Only the current nav keeps the NavPoint tag, and only it is in gameObjectsWithMyTags.
		Assert.Equal("NavPoint", m.NavPoint2.tag);
		Assert.Equal("Untagged", m.NavPoint1.tag);
		Assert.Contains(m.NavPoint2, m.OffscreenIndicators.gameObjectsWithMyTags);
		Assert.DoesNotContain(m.NavPoint1, m.OffscreenIndicators.gameObjectsWithMyTags);

		MissionWorld.Seconds(1.6f);
		Assert.True(m.CMDHUDMsg.activeSelf);
		Assert.Equal("25NAV1_COMPLETE0", w.HudMsg.text);
		Assert.Equal("25NAV1_COMPLETE_OBJ", m.CurrentObjective);

		// The squadron comes at once; its message waits for the nav message; then the nav point goes.
		Assert.Equal(2, MissionWorld.Fighters().Length);
		// After the two-second nav line and a gap, the squadron line has set CurrentObjective and
		// nav 1 is hidden.
		MissionWorld.Seconds(2.5f);
		Assert.Equal(2, w.Manager.ActiveEnemies);
		Assert.Equal("25SQUADRON1_OBJ", m.CurrentObjective);
		Assert.False(m.NavPoint1.activeSelf);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void EachClearedNavShowsTheNextAndTheStageCountMarksTheLastOne()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.NavPoint2 = w.Nav("NavPoint2", new Vector3(0, 300, 2000));
		m.NavPoint3 = w.Nav("NavPoint3", new Vector3(0, 300, 4000));
		m.Stages = 2;
		m.NavPoint1CompleteMsgTimes = m.NavPoint2CompleteMsgTimes = new[] { 1 };
		w.Start(2);

		// The squadron flags are set by hand to show that clearing a nav switches them off.
		m.Squadron1Active = m.Squadron3Active = true;
		m.StartCoroutine(m.NavPointCleared());
		Assert.True(m.NavPoint2Active);
		// With Stages 2, the first clear does not complete the mission; the second does, once its
		// one-second message has played.
		MissionWorld.Seconds(1.1f);
		Assert.False(m.MissionComplete);
		Assert.False(m.Squadron1Active);
		Assert.False(m.Squadron3Active);
		MissionWorld.Seconds(2);

		m.StartCoroutine(m.NavPointCleared());
		Assert.False(m.NavPoint2Active);
		Assert.True(m.NavPoint3Active);
		Assert.True(m.NavPoint3.activeSelf);
		// After the second clear, nav 3 is the only entry in the indicator list.
		Assert.Equal(new[] { m.NavPoint3 }, m.OffscreenIndicators.gameObjectsWithMyTags);
		MissionWorld.Seconds(1.1f);
		Assert.True(m.MissionComplete);
		Assert.Equal("25NAV2_COMPLETE_OBJ", m.CurrentObjective);
	}

	[Fact]
	public void NavPointsTwoToFourSendTheirSquadronWhenTheShipFliesIn()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.Squad2EnemyPrefab = m.Squad3EnemyPrefab = m.Squad4EnemyPrefab = w.Fighter();
		m.Squad2Size = 1;
		m.Squad3Size = 2;
		m.Squad4Size = 3;
		m.Squadron2MsgTimes = m.Squadron3MsgTimes = m.Squadron4MsgTimes = new[] { 1 };
		GameObject nav2 = MissionWorld.Obj("Nav2", null, null, false);
		nav2.AddComponent<SphereCollider>().isTrigger = true;
		nav2.AddComponent<NavPoint2Script>().MyIndicator = w.NavIndicator;
		nav2.GetComponent<NavPoint2Script>().MissionManager = m;
		GameObject nav3 = MissionWorld.Obj("Nav3");
		nav3.AddComponent<SphereCollider>().isTrigger = true;
		nav3.AddComponent<NavPoint3Script>().MissionManager = m;
		GameObject nav4 = MissionWorld.Obj("Nav4");
		nav4.AddComponent<SphereCollider>().isTrigger = true;
		nav4.AddComponent<NavPoint4Script>().MissionManager = m;
		nav2.transform.position = new Vector3(0, 300, 3000);
		nav3.transform.position = new Vector3(3000, 300, 0);
		nav4.transform.position = new Vector3(-3000, 300, 0);
		w.Start(2);
		nav2.SetActive(true);
		Host.Run(2);
		// Nav 1 and nav 2 each show a marker.
		Assert.Equal(2, Host.GameObjects.Count(g => g.name == "NavIndicator(Clone)"));

		// Fighter totals after each nav: 1, then 1 + 2 = 3, then 3 + 3 = 6, following Squad2Size
		// to Squad4Size.
		int[] expected = { 1, 3, 6 };
		GameObject[] navs = { nav2, nav3, nav4 };
		for (int i = 0; i < 3; i++)
		{
			w.Player.transform.position = navs[i].transform.position;
			Host.Run(2);
			Assert.False(navs[i].activeSelf);
			// A passed nav is switched off and moved beyond x 9000.
			Assert.True(navs[i].transform.position.x > 9000);
			Assert.Equal(expected[i], MissionWorld.Fighters().Length);
			MissionWorld.Seconds(2);
		}
		// Once nav 2 has been passed, only one marker is left.
		Assert.Equal(1, Host.GameObjects.Count(g => g.name == "NavIndicator(Clone)"));
		Assert.Equal("25SQUADRON4_OBJ", m.CurrentObjective);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void HyperspaceGroupsArriveAtTheirPointsAndTheFriendlyGroupGoesFirst()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		// The transport and the raider start inactive. Their groups activate them at their spawn
		// points.
		GameObject transport = MissionWorld.Obj("Transport", "ElysianTransport", null, false);
		GameObject raider = MissionWorld.Obj("Raider", null, null, false);
		m.HspaceFriendlies1 = new[] { transport };
		m.HspaceFriendliesSpawn = new[] { MissionWorld.Obj("Arrive1").transform };
		m.HspaceFriendliesSpawn[0].position = new Vector3(50, 300, 50);
		m.HspaceEnemies1 = new[] { raider };
		m.HspaceEnemiesSpawn = new[] { MissionWorld.Obj("Arrive2").transform };
		m.HspaceEnemiesSpawn[0].position = new Vector3(-50, 300, 50);
		m.NavPoint2 = w.Nav("NavPoint2", new Vector3(0, 300, 2000));
		w.Nav1.HyperspaceGroup = 1;
		// Nav 1 names friendly and enemy group 1, yet only the transport arrives there. The raider
		// arrives only when nav 2, which also names enemy group 1, is reached.
		w.Nav1.EnemyHyperspaceGroup = 1;
		m.NavPoint2.GetComponent<NavPointScript>().EnemyHyperspaceGroup = 1;
		w.Start(2);

		w.Player.transform.position = m.NavPoint1.transform.position;
		Host.Run(5);
		Assert.True(transport.activeSelf);
		Assert.Equal(new Vector3(50, 300, 50), transport.transform.position);
		// The transport that arrived is added to the offscreen indicators.
		Assert.Contains(transport, m.OffscreenIndicators.gameObjectsWithMyTags);
		Assert.False(raider.activeSelf);

		m.NavPoint2.SetActive(true);
		Host.Run(2);
		w.Player.transform.position = m.NavPoint2.transform.position;
		Host.Run(5);
		Assert.True(raider.activeSelf);
		Assert.Equal(new Vector3(-50, 300, 50), raider.transform.position);
		MissionWorld.NoErrors();
	}
}
