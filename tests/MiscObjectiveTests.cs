// Transports and objectives, and the alert banners.
using System;
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Scenes here are built around a SceneManager from MiscKit.Manager; hits arrive through
/// MiscKit.Hit or Host.SendMessageTo, and checks read the static SceneManager counters, the score
/// and the active flags of message objects.
/// </summary>
public class MiscObjectiveTests : GameTest
{
	static AudioClip Clip(float length = 1f) { return new AudioClip { name = "clip", length = length }; }

	/// <summary>
	/// A clip counts as played when an object named "One shot audio", as
	/// AudioSource.PlayClipAtPoint creates, holds it.
	/// </summary>
	static bool Played(AudioClip clip)
	{
		return Host.GameObjects.Any(g => g.name == "One shot audio" && g.GetComponent<AudioSource>().clip == clip);
	}

	/// <summary>A pooled sound prefab (an AudioSource with a clip), as PlayClipAt spawns from the "Audio" pool.</summary>
	static Transform Sound()
	{
		// A five-second clip, so the pooled sound outlives the checks that count it.
		GameObject p = MiscKit.Prefab("Boom", typeof(AudioSource));
		p.GetComponent<AudioSource>().clip = Clip(5f);
		return p.transform;
	}

	[Fact]
	public void GeneratorsThenCommArrayFallToLasersScoreAndMoveTheLevel4Objectives()
	{
		// Manager sets 3 generators and 1 comm array, so the fall order below starts from those
		// counts.
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel4");
		sm.DestroyCommArrayMsg = MiscKit.Hidden<scriptDestroyCommArrayAlert>("DestroyCommArrayMsg").gameObject;
		sm.DestroyFightersMsg = MiscKit.Hidden<scriptDestroyEnemyFightersAlert>("DestroyFightersMsg").gameObject;
		Transform wreck = MiscKit.Prefab("GenWreck").transform;
		// The three generators share one wreck prefab; EXPSocket on the object itself places each
		// wreck at its generator.
		var gens = Enumerable.Range(0, 3).Select(i => Spawn<scriptPowerGenerator>("Gen" + i, g =>
		{
			g.managerobject = sm.gameObject; g.destroyedPowerGen = wreck; g.EXPSocket = g.transform;
		})).ToList();
		var array = Spawn<scriptCommArray>("CommArray", a =>
		{
			a.managerobject = sm.gameObject; a.destroyedCommArray = MiscKit.Prefab("ArrayWreck").transform; a.EXPSocket = a.transform;
		});

		// 24 hits fell a generator; the third gets 23 and survives.
		MiscKit.Hit(gens[0], "RedLasers", 24);
		MiscKit.Hit(gens[1], "RedLasers", 24);
		MiscKit.Hit(gens[2], "RedLasers", 23);
		Assert.Equal(1, SceneManager.PowerGens);
		Assert.True(gens[2].gameObject.activeSelf);
		Assert.False(sm.DestroyCommArrayMsg.activeSelf);
		// Its 24th hit switches it off, parks it at x 10000, spawns the third wreck and shows the
		// comm array alert.
		MiscKit.Hit(gens[2], "RedLasers");
		Assert.False(gens[2].gameObject.activeSelf);
		Assert.Equal(10000f, gens[2].transform.position.x);
		Assert.Equal(3, MiscKit.Count("GenWreck(Clone)"));
		Assert.True(sm.DestroyCommArrayMsg.activeSelf);

		// The comm array takes 36 hits; its fall brings CommArrays to 0 and shows the fighters
		// alert.
		MiscKit.Hit(array, "RedLasers", 36);
		Assert.False(array.gameObject.activeSelf);
		Assert.Equal(1, MiscKit.Count("ArrayWreck(Clone)"));
		Assert.Equal(0, SceneManager.CommArrays);
		Assert.True(sm.DestroyFightersMsg.activeSelf);
		// A red hit is worth 30, a generator 1000 and the array 10000: 3 * (720 + 1000) + 1080 +
		// 10000 = 16240.
		Assert.Equal(3 * (24 * 30 + 1000) + 36 * 30 + 10000, SceneManager.score);
		MiscKit.NoErrors();
	}

