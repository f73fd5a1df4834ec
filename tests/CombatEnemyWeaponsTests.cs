/*
 * Checks enemy weapons end to end by building small scenes, advancing the host frame by frame and
 * asserting on particle counts, positions, object state and the shared SceneManager shield. A
 * capital ship's six sockets feed one emitter found by tag, a targeting script chooses among
 * tagged objects, four green-bolt scripts fly and are struck by hand-sent trigger messages, a
 * turbolaser turret aims and is shot down, and a mine field hands its mines to a master structure.
 * Engine callbacks such as OnTriggerEnter and OnParticleCollision are sent directly rather than
 * left to physics, and most tests end by checking that no error was logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatEnemyWeaponsTests : GameTest
{
	[Fact]
	public void CapitalShipCannonsFireOnePairAtATimeFromTheSharedEmitterAndItsBoltsCostTheShield()
	{
		var w = new CombatWorld();
		var emitter = CombatWorld.Obj("BigGuns", "LargeEnemyRedLaser").AddComponent<ParticleSystem>();
		// The ship is built inactive so that all six sockets and flares are wired before the
		// component first runs.
		GameObject ship = CombatWorld.Obj("CapShip", null, null, false);
		var guns = ship.AddComponent<RandomLaserFire>();
		guns.TFshoot = 2;
		guns.LaserFXAudio = w.Sound.transform;
		var sockets = new Transform[6];
		var flares = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			sockets[i] = CombatWorld.Part(ship, "Socket" + i).transform;
			sockets[i].localPosition = new Vector3(i * 10, 0, 0);
			flares[i] = CombatWorld.Obj("Flare" + i, null, ship.transform, false);
			// The fields are numbered from 1, so index i fills LaserSocket(i+1) and
			// MuzzleFlare(i+1); reflection lets one loop set all twelve fields.
			typeof(RandomLaserFire).GetField("LaserSocket" + (i + 1)).SetValue(guns, sockets[i]);
			typeof(RandomLaserFire).GetField("MuzzleFlare" + (i + 1)).SetValue(guns, flares[i]);
		}
		ship.SetActive(true);
		// With TFshoot at 2, nothing has fired after 55 frames, and the first volley has started
		// by frame 65.
		Host.Run(55);
		Assert.Equal(0, emitter.particleCount);
		Host.Run(10);

		// The first check fires a pair: the odd socket of the pair picked, then the even one.
		Assert.True(guns.PressingLaser);
		// CSelect counts pairs from 1, so pair 2 fires from sockets[2] and then sockets[3], and
		// the shared emitter is moved to each socket before its bolt.
		int pair = guns.CSelect;
		Assert.Equal(1, emitter.particleCount);
		Assert.Equal(sockets[pair * 2 - 2].position, emitter.transform.position);
		Assert.True(flares[pair * 2 - 2].activeSelf);
		// The second bolt of the pair follows 12 frames after the first.
		Host.Run(12);
		Assert.Equal(2, emitter.particleCount);
		Assert.Equal(sockets[pair * 2 - 1].position, emitter.transform.position);
		// After 14 more frames the volley is over and every flare is dark again.
		Host.Run(14);
		Assert.False(guns.PressingLaser);
		Assert.False(flares.Any(f => f.activeSelf));
		// Six more seconds of random checks must add at least two more bolts, taking the count to
		// 4 or more.
		Host.Run(6 * 60);
		Assert.True(emitter.particleCount >= 4);

		// One hit from the large red emitter takes 9 off the full 200 shield.
		w.Player.SendMessage("OnParticleCollision", emitter.gameObject);
		Assert.Equal(191, SceneManager.shield);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void EnemyTargetingPicksTheNearestOfItsTagsAndSeesNewOnesOnlyAfterARefresh()
	{
		var seeker = Spawn<scriptEnemyTargeting>("Seeker");
		CombatWorld.Obj("Player", "Player").transform.position = new Vector3(0, 0, 100);
		var transport = CombatWorld.Obj("Transport", "ElysianTransport");
		transport.transform.position = new Vector3(0, 0, 50);
		// One frame lets the seeker start before it is scanned by hand.
		Host.Run(1);
		seeker.ScanForTarget();
		// The transport at distance 50 is nearer than the player at 100, so it wins.
		Assert.Same(transport.transform, seeker.target);
		var wingman = CombatWorld.Obj("Wing", "WingManLeft");
		wingman.transform.position = new Vector3(0, 0, 10);
		// The wingman at 10 is nearer still but is not chosen yet, because the tagged objects were
		// gathered before it existed.
		seeker.ScanForTarget();
		Assert.Same(transport.transform, seeker.target);
		seeker.RefreshTargets();
		seeker.ScanForTarget();
		Assert.Same(wingman.transform, seeker.target);
		// With time stopped, a scan leaves the cleared target null; the scale is put back so later
		// tests run normally.
		Time.timeScale = 0;
		seeker.target = null;
		seeker.ScanForTarget();
		Assert.Null(seeker.target);
		Time.timeScale = 1;
	}

	[Fact]
	public void GreenBoltsFlyAtTheirSpeedAndStopOnTheLivingPlayerOrTheSurface()
	{
		Host.Reset("AlphaSquadronLevel2");
		var fx = CombatWorld.Prefab("Sparks");
		var player = CombatWorld.Obj("Ship", "Player").AddComponent<SphereCollider>();
		var surface = CombatWorld.Obj("Surface", "DStarSurface").AddComponent<SphereCollider>();
		var xwing = CombatWorld.Obj("Xwing", "Xwing").AddComponent<SphereCollider>();
		var main = Spawn<scriptMainGreenLaser>("Main", b => { b.damageFX = fx.transform; b.damageFXPos = b.transform; b.damageFXSound = new AudioClip(); });
		var flat = Spawn<scriptGreenlaserFlat2>("Flat");
		var plain = Spawn<scriptMainGreenLaser222>("Plain");
		var turbo = Spawn<scriptGreenTurboLaser>("Turbo");
		// After 60 frames each bolt has moved along z at its own rate: 90, 100, 80 and 160 units.
		Host.Run(60);
		Assert.Equal(90f, main.transform.position.z, 2);
		Assert.Equal(100f, flat.transform.position.z, 2);
		Assert.Equal(80f, plain.transform.position.z, 2);
		Assert.Equal(160f, turbo.transform.position.z, 2);

		// A dead player lets them through; a live one stops them, the main bolt with its hit effect.
		scriptXwingOpen.playerAlive = false;
		foreach (Component b in new Component[] { main, flat, plain }) b.SendMessage("OnTriggerEnter", player);
		// The turbo bolt is sent an X-wing collider rather than the player.
		turbo.SendMessage("OnTriggerEnter", xwing);
		Host.Run(1);
		// Unity's bool conversion on an Object is false once it is destroyed, so this checks that
		// all four bolts survived.
		Assert.True(main && flat && plain && turbo);
		scriptXwingOpen.playerAlive = true;
		main.SendMessage("OnTriggerEnter", player);
		flat.SendMessage("OnTriggerEnter", surface);
		plain.SendMessage("OnTriggerEnter", xwing);
		turbo.SendMessage("OnTriggerEnter", xwing);
		Host.Run(1);
		// Now every bolt is gone, and the main bolt has left its Sparks clone.
		Assert.False(main || flat || plain || turbo);
		Assert.NotNull(GameObject.Find("Sparks(Clone)"));

		// Unhit bolts expire.
		var late = Spawn<scriptMainGreenLaser222>("Late");
		// A bolt that hits nothing is gone 242 frames, just over four seconds, after it appears.
		Host.Run(4 * 60 + 2);
		Assert.False(late);
	}

	[Fact]
	public void TurboLaserTurretAimsLevelFiresAtRandomAndFallsToTwoLaserHits()
	{
		var bolt = CombatWorld.Prefab("TurboBolt");
		var expl = CombatWorld.Prefab("TurretBoom");
		var wreck = CombatWorld.Prefab("TurretWreck");
		var turret = Spawn<scriptDSTurboLaser>("Turbo", t =>
		{
			t.TurboLasers = bolt.transform;
			// The gun and explosion sockets are the turret's own transform, and the Body part
			// gives it a MeshRenderer whose state shows the damage.
			t.TurboLaserSocket = t.TurboLaserExpSocket = t.transform;
			t.explosion = expl.transform; t.damageFX = expl.transform; t.destroyedTurret = wreck.transform;
			CombatWorld.Part(t.gameObject, "Body").AddComponent<MeshRenderer>();
		});
		var target = CombatWorld.Obj("Target").transform;
		target.position = new Vector3(100, 60, 100);
		turret.target = target;
		// Ten seconds lets it turn and fire at random at least once.
		Host.Run(600);
		Assert.True(GameObject.FindObjectsOfType<Transform>().Count(t => t.name == "TurboBolt(Clone)") > 0);
		Vector3 e = turret.transform.eulerAngles;
		// The target is 100 along x and 100 along z, so the yaw is atan2(100, 100) = 45 degrees;
		// its 60-unit height must not tilt the turret, so pitch and roll stay within a degree of
		// zero.
		Assert.Equal(45f, e.y, 0);
		Assert.True(Mathf.Abs(Mathf.DeltaAngle(0, e.x)) < 1 && Mathf.Abs(Mathf.DeltaAngle(0, e.z)) < 1);

		var red = CombatWorld.Obj("Red", "RedLasers").AddComponent<SphereCollider>();
		turret.SendMessage("OnTriggerEnter", red);
		Host.Run(1);
		// The first red hit leaves the turret standing.
		Assert.True(turret);
		turret.SendMessage("OnTriggerEnter", red);
		// The second hides its body at once; the turret object is gone only after the next frame,
		// leaving a wreck clone.
		Assert.False(turret.GetComponentInChildren<MeshRenderer>().enabled);
		Host.Run(1);
		Assert.False(turret);
		Assert.NotNull(GameObject.Find("TurretWreck(Clone)"));
	}

	[Fact]
	public void MineFieldsScatterSlaveMinesInTheirBandAndListThemAsTheMissionsFifthStructures()
	{
		var w = new CombatWorld();
		var mine = CombatWorld.Prefab("Mine", "Mine");
		// The mine prefab carries its own EnemyStructureManager so each spawned mine can be made a
		// slave of the master.
		mine.AddComponent<EnemyStructureManager>();
		var master = CombatWorld.Add<EnemyStructureManager>(CombatWorld.Obj("MineMaster"));
		var field = CombatWorld.Add<RandomMines>(CombatWorld.Obj("Field"), f =>
		{
			f.go = new[] { mine };
			f.MineAmount = 4;
			f.diameter = 100;
			f.EnemyStructureCMD = master;
		});
		field.transform.position = new Vector3(500, 0, 500);
		Host.Run(2);
		// Two frames are enough for all four mines to be placed, parented to the field and given
		// to the master as its slave list.
		Assert.Equal(4, field.MineOBJs.Count);
		Assert.Equal(field.MineOBJs, master.SlaveStructures);
		// The mission manager from CombatWorld lists the same four mines as its fifth structure
		// group.
		Assert.Equal(4, w.Mission.EnemyStructures5.Length);
		foreach (Transform m in field.MineOBJs)
		{
			var s = m.GetComponent<EnemyStructureManager>();
			Assert.True(s.IsSlaveStructure);
			Assert.Same(master, s.MasterStructureCMD);
			Assert.Same(field.transform, m.parent);
			// Each mine lies between heights 125 and 300 and within 100 units horizontally of the
			// field's centre at (500, 0, 500).
			Assert.InRange(m.position.y, 125f, 300f);
			Assert.InRange(new Vector2(m.position.x - 500, m.position.z - 500).magnitude, 0f, 100f);
		}
		Assert.Equal("", CombatWorld.Errors());
	}
}
