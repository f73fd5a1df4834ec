/*
 * Drives structure managers through hits and frames: each test starts a mission, adds enemy or
 * friendly structures with MissionWorld.Structure, sends hits by tag with MissionWorld.Hit, and
 * asserts on life, score, HUD markers, rubble and the mission manager's objective state. A
 * destroyed structure is moved beyond x = 100000 and its rubble spawns where it stood. Static
 * SceneManager counters such as score are zeroed inside some tests before the hits that are
 * counted.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionStructureTests : GameTest
{
	[Fact]
	public void LasersWearDownATargetStructureWhichExplodesScoresAndLeaves()
	{
		// Two frames let the mission start before the structure exists.
		var w = new MissionWorld().Start(2);
		var depot = w.Structure<EnemyStructureManager>("Depot", new Vector3(0, 260, 600), s =>
		{
			s.IsTarget = true;
			s.IsBuilding = true;
			s.DamageIncrement = 0.25f;
			s.ExplosionTime = 2;
		});
		// One frame lets the structure, a target, switch its HUD marker on and count itself as an
		// active enemy unit.
		Host.Run(1);
		HUDIndicator hud = depot.GetComponent<HUDIndicator>();
		Assert.True(hud.enabled);
		Assert.Same(depot.transform, hud.IndicatorClone.GetComponent<UIFollowTarget>().target);
		Assert.False(hud.HUDTargetLock.activeSelf);
		Assert.Equal(1, w.Manager.ActiveEnemyUnits);

		// With DamageIncrement 0.25, each laser hit takes a quarter of life (1 → 0.75 → 0.5 →
		// 0.25) and adds 50 points, giving 150.
		for (int i = 0; i < 3; i++) MissionWorld.Hit(depot, "BlueLaser");
		Assert.Equal(150, SceneManager.score);
		Assert.Equal(0.25f, depot.Life, 3);
		Assert.Equal(0.25f, hud.LifeBarCMD.value, 3);
		// The fourth hit brings life to 0; the score rises from 150 to 700, the building counter
		// goes to 1 and the active unit count falls back to 0.
		MissionWorld.Hit(depot, "GreenLaser");
		Assert.True(depot.exploding);
		Assert.Equal(700, SceneManager.score);
		Assert.Equal(1, SceneManager.buildings);
		Assert.Equal(0, w.Manager.ActiveEnemyUnits);
		GameObject rubble = GameObject.Find("DepotRubble(Clone)");
		Assert.Equal(new Vector3(0, 260, 600), rubble.transform.position);
		Assert.True(depot.transform.position.x >= 100000);
		Assert.Equal("Untagged", depot.tag);
		Assert.False(hud.IndicatorClone.activeSelf);
		// A hit on a structure that is already exploding adds nothing.
		MissionWorld.Hit(depot, "BlueLaser");
		Assert.Equal(700, SceneManager.score);

		// With ExplosionTime 2, after 126 frames (2.1 s at 60 frames a second) both the rubble and
		// the structure are inactive.
		MissionWorld.Seconds(2.1f);
		Assert.False(rubble.activeSelf);
		Assert.False(depot.gameObject.activeSelf);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void KillLetsGoOfWaypointsHidesAccessoriesAndKillsAccessoryStructures()
	{
		var w = new MissionWorld().Start(2);
		GameObject patrol = null, antenna = null;
		EnemyStructureManager turret = w.Structure<EnemyStructureManager>("Turret", new Vector3(10, 260, 600), s => s.Points = 100);
		var depot = w.Structure<EnemyStructureManager>("Depot", new Vector3(0, 260, 600), s =>
		{
			s.IsTarget = true;
			s.Life = 0.5f;
			patrol = MissionWorld.Obj("Patrol", null, s.gameObject);
			patrol.transform.position = new Vector3(0, 300, 650);
			antenna = MissionWorld.Obj("Antenna", null, s.gameObject);
			s.Waypoints = new[] { patrol };
			s.Accessories = new[] { antenna, turret.gameObject };
		});
		Host.Run(1);
		// The antenna is already free of the depot after the first frame.
		Assert.Null(antenna.transform.parent);
		SceneManager.score = 0;

		// With life 0.5, a single bomb destroys the depot; the bomb itself scores 500.
		MissionWorld.Hit(depot, "Bomb", true);
		Assert.True(depot.exploding);
		// The patrol route stays where it was, free of the structure that is moved away.
		Assert.Null(patrol.transform.parent);
		Assert.Equal(new Vector3(0, 300, 650), patrol.transform.position);
		Assert.True(depot.transform.position.x >= 100000);
		Assert.False(antenna.activeSelf);
		Assert.True(antenna.transform.position.x >= 100000);
		Assert.True(turret.transform.position.x >= 100000);
		// The accessory structure falls with it but scores nothing of its own (only hits score).
		Assert.Equal(500 + 500, SceneManager.score);
		Assert.Equal(1, SceneManager.ties);

		// A train section, enemy or friendly, pushes the loose crate beside the spot where it blew up.
		Rigidbody crate = MissionWorld.Obj("Crate").AddComponent<Rigidbody>();
		crate.gameObject.AddComponent<BoxCollider>();
		// Without gravity, the crate's velocity comes only from the blasts.
		crate.useGravity = false;
		crate.transform.position = new Vector3(0, 260, 1010);
		var train = w.Structure<EnemyStructureManager>("Engine", new Vector3(0, 260, 1000), s =>
		{
			s.IsTarget = s.IsTrain = true;
			s.Life = 0.5f;
			s.gameObject.AddComponent<HoverTrain>().Boxcars = new GameObject[0];
		});
		var wagon = w.Structure<FriendlyStructureManager>("Wagon", new Vector3(0, 260, 1020), s =>
		{
			s.IsTarget = s.IsTrain = true;
			s.gameObject.AddComponent<HoverTrain>().Boxcars = new GameObject[0];
		});
		Host.Run(1);
		MissionWorld.Hit(train, "Bomb", true);
		Host.Run(1);
		float pushed = crate.velocity.z;
		Assert.True(pushed > 0);
		// The wagon starts at full life, so it takes two enemy bombs to set it exploding.
		MissionWorld.Hit(wagon, "EnemyBomb", true);
		MissionWorld.Hit(wagon, "EnemyBomb", true);
		Assert.True(wagon.exploding);
		Host.Run(1);
		Assert.True(crate.velocity.z < pushed);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void AStructureOutOfRangeHoversOverTheFlightFloorWithoutRaisingIt()
	{
		var w = new MissionWorld().Start(2);
		// x = 4000 lies far from the player at the spawn, so with DisableOnExit the tank is
		// disabled within 12 frames (0.2 s).
		var tank = w.Structure<EnemyStructureManager>("Tank", new Vector3(4000, 200, 0), s =>
		{
			s.DisableOnExit = true;
			s.gameObject.AddComponent<Rigidbody>();
		});
		MissionWorld.Seconds(0.2f);
		Assert.True(tank.Disabled);
		Assert.False(tank.rigidbody.useGravity);
		// While disabled, it has no gravity and its height settles between 269.5 and 270, above
		// the 250 flight floor, which stays unchanged.
		Assert.InRange(tank.transform.position.y, 269.5f, 270f);
		Assert.Equal(250, w.Mission.FlightFloor);

		// Moving the player to within 100 units brings the tank back into range; within 33 frames
		// it is enabled and gravity pulls it down, keeping it between 260 and 270.
		w.Player.transform.position = new Vector3(4000, 300, 100);
		MissionWorld.Seconds(0.55f);
		Assert.False(tank.Disabled);
		Assert.True(tank.rigidbody.useGravity);
		Assert.InRange(tank.transform.position.y, 260f, 270f);
		Assert.Equal(250, w.Mission.FlightFloor);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void BombsAndMissilesHitHarderAndHitsCountOnlyOnALiveTargetInPlay()
	{
		var w = new MissionWorld().Start(2);
		var bunker = w.Structure<EnemyStructureManager>("Bunker", new Vector3(0, 260, 600), s => { s.IsTarget = true; s.Life = 2; });
		var decoy = w.Structure<EnemyStructureManager>("Decoy", new Vector3(50, 260, 600));
		Host.Run(1);
		SceneManager.score = 0;
		// A bomb scores 500 and takes 0.5 of life, 2 → 1.5, while the life bar reads 0.5.
		MissionWorld.Hit(bunker, "Bomb", true);
		Assert.Equal(500, SceneManager.score);
		Assert.Equal(1.5f, bunker.Life, 3);
		Assert.Equal(0.5f, bunker.GetComponent<HUDIndicator>().LifeBarCMD.value, 3);
		// A homing missile scores 250 and takes 0.25, 1.5 → 1.25.
		MissionWorld.Hit(bunker, "HomingMissile", true);
		Assert.Equal(750, SceneManager.score);
		Assert.Equal(1.25f, bunker.Life, 3);
		// A red laser takes 0.009 of life; together with the enemy red laser hit that follows, the
		// score rises by 50, to 800.
		MissionWorld.Hit(bunker, "RedLaser");
		Assert.Equal(1.25f - 0.009f, bunker.Life, 4);
		MissionWorld.Hit(bunker, "EnemyRedLaser");
		Assert.Equal(800, SceneManager.score);

		// The decoy is not a target, so neither a bomb nor a laser changes its life.
		MissionWorld.Hit(decoy, "Bomb", true);
		MissionWorld.Hit(decoy, "BlueLaser");
		Assert.Equal(1f, decoy.Life);
		// With time stopped, hits on the live target add no score.
		Time.timeScale = 0;
		MissionWorld.Hit(bunker, "Bomb", true);
		MissionWorld.Hit(bunker, "BlueLaser");
		Assert.Equal(800, SceneManager.score);
	}

	[Fact]
	public void AMasterStructureFallsWhenItsLastSlaveIsDestroyed()
	{
		var w = new MissionWorld().Start(2);
		// Three targets are made in this test, but only two count as active enemy units after the
		// first frame.
		var master = w.Structure<EnemyStructureManager>("Reactor", new Vector3(0, 260, 600), s => { s.IsTarget = s.IsMasterStructure = true; s.Points = 1000; });
		EnemyStructureManager[] slaves = new EnemyStructureManager[2];
		for (int i = 0; i < 2; i++)
			slaves[i] = w.Structure<EnemyStructureManager>("Coil" + i, new Vector3(20 * i, 270, 600), s =>
			{
				s.IsTarget = s.IsSlaveStructure = true;
				s.Life = 0.5f;
				s.MasterStructureCMD = master;
				// Each slave sits under the master and points to it through MasterStructureCMD,
				// while the master lists the slaves in SlaveStructures.
				s.transform.parent = master.transform;
			});
		master.SlaveStructures = slaves.Select(s => s.transform).ToArray();
		Host.Run(1);
		Assert.Equal(2, w.Manager.ActiveEnemyUnits);
		SceneManager.score = 0;

		// Each slave has life 0.5, so one bomb destroys it and raises the master's
		// SlavesDestroyed; the master holds at 1 and falls at 2, the length of SlaveStructures.
		MissionWorld.Hit(slaves[0], "Bomb", true);
		Assert.Equal(1, master.SlavesDestroyed);
		Assert.False(master.exploding);
		MissionWorld.Hit(slaves[1], "Bomb", true);
		Assert.Equal(2, master.SlavesDestroyed);
		Assert.True(master.transform.position.x >= 100000);
		Assert.Equal(0, w.Manager.ActiveEnemyUnits);
		// Two bombs and two slaves; the master's fall is not scored (only hits score).
		Assert.Equal(2 * 500 + 2 * 500, SceneManager.score);
		Assert.Equal(2, SceneManager.ties);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void AKillActivatesTheNextStructuresAndClearsTheNav()
	{
		// NavPoint2, the gate and the message times are set before Start so that the mission
		// manager has them when it starts.
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.NavPoint2 = w.Nav("NavPoint2", new Vector3(0, 300, 2000));
		var gate = w.Structure<EnemyStructureManager>("Gate", new Vector3(0, 260, 900));
		GameObject core = MissionWorld.Obj("Core", null, gate.gameObject);
		core.transform.position = new Vector3(0, 280, 900);
		// The gate's HUD marker follows the Core child rather than the gate itself.
		gate.GetComponent<HUDIndicator>().Target = core.transform;
		m.EnemyStructures2 = new[] { gate.gameObject };
		// Both the structure-2 message and the nav-1-complete message last one second; the
		// objective is checked again 3 seconds later.
		m.Structure2MsgTimes = m.NavPoint1CompleteMsgTimes = new[] { 1 };
		w.Start(2);
		var depot = w.Structure<EnemyStructureManager>("Depot", new Vector3(0, 260, 600), s =>
		{
			// NavComplete, ActivateStructure and WhichStructure 2 make this kill bring up
			// EnemyStructures2 and the second nav point.
			s.IsTarget = s.NavComplete = s.ActivateStructure = true;
			s.WhichStructure = 2;
			s.Life = 0.5f;
		});
		Host.Run(1);

		MissionWorld.Hit(depot, "Bomb", true);
		Assert.True(gate.IsTarget);
		Assert.True(gate.GetComponent<HUDIndicator>().enabled);
		Assert.Same(core.transform, gate.GetComponent<HUDIndicator>().IndicatorClone.GetComponent<UIFollowTarget>().target);
		// The HUD target takes the Enemy tag in the structure's place.
		Assert.Equal("Enemy", core.tag);
		Assert.Equal("Untagged", gate.tag);
		// The current objective holds the structure-2 key at first and the nav-1-complete key once
		// the messages have run.
		Assert.Equal("25STRUCTURE2_OBJ", m.CurrentObjective);
		Assert.True(m.NavPoint2Active);
		MissionWorld.Seconds(3);
		Assert.Equal("25NAV1_COMPLETE_OBJ", m.CurrentObjective);

		// The gate's own fall sets the explosion at its HUD target.
		MissionWorld.Hit(gate, "Bomb", true);
		MissionWorld.Hit(gate, "Bomb", true);
		Assert.Equal(new Vector3(0, 280, 900), GameObject.Find("GateRubble(Clone)").transform.position);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void ASecondaryTargetHidesTheNavUntilItFalls()
	{
		var w = new MissionWorld();
		// The secondary-complete message lasts one second.
		w.Mission.SecondaryCompleteMsgTimes = new[] { 1 };
		w.Start(2);
		var relay = w.Structure<EnemyStructureManager>("Relay", new Vector3(0, 260, 600), s =>
		{
			s.IsTarget = s.IsSecondaryObjective = true;
			s.Life = 0.5f;
		});
		Host.Run(1);
		// While a secondary target stands, the first nav point is hidden and untagged.
		Assert.False(w.Mission.NavPoint1.activeSelf);
		Assert.Equal("Untagged", w.Mission.NavPoint1.tag);

		MissionWorld.Hit(relay, "Bomb", true);
		Assert.True(w.Mission.SecondaryComplete);
		Assert.True(w.Mission.NavPoint1.activeSelf);
		Assert.Contains(w.Mission.NavPoint1, w.Mission.OffscreenIndicators.gameObjectsWithMyTags);
		// After 36 frames (0.6 s), the HUD message panel shows the first secondary-complete line
		// and the objective returns to the mission start key.
		MissionWorld.Seconds(0.6f);
		Assert.Equal("25SECONDARY_COMP0", w.HudMsg.text);
		Assert.Equal("25MISSION_START_OBJ", w.Mission.CurrentObjective);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void LosingAMissionCriticalFriendlyFailsTheMissionAndReloadsTheLevel()
	{
		// Loading a level first puts an entry in loadHistory, so a reload shows up as a second
		// 'Convoy Run'.
		Application.LoadLevel("Convoy Run");
		Host.Run(1);
		var w = new MissionWorld();
		w.Mission.FailureMusic = new AudioClip();
		w.Mission.MissionFailedMsgTimes = new[] { 2 };
		w.Start(2);
		var convoy = w.Structure<FriendlyStructureManager>("Convoy", new Vector3(0, 260, 600), s => { s.IsTarget = s.IsMissionCritical = true; });
		Host.Run(1);
		Assert.True(convoy.GetComponent<HUDIndicator>().enabled);

		// Friendly damage per hit, traced from the asserts: enemy red laser 0.005 (1 → 0.995),
		// enemy green laser 0.02 (→ 0.975), enemy missile 0.1 (→ 0.875); two enemy bombs then take
		// the rest.
		MissionWorld.Hit(convoy, "EnemyRedLaser");
		Assert.Equal(0.995f, convoy.Life, 4);
		MissionWorld.Hit(convoy, "EnemyGreenLaser");
		Assert.Equal(0.975f, convoy.Life, 4);
		Assert.Equal(0.975f, convoy.GetComponent<HUDIndicator>().LifeBarCMD.value, 4);
		MissionWorld.Hit(convoy, "EnemyMissile1", true);
		Assert.Equal(0.875f, convoy.Life, 4);
		MissionWorld.Hit(convoy, "EnemyBomb", true);
		MissionWorld.Hit(convoy, "EnemyBomb", true);
		// The fall of a mission-critical friendly deactivates it, leaves rubble, fails the mission
		// and switches the main camera's clip to FailureMusic.
		Assert.True(convoy.exploding);
		Assert.False(convoy.gameObject.activeSelf);
		Assert.True(GameObject.Find("ConvoyRubble(Clone)"));
		Assert.True(w.Mission.MissionIsFailed);
		Assert.Same(w.Mission.FailureMusic, Camera.main.audio.clip);

		// One second later the failed message shows; two seconds after that the level has been
		// loaded again.
		MissionWorld.Seconds(1);
		Assert.Equal("25MISSION_FAILED_MSG0", w.HudMsg.text);
		MissionWorld.Seconds(2);
		Assert.Equal(new[] { "Convoy Run", "Convoy Run" }, Application.loadHistory);
	}

	[Fact]
	public void AFriendlyTakesNoDamageOnceTheMissionIsWonAndItsFallClearsTheNav()
	{
		var w = new MissionWorld();
		w.Mission.NavPoint2 = w.Nav("NavPoint2", new Vector3(0, 300, 2000));
		w.Mission.NavPoint1CompleteMsgTimes = new[] { 1 };
		// With Stages 1, the beacon's NavComplete fall is followed by MissionComplete within 66
		// frames (1.1 s).
		w.Mission.Stages = 1;
		w.Start(2);
		// DamageIncrement 0.5 makes each enemy purple laser hit take half of life, so two hits
		// destroy the beacon.
		var beacon = w.Structure<FriendlyStructureManager>("Beacon", new Vector3(0, 260, 600), s => { s.IsTarget = s.NavComplete = true; s.DamageIncrement = 0.5f; });
		Host.Run(1);
		MissionWorld.Hit(beacon, "EnemyPurpleLaser");
		Assert.Equal(0.5f, beacon.Life);
		MissionWorld.Hit(beacon, "EnemyPurpleLaser");
		Assert.False(beacon.gameObject.activeSelf);
		Assert.True(w.Mission.NavPoint2Active);
		MissionWorld.Seconds(1.1f);
		Assert.True(w.Mission.MissionComplete);
		// After the win, a new friendly target keeps full life under an enemy laser hit.
		MissionWorld.Hit(w.Structure<FriendlyStructureManager>("Tower", Vector3.zero, s => s.IsTarget = true), "EnemyGreenLaser");
		Assert.Equal(1f, GameObject.Find("Tower").GetComponent<FriendlyStructureManager>().Life);
	}
}