	[Fact]
	public void TowerMinesAndPrisonDoorCountTheirHitsAndReportTheKill()
	{
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel5");
		sm.MinesDestroyedMsg = MiscKit.Obj("MinesDestroyedMsg");
		sm.MinesDestroyedMsg.SetActive(false);
		GameObject ruin = MiscKit.Prefab("TowerWreck", typeof(scriptDestroyedTower));
		ruin.GetComponent<scriptDestroyedTower>().explosion = MiscKit.Prefab("TowerBoom").transform;
		ruin.GetComponent<scriptDestroyedTower>().explosionSocket1 = ruin.transform;
		// The tower's wreck prefab carries its own explosion script, whose boom clone is counted
		// below.
		var tower = Spawn<scriptDeflectionTower>("Tower", t => { t.managerobject = sm.gameObject; t.destroyedTower = ruin.transform; });
		// Green hits neither score nor are needed: 40 red hits fell the tower.
		MiscKit.Hit(tower, "GreenLaser", 5);
		MiscKit.Hit(tower, "RedLasers", 40);
		Host.Run(1);
		Assert.False(tower);
		Assert.Equal(7, SceneManager.DTowers);
		// 40 * 30 + 10000 = 11200, and DTowers drops from 8 to 7.
		Assert.Equal(40 * 30 + 10000, SceneManager.score);
		Assert.Equal(1, MiscKit.Count("TowerWreck(Clone)"));
		Assert.Equal(1, MiscKit.Count("TowerBoom(Clone)"));

		// A mine takes four shots; flying into its blast zone sets it off at once, and only once.
		SceneManager.score = 0;
		Transform boom = MiscKit.Prefab("MineBoom").transform;
		var mine = Spawn<scriptMine>("Mine", m => { m.managerobject = sm.gameObject; m.MineExplosion = boom; });
		MiscKit.Hit(mine, "RedLasers", 4);
		Assert.False(mine.gameObject.activeSelf);
		// Four hits and the kill: 4 * 30 + 100 = 220.
		Assert.Equal(4 * 30 + 100, SceneManager.score);
		var mine2 = MiscKit.Obj("Mine2");
		var zone = Spawn<scriptMineBlastZone>("BlastZone", z => { z.managerobject = sm.gameObject; z.MineExplosion = boom; z.Mine = mine2; });
		// Two Xwing contacts set the zone off once: Mines goes from 1 to 2 and there are two booms
		// in all.
		MiscKit.Hit(zone, "Xwing", 2);
		Assert.False(mine2.activeSelf);
		Assert.Equal(2, SceneManager.Mines);
		Assert.Equal(2, MiscKit.Count("MineBoom(Clone)"));

		// The prison door counts hits even while paused, and shows the next objective when it falls.
		var next = MiscKit.Obj("NextObjective");
		next.SetActive(false);
		var door = Spawn<scriptPrisonDoor>("Door", d =>
		{
			d.managerobject = sm.gameObject; d.destroyedDoor = MiscKit.Prefab("DoorWreck").transform; d.EXPSocket = d.transform; d.NextObjectiveMsg = next;
		});
		// Though paused, the door still counts all 10 hits.
		Time.timeScale = 0;
		MiscKit.Hit(door, "RedLasers", 10);
		Assert.False(door.gameObject.activeSelf);
		Assert.True(next.activeSelf);
		// A paused generator ignores hits.
		var gen = Spawn<scriptPowerGenerator>("Gen", g => g.managerobject = sm.gameObject);
		// A paused generator ignores 30 hits, and PowerGens stays at 3.
		MiscKit.Hit(gen, "RedLasers", 30);
		Assert.Equal(3, SceneManager.PowerGens);
		MiscKit.NoErrors();
	}

