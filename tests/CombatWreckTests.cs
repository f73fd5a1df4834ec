/*
 * Checks what happens when combat objects are hit or destroyed: a downed ship is swapped for a
 * tumbling wreck that later explodes, explosion effects come from and go back to the
 * PathologicalGames pools, blasts push and damage rigidbodies within range, and laser hits leave
 * sparks, effects or sounds at the contact point. Time moves only through Host.Run, counted in
 * frames; the tests' own comments treat 60 frames as one second. Each test builds its scene, sends
 * the collision or trigger messages directly, then checks positions, active flags, particle counts
 * and logged errors.
 */
using System.Linq;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class CombatWreckTests : GameTest
{
	/// <summary>
	/// Reads the live particle count of the shared BlackSmoke emitter, so the wreck test can
	/// compare it before and after the explosion.
	/// </summary>
	static int Smoke() { return GameObject.FindWithTag("BlackSmoke").GetComponent<ParticleEmitter>().particleCount; }

	[Fact]
	public void ADownedFighterTumblesSmokingAndBlowsUpIntoPooledEffectsThatReturnToTheirPools()
	{
		var w = new CombatWorld();
		// Raised from the world's rate of 2 to 250, so that the single BlueLaser hit below is
		// enough to down the fighter, as the next assertion expects.
		scriptTiefighter.DamageRate = 250;
		var flash = CombatWorld.Prefab("Flash");
		var boom = CombatWorld.Prefab("TieBoom");
		var exp = boom.AddComponent<scriptEXPTie>();
		exp.Explosion = new[] { flash.transform };
		exp.ExplosionAudio = new[] { w.Sound.transform };
		// One entry in Times, matching the single flash and sound in the two arrays above.
		exp.Times = new[] { 1f };
		var wreck = CombatWorld.Prefab("TieWreck");
		var ooc = wreck.AddComponent<OutOfControlEnemy>();
		ooc.ExplodedTieF = boom.transform;
		ooc.OutOfControlSound = w.Sound.transform;
		// The fighter is spawned at (0, 100, 200) instead of the default z of -300, and its wreck
		// prefab is set before Launch runs its 40 frames.
		var tie = w.Launch(t => { t.Warbird = false; t.EB2 = true; t.ExplodedTieF = wreck.transform; }, 200);
		// Read before the hit, because the fighter is deactivated at once and its wreck must
		// appear at this exact point.
		Vector3 at = tie.transform.position;
		tie.gameObject.SendMessage("OnParticleCollision", GameObject.FindWithTag("BlueLaser"));
		Assert.False(tie.gameObject.activeSelf);

		// The wreck takes over where the fighter died, at its speed, smoking.
		var tumbling = GameObject.Find("TieWreck(Clone)").GetComponent<OutOfControlEnemy>();
		Assert.Equal(at, tumbling.transform.position);
		Assert.Equal(tie.Speed, tumbling.Speed);
		Vector3 ahead = tumbling.transform.forward;
		Host.Run(60);
		Assert.True(Smoke() >= 15);
		// A second on: its speed along its nose, 5 lower, rolling about the nose.
		Vector3 expected = at + ahead * tumbling.Speed + new Vector3(0, -5, 0);
		Assert.True((tumbling.transform.position - expected).magnitude < 1);
		// Rolling about the nose leaves the forward vector where it was, so the angle stays under
		// one degree.
		Assert.True(Vector3.Angle(ahead, tumbling.transform.forward) < 1);

		// Four seconds on it explodes: the effect and its sound come from the pools, the wreck goes back.
		Host.Run(185);
		Assert.False(tumbling.gameObject.activeSelf);
		var blast = GameObject.Find("TieBoom(Clone)");
		Assert.True(blast.activeSelf);
		Assert.True(GameObject.Find("Flash(Clone)").activeSelf);
		// The smoke count is read just after the blast and again 70 frames later; equal counts
		// mean the wreck makes no new smoke once it is gone.
		int smoke = Smoke();
		Host.Run(70);
		Assert.False(blast.activeSelf);
		// GameObject.Find only returns active objects, so a flash that has gone back inactive to
		// its pool is no longer found.
		Assert.Null(GameObject.Find("Flash(Clone)"));
		Assert.Equal(smoke, Smoke());
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void ABlastPushesAndDamagesWhatIsInItsRadius()
	{
		// Built inactive so that the damage component and its health bar are in place before the
		// object wakes.
		var plane = CombatWorld.Obj("Plane", null, null, false);
		plane.transform.position = new Vector3(3, 0, 0);
		plane.AddComponent<SphereCollider>();
		var body = plane.AddComponent<Rigidbody>();
		body.useGravity = false;
		var smoke = CombatWorld.Obj("Smoke", null, plane.transform).AddComponent<ParticleEmitter>();
		smoke.emit = false;
		var dmg = plane.AddComponent<FighterDamageBETA>();
		dmg.healthGUI = CombatWorld.Obj("Bar").AddComponent<GUITexture>();
		dmg.healthGUI.pixelInset = new Rect(10, 10, 200, 20);
		dmg.detonationDelay = 1;
		dmg.deadReplacement = CombatWorld.Prefab("Wreck");
		plane.SetActive(true);
		// A second collider 30 units out, outside the blast's reach, to show that only the nearby
		// plane is hurt.
		var far = CombatWorld.Obj("Far").AddComponent<SphereCollider>();
		far.transform.position = new Vector3(30, 0, 0);

		var blast = CombatWorld.Prefab("Blast");
		blast.AddComponent<Explosion>();
		// The blast is at the origin and the plane 3 units along x, so the push should carry it
		// further along positive x.
		Object.Instantiate(blast, Vector3.zero, Quaternion.identity);
		Host.Run(2);
		Assert.Equal(60f, dmg.hitPoints);
		Assert.True(body.velocity.x > 0);
		// 130 is the inset's left edge of 10 plus a width of 120, which is 60% of the original
		// 200, in step with the 60 hit points left.
		Assert.Equal(130f, dmg.healthGUI.pixelInset.xMax, 3);

		Object.Instantiate(blast, plane.transform.position, Quaternion.identity);
		// Two more blasts right on the plane bring it to the point where it starts smoking.
		Object.Instantiate(blast, plane.transform.position, Quaternion.identity);
		Host.Run(2);
		Assert.True(smoke.emit);
		Host.Run(60);
		// The assertion uses Unity's destroyed-object check: the plane is gone one second later,
		// as detonationDelay is 1.
		Assert.False(plane);
		Assert.Equal(new[] { "WW1" }, Application.loadHistory);
	}

	[Fact]
	public void TheShipShotDownLeavesAWreckTheCameraFollowsThatBlowsUpOnAnythingButItsOwnShip()
	{
		var w = new CombatWorld();
		var wreck = CombatWorld.Prefab("XwingWreck");
		var ooc = wreck.AddComponent<OutOfControl>();
		ooc.ExplodedPlayer = CombatWorld.Prefab("XwingBoom").transform;
		ooc.OutOfControlSound = w.Sound.transform;
		w.Player.OCStarfighter = wreck.transform;
		Host.Run(2);
		// The shield is set to 5 before the enemy hit, and the hit alone is expected to spawn the
		// wreck.
		SceneManager.shield = 5;
		w.Player.SendMessage("OnParticleCollision", GameObject.FindWithTag("EnemyRedLaser"));
		var tumbling = GameObject.Find("XwingWreck(Clone)").GetComponent<OutOfControl>();
		Assert.Equal(w.Player.playerSpeed, tumbling.Speed);
		// The camera target now follows the wreck, which is why its position matches the wreck 30
		// frames later.
		Assert.Same(tumbling.transform, w.Player.CamTarget.GetComponent<FollowObject>().Xform);
		Host.Run(30);
		Assert.Equal(w.Player.CamTarget.transform.position, tumbling.transform.position);

		// A trigger from the player's own ship collider must leave the wreck active.
		tumbling.SendMessage("OnTriggerEnter", w.Player.GetComponent<SphereCollider>());
		Assert.True(tumbling.gameObject.activeSelf);
		var cam = w.Player.CamScript;
		// Reset to 0 so that a rumble of 0.5 afterwards can only have come from the explosion.
		cam.rumble = 0;
		tumbling.SendMessage("OnTriggerEnter", CombatWorld.Obj("Rock", "Asteroid").AddComponent<SphereCollider>());
		Assert.False(tumbling.gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("XwingBoom(Clone)"));
		Assert.Equal(0.5f, cam.rumble);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void CapitalShipWrecksBlowUpPointByPointAndGoBackToThePool()
	{
		// Only the pools are needed here, so no CombatWorld is built.
		CombatWorld.Pools();
		var ship = CombatWorld.Prefab("Frigate");
		var oc = ship.AddComponent<OCCapShip>();
		oc.ExplodedTieF = CombatWorld.Prefab("Boom").transform;
		oc.DestructPoints = new[] { CombatWorld.Part(ship, "P1").transform, CombatWorld.Part(ship, "P2").transform };
		// The second destruct point lies 50 units along the ship's local z, so its blast is
		// expected at (100, 0, 50).
		oc.DestructPoints[1].localPosition = new Vector3(0, 0, 50);
		var wreck = PoolManager.Pools["Enemy"].Spawn(ship.transform, new Vector3(100, 0, 0), Quaternion.identity).GetComponent<OCCapShip>();
		// A contact with another Enemy-tagged object must not start the explosions, and 60 frames
		// later exploding is still false.
		wreck.SendMessage("OnTriggerEnter", CombatWorld.Obj("Other", "Enemy").AddComponent<SphereCollider>());
		Host.Run(60);
		Assert.False(wreck.exploding);
		// The first blast 0.1 s after contact at the first point, the next a second later, then back to the pool.
		wreck.SendMessage("OnTriggerEnter", CombatWorld.Obj("Rock", "Asteroid").AddComponent<SphereCollider>());
		// Seven frames is just past the 0.1 s delay of six frames, so only the blast at the first
		// point exists so far.
		Host.Run(7);
		Assert.Equal(new[] { new Vector3(100, 0, 0) }, Booms());
		// A second later the blast at the second point has appeared and the wreck has gone back
		// inactive to the Enemy pool.
		Host.Run(60);
		Assert.False(wreck.gameObject.activeSelf);
		Assert.Equal(new[] { new Vector3(100, 0, 0), new Vector3(100, 0, 50) }, Booms());
	}

	static Vector3[] Booms()
	{
		// Collects the positions of every Boom(Clone) transform found, so the test can see where
		// each blast appeared.
		return Object.FindObjectsOfType<Transform>().Where(t => t.name == "Boom(Clone)").Select(t => t.position).ToArray();
	}

	[Fact]
	public void LaserHitsSparkOrExplodeWhereTheyStrikeAndBlastsPushAllButSensors()
	{
		var w = new CombatWorld();
		var sparks = CombatWorld.Obj("Sparks", "DamageFXSparks").AddComponent<ParticleSystem>();
		var laser = CombatWorld.Obj("Laser", null, null, false);
		var ps = laser.AddComponent<ParticleSystem>();
		var hits = laser.AddComponent<ScriptLaserCollision>();
		hits.DamageSound = new[] { w.Sound.transform };
		laser.SetActive(true);
		var target = CombatWorld.Obj("Target");
		var col = target.AddComponent<SphereCollider>();
		target.AddComponent<Rigidbody>().useGravity = false;
		Host.Run(1);
		// The collision event is added by hand, placing the contact at (1, 2, 3) on the target's
		// collider.
		ps.collisionEvents.Add(new ParticleSystem.CollisionEvent { intersection = new Vector3(1, 2, 3), collider = col });
		laser.SendMessage("OnParticleCollision", target);
		Assert.Equal(new Vector3(1, 2, 3), sparks.transform.position);
		Assert.Equal(5, sparks.particleCount);
		// A target tagged Dead must produce no further sparks; the count stays at 5.
		target.tag = "Dead";
		laser.SendMessage("OnParticleCollision", target);
		Assert.Equal(5, sparks.particleCount);
		target.tag = "Untagged";
		// Once an Explosion prefab is set, a hit spawns that effect at the contact point as well.
		hits.Explosion = CombatWorld.Prefab("Hit").transform;
		laser.SendMessage("OnParticleCollision", target);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Hit(Clone)").transform.position);
		// The player's own lasers spark on anything but the player.
		var own = CombatWorld.Obj("OwnLaser", null, null, false);
		// The player's laser gets a copy of the same event, so its contact point is also (1, 2,
		// 3).
		own.AddComponent<ParticleSystem>().collisionEvents.Add(ps.collisionEvents[0]);
		var dirt = own.AddComponent<ScriptLaserCollisionPlayer>();
		dirt.DirtParticles = CombatWorld.Obj("Dirt").AddComponent<ParticleEmitter>();
		dirt.DamageSound = new AudioClip();
		own.SetActive(true);
		own.SendMessage("OnParticleCollision", target);
		target.tag = "Player";
		own.SendMessage("OnParticleCollision", target);
		// Two hits but only one dirt particle, because the second hit lands on a target tagged
		// Player.
		Assert.Equal(1, dirt.DirtParticles.particleCount);
		// The hit sound is played from a TempAudio object placed at the contact point.
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("TempAudio").transform.position);

		// A pooled blast pushes bodies around it a frame after it appears, but not proximity sensors.
		var sensor = CombatWorld.Obj("Sensor", "ProximityActivationSensor");
		sensor.AddComponent<SphereCollider>();
		var sensorBody = sensor.AddComponent<Rigidbody>();
		sensorBody.useGravity = false;
		sensor.transform.position = new Vector3(0, 0, 30);
		// The target sits 10 units from the blast and the sensor 30; only the target is expected
		// to move.
		target.transform.position = new Vector3(0, 0, 10);
		var blast = CombatWorld.Prefab("Blast");
		blast.AddComponent<ScriptEXP>();
		// The blast is spawned through the Explosion pool, and after two frames the push has been
		// applied.
		PoolManager.Pools["Explosion"].Spawn(blast.transform, Vector3.zero, Quaternion.identity);
		Host.Run(2);
		Assert.True(target.GetComponent<Rigidbody>().velocity.z > 0);
		Assert.Equal(Vector3.zero, sensorBody.velocity);
		Assert.Equal("", CombatWorld.Errors());
	}
}