	[Fact]
	public void TransportDocksAtTheLandingZoneWaitsThenCruisesOnAndClearsDocking()
	{
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel3");
		sm.ActiveEnemies = 1;
		Spawn<MissionManager>("MissionManager", m => m.enabled = false);
		// waitTime 3 is the wait at the dock.
		var ship = Spawn<scriptRebelTransport>("Transport", t => t.waitTime = 3);
		Host.Run(60);
		// One second in, the ship is near z 4, i.e. 4 units a second before docking.
		Assert.InRange(ship.transform.position.z, 3.9f, 4.1f);
		// Two contacts in a row still give a single stop.
		MiscKit.Hit(ship, "LandingZone", 2);
		Host.Run(1);
		Assert.Equal(0f, ship.Speed);
		Assert.True(ship.Stopped);
		Assert.True(sm.Docking);
		float z = ship.transform.position.z;
		Host.Run(60);
		// Stopped and docking, it holds its position for a second.
		Assert.Equal(z, ship.transform.position.z);
		// Three seconds after docking it moves again, slower than CruisingSpeed, with Docking
		// still set.
		Host.Run(60 * 2);
		Assert.True(ship.Speed > 0f && ship.Speed < ship.CruisingSpeed);
		Assert.True(sm.Docking);
		// By ten seconds it cruises and Docking is cleared.
		Host.Run(60 * 7);
		Assert.Equal(ship.CruisingSpeed, ship.Speed);
		Assert.False(ship.Stopped);
		Assert.False(sm.Docking);
		// The next landing zone gets the same wait.
		MiscKit.Hit(ship, "LandingZone", 2);
		Host.Run(60 * 10);
		Assert.Equal(ship.CruisingSpeed, ship.Speed);
		Assert.False(sm.Docking);
		MiscKit.NoErrors();
	}

	[Fact]
	public void TransportArrivesFromHyperspaceBrakesAndTakesItsTag()
	{
		MiscKit.Manager("AlphaSquadronLevel3");
		Spawn<MissionManager>("MissionManager", m => m.enabled = false);
		// The hyperspace sound is spawned from this pool.
		PoolManager.Pools.Create("Audio");
		var ship = Spawn<scriptRebelTransport>("Transport", t =>
		{
			// It starts at z 500 in hyperspace, with its tag held back in Tag.
			t.transform.position = new Vector3(0, 0, 500); t.InHyperSpace = true; t.Tag = "RebelTransport"; t.HyperSpaceFX = Sound();
		});
		Host.Run(1);
		// The first frame throws it past z -9000, untagged; 150 frames later it is out at
		// CruisingSpeed near z -9050, tagged, with one sound clone.
		Assert.True(ship.transform.position.z < -9000f);
		Assert.Equal("Untagged", ship.tag);
		Host.Run(150);
		Assert.False(ship.InHyperSpace);
		Assert.Equal(ship.CruisingSpeed, ship.Speed);
		Assert.Equal("RebelTransport", ship.tag);
		Assert.Equal(1, MiscKit.Count("Boom(Clone)"));
		Assert.InRange(ship.transform.position.z, -9150f, -8950f);
		MiscKit.NoErrors();
	}

	[Fact]
	public void ShuttleLandsWaitsTakesOffAndWinsLevel4WhenItLeavesOnce()
	{
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel4");
		GameObject msg = MiscKit.Obj("Protect"), done = MiscKit.Obj("Done"), won = MiscKit.Obj("Won"), a1 = MiscKit.Obj("A1"), a2 = MiscKit.Obj("A2");
		foreach (GameObject g in new[] { msg, done, won, a1, a2 }) g.SetActive(false);
		var shuttle = Spawn<scriptCShuttle>("Shuttle", s =>
		{
			s.managerObject = sm.gameObject; s.ProtectShuttleMsg = msg; s.OperationCompleteMsg = done; s.MissionSuccessMsg = won;
			// It stops at y 5, starts again at y 6 and waits 3 seconds; pitch 90 makes it fly down
			// from y 10.
			s.Attacker1 = a1; s.Attacker2 = a2; s.waitTime = 3; s.StopPositionY = 5; s.StartPositionY = 6;
			s.transform.position = new Vector3(0, 10, 0);
			s.transform.rotation = Quaternion.Euler(90, 0, 0);	// flying down
		});
		// The landing zone contact shows the protect message and both attackers at once.
		MiscKit.Hit(shuttle, "LandingZone");
		Assert.True(msg.activeSelf && a1.activeSelf && a2.activeSelf);
		// Two seconds later it has landed at speed 0, at or below y 5.
		Host.Run(60 * 2);
		Assert.True(shuttle.Landed);
		Assert.Equal(0f, shuttle.TFSpeed);
		Assert.True(shuttle.transform.position.y <= 5f);
		// Pitched up, 12 seconds later it has left the ground at 14.5.
		shuttle.transform.rotation = Quaternion.Euler(-90, 0, 0);	// nose up for take-off
		Host.Run(60 * 12);
		Assert.False(shuttle.Landed);
		Assert.Equal(14.5f, shuttle.TFSpeed);

		int before = SceneManager.score;
		// Two boundary exits pay 50000 only once and store the new score as HIGHSCORE.
		Host.SendMessageTo(shuttle.gameObject, "OnTriggerExit", MiscKit.Shot("Boundary"));
		Host.SendMessageTo(shuttle.gameObject, "OnTriggerExit", MiscKit.Shot("Boundary"));
		Assert.True(won.activeSelf);
		Assert.Equal(before + 50000, SceneManager.score);
		Assert.Equal(before + 50000, PlayerPrefs.GetInt("HIGHSCORE"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void ShuttleShotDownRespawnsWeakerOrIsLostForGood()
	{
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel5");
		sm.Level5MissionFailedMsg = MiscKit.Obj("Failed");
		sm.Level5MissionFailedMsg.SetActive(false);
		Transform spawnPoint = MiscKit.Obj("Respawn", "Untagged", new Vector3(7, 8, 9)).transform;
		Transform wreck = MiscKit.Prefab("ShuttleWreck").transform;
		var shuttle = Spawn<scriptCShuttle>("Shuttle", s => { s.managerObject = sm.gameObject; s.Respawn = spawnPoint; s.ExplodedShuttle = wreck; });
		// 29 green hits leave Life at 10.
		MiscKit.Hit(shuttle, "GreenLaser", 29);
		Assert.Equal(10, shuttle.Life);
		// The 30th hit moves it to the respawn point, sets Life to 30 and shows the fail message
		// without exploding.
		MiscKit.Hit(shuttle, "GreenLaser");
		Assert.Equal(new Vector3(7, 8, 9), shuttle.transform.position);
		Assert.Equal(30, shuttle.Life);
		Assert.False(shuttle.exploding);
		Assert.True(sm.Level5MissionFailedMsg.activeSelf);

		// Without a respawn point a crash into the surface ends it.
		sm.Level5MissionFailedMsg.SetActive(false);
		shuttle.Respawn = null;
		// With no respawn point, hitting the surface switches it off; the second wreck adds to the
		// one from the first loss.
		MiscKit.Hit(shuttle, "DStarSurface");
		Assert.False(shuttle.gameObject.activeSelf);
		Assert.True(sm.Level5MissionFailedMsg.activeSelf);
		Assert.Equal(2, MiscKit.Count("ShuttleWreck(Clone)"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void TurretBlowsUpAfterEightLaserParticlesThroughThePools()
	{
		MiscKit.Manager("AlphaSquadronLevel1");
		// Both pools must exist before the turret explodes.
		SpawnPool explosions = PoolManager.Pools.Create("Explosion");
		PoolManager.Pools.Create("Audio");
		var turret = Spawn<scriptDSTurret>("Turret", t =>
		{
			t.destroyedTurret = MiscKit.Prefab("TurretWreck").transform; t.TurboLaserExpSocket = t.transform;
			t.Explosion = new[] { MiscKit.Prefab("Fire").transform }; t.Times = new[] { 2f }; t.ExplosionAudio = new[] { Sound() };
		});
		GameObject laser = MiscKit.Obj("Laser", "BlueLaser"), other = MiscKit.Obj("Rock", "Asteroid");
		// An Asteroid-tagged particle does not count as a hit.
		Host.SendMessageTo(turret.gameObject, "OnParticleCollision", other);
		// Blue and yellow lasers both count: seven hits, then the eighth.
		for (int i = 0; i < 7; i++) Host.SendMessageTo(turret.gameObject, "OnParticleCollision", laser);
		Assert.False(turret.exploding);
		laser.tag = "YellowLaser";
		Host.SendMessageTo(turret.gameObject, "OnParticleCollision", laser);
		Assert.True(turret.exploding);
		// A second particle in the same frame blows it up no second time.
		Host.SendMessageTo(turret.gameObject, "OnParticleCollision", laser);
		// Score 100 and turrets 1 confirm there was only one kill.
		Assert.Equal(100, SceneManager.score);
		Assert.Equal(1, SceneManager.turrets);
		Assert.Equal(1, MiscKit.Count("Fire(Clone)"));
		// It is parked at x 50000; just over 2 seconds later it is switched off and the fire clone
		// is gone.
		Assert.Equal(50000f, turret.transform.position.x);
		Host.Run(60 * 2 + 5);
		Assert.False(turret.gameObject.activeSelf);
		Assert.Equal(0, MiscKit.Count("Fire(Clone)"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void TrenchTurretRollsBackScoresOnKillAndOnRamming()
	{
		MiscKit.Manager("Level4");
		// playerAlive decides whether a ram scores.
		scriptXwingTrench.playerAlive = true;
		GameObject wreck = MiscKit.Prefab("TurretWreck", typeof(scriptDestroyedTurret));
		wreck.GetComponent<scriptDestroyedTurret>().Explosion = MiscKit.Prefab("TurretBoom").transform;
		var turret = Spawn<scriptDSTurretTrench>("TrenchTurret", t =>
		{
			t.TurboLaserExpSocket = t.transform; t.damageFX = MiscKit.Prefab("Sparks").transform; t.destroyedTurret = wreck.transform;
			t.transform.position = new Vector3(0, 0, 10);
		});
		// Half a second moves it from z 10 to z 0, i.e. 20 units a second.
		Host.Run(30);
		Assert.InRange(turret.transform.position.z, -0.1f, 0.1f);
		// Two red hits make a kill; the first scores nothing.
		MiscKit.Hit(turret, "RedLasers");
		Assert.Equal(0, SceneManager.score);
		MiscKit.Hit(turret, "RedLasers");
		Assert.Equal(100, SceneManager.score);
		// A kill puts it back at z -36.
		Assert.Equal(-36f, turret.transform.position.z);
		turret.reset = 10f;	// a sure roll: it goes back to the far end
		Host.Run(1);
		Assert.InRange(turret.transform.position.z, 95f, 96f);
		// A ram counts like a kill by shot: score 200 and turrets 2.
		MiscKit.Hit(turret, "Xwing");
		Assert.Equal(200, SceneManager.score);
		Assert.Equal(2, SceneManager.turrets);
		Assert.Equal(2, MiscKit.Count("TurretWreck(Clone)"));
		// With the player dead, a ram scores nothing.
		scriptXwingTrench.playerAlive = false;
		MiscKit.Hit(turret, "Xwing");
		Assert.Equal(200, SceneManager.score);
		scriptXwingTrench.playerAlive = true;
		Host.Run(1);
		// One frame later each wreck has spawned its boom, and within 5 seconds the wrecks are
		// gone.
		Assert.Equal(2, MiscKit.Count("TurretBoom(Clone)"));
		Host.Run(60 * 5);
		Assert.Equal(0, MiscKit.Count("TurretWreck(Clone)"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void ExhaustPortArmsTorpedoesAndATorpedoInThePortWinsTheGame()
	{
		SceneManager sm = MiscKit.Manager("Level5");
		// A score of 700 must end up as HIGHSCORE.
		SceneManager.score = 700;
		// The object is inactive while the trench script is added and disabled, so the script only
		// holds ProtonTorp.
		var xwing = MiscKit.Obj("Prefab Starfighter1", "Xwing");
		xwing.SetActive(false);
		var trench = xwing.AddComponent<scriptXwingTrench>();
		trench.enabled = false;
		xwing.SetActive(true);
		var music = MiscKit.Obj("Music", "M5Music");
		music.AddComponent<scriptM5Music>();
		var port = Spawn<scriptExhaustPort>("Port", p =>
		{
			p.PortDist = MiscKit.Prefab("PortDist", typeof(scriptPortDistance)).transform; p.PortDistSocket = p.transform;
			p.ProtonTorpAlert = MiscKit.Prefab("TorpAlert").transform; p.ObiWanMusic = MiscKit.Prefab("ObiWan").transform;
		});
		// Just over a second in, torpedoes are armed and the distance readout has spawned; a
		// second later the M5Music object is gone and the alert and music clones have spawned.
		Host.Run(65);
		Assert.True(trench.ProtonTorp);
		Assert.Equal(1, MiscKit.Count("PortDist(Clone)"));
		Assert.True(music);
		Host.Run(60);
		Assert.False(music);
		Assert.Equal(1, MiscKit.Count("TorpAlert(Clone)"));
		Assert.Equal(1, MiscKit.Count("ObiWan(Clone)"));

		// The distance readout follows the moving port.
		var target = MiscKit.Obj("ExhaustPortBlow", "ExhaustPort", new Vector3(0, 0, 30));
		// The port closes 10 units in half a second, and the readout label shows about 20.
		target.AddComponent<scriptExhaustPortMove>();
		Host.Run(30);
		Assert.InRange(target.transform.position.z, 19.5f, 20.5f);
		Assert.Contains(GUI.Drawn, r => r.Kind == "Label" && float.Parse(r.Text) > 19f && float.Parse(r.Text) < 21f);

		var torpedo = Spawn<scriptProtonTorpedo>("Torpedo", t => t.managerObject = sm.gameObject);
		// After 6 frames the torpedo is near z 5, i.e. 50 units a second.
		Host.Run(6);
		Assert.InRange(torpedo.transform.position.z, 4.5f, 5.5f);
		// The ExhaustPort tag loads nothing; ExhaustPortBlow loads Level5Ending one frame later.
		MiscKit.Hit(torpedo, "ExhaustPort");
		Assert.Empty(Application.loadHistory);
		MiscKit.Hit(torpedo, "ExhaustPortBlow");
		Host.Run(1);
		Assert.Equal(new[] { "Level5Ending" }, Application.loadHistory);
		Assert.Equal(700, PlayerPrefs.GetInt("HIGHSCORE"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void PowerBeamLoopsDownItsBandAndDropsOnABeam()
	{
		// It starts at y 59, inside the 40–60 band it loops through.
		var beam = Spawn<scriptPowerBeam>("Beam", b => b.transform.position = new Vector3(3, 59, 4));
		Host.Run(6);
		Assert.InRange(beam.transform.position.y, 40f, 60f);
		float y = beam.transform.position.y;
		MiscKit.Hit(beam, "Beam");
		// A Beam contact sets x and z to 0 and drops y by 20.
		Assert.Equal(new Vector3(0, y - 20, 0), beam.transform.position);
		MiscKit.NoErrors();
	}

	// ---- alert banners ----

	[Fact]
	public void CommArrayDownOnLevel4ShowsTheBlinkingPowerGeneratorAlertForFourSeconds()
	{
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel4");
		var alert = MiscKit.Hidden<scriptDestroyPowerGensAlert>("DestroyPowerGensMsg");
		alert.ObjAchieved = Clip();
		sm.DestroyPowerGensMsg = alert.gameObject;
		// On level 4, CommArrayKilled switches the power generator alert on.
		sm.CommArrayKilled();
		Assert.True(alert.gameObject.activeSelf);
		// Two frames in, the text is drawn and the sound has played.
		Host.Run(2);
		Assert.True(MiscKit.Drawn("Destroy Power Generators"));
		Assert.True(Played(alert.ObjAchieved));
		Host.Run(30);	// second half of the second: blinked off
		Assert.False(MiscKit.Drawn("Destroy Power Generators"));
		Host.Run(30);
		Assert.True(MiscKit.Drawn("Destroy Power Generators"));
		// The alert switches itself off at about four seconds, and the text then stays undrawn.
		Host.Run(60 * 3 + 5);
		Assert.False(alert.gameObject.activeSelf);
		Host.Run(20);
		Assert.False(MiscKit.Drawn("Destroy Power Generators"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void EveryAlertShowsItsTextPlaysItsSoundAndEndsOnTime()
	{
		// Each row gives an alert type, its text, the time its clip plays and the time it switches
		// off, in seconds.
		var cases = new (Type type, string text, float soundAt, float endsAt)[]
		{
			(typeof(scriptCommArrayDestroyedAlert), "Comm Array Destroyed!", 0, 4),
			(typeof(scriptDestroyCommArrayAlert), "Destroy Comm Array", 0, 4),
			(typeof(scriptDestroyEnemyFightersAlert), "Destroy Enemy Fighters", 0, 4),
			(typeof(scriptDestroyImperialTransportAlert), "Destroy The Imperial Transport!", 4, 8),
			(typeof(scriptDestroyPowerGensAlert), "Destroy Power Generators", 0, 4),
			(typeof(scriptMission1Alert), "Destroy The Deflection Towers!", 1, 6),
			(typeof(scriptProtectRebelShuttleAlert), "Protect The Shuttle!", 0, 4),
			(typeof(scriptProtectRebelTransportsAlert), "Protect The Transports!", 4, 8),
			(typeof(scriptPwrGensDestroyedAlert), "Power Generators Destroyed!", 0, 4),
			(typeof(scriptRebelShuttleIncomingAlert), "Rebel Shuttle Incoming", 0, 4),
			(typeof(scriptWingmanLostAlert), "Your Wingman Has Been Killed!", 0, 4),
		};
		foreach (var c in cases)
		{
			// Each case starts from a fresh host.
			Host.Reset();
			var go = MiscKit.Obj("Alert");
			go.SetActive(false);
			Component alert = go.AddComponent(c.type);
			AudioClip clip = Clip(10f);
			// The mission 1 alert keeps its clip in r2Start and the others in ObjAchieved; the
			// clip is set before activation.
			c.type.GetField(alert is scriptMission1Alert ? "r2Start" : "ObjAchieved").SetValue(alert, clip);
			go.SetActive(true);
			Host.Run(1);
			Assert.True(MiscKit.Drawn(c.text), c.text);
			// For soundAt 0, the check below is skipped by its soundAt > 0 guard, and RunTo
			// returns at once.
			RunTo(c.soundAt - 0.1f);
			Assert.False(c.soundAt > 0 && Played(clip), c.text);
			RunTo(c.soundAt + 0.1f);
			Assert.True(Played(clip), c.text);
			RunTo(c.endsAt - 0.1f);
			// The object may be destroyed, so the Unity null check comes before activeSelf.
			Assert.True(go && go.activeSelf, c.text);
			RunTo(c.endsAt + 0.1f);
			Assert.False(go && go.activeSelf, c.text);
		}
		MiscKit.NoErrors();
	}

	/// <summary>
	/// Steps one frame at a time until Time.time reaches the mark, so it overshoots by at most one
	/// frame.
	/// </summary>
	static void RunTo(float seconds)
	{
		while (Time.time < seconds) Host.Run(1);
	}
}
