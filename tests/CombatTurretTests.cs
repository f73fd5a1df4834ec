/*
 * Tests the proximity-triggered laser turret: a sensor trigger wakes and sleeps the head that aims
 * and the guns that fire, and can call in a squadron or structure sequence when it is first
 * tripped. Turret builds the whole turret inactive, wires the sensor to the aiming, firing and
 * damage scripts, applies an optional setup and only then activates it. Bolts counts the particles
 * on the emitter tagged EnemyGreenLaser, which is how the tests see shots being fired.
 */
using UnityEngine;
using Xunit;

public class CombatTurretTests : GameTest
{
	/// <summary>A turret: its damage script, the proximity sensor, the turning head and the guns on it.</summary>
	static TurretProximityActivationScript Turret(Vector3 at, System.Action<TurretProximityActivationScript> setup = null)
	{
		// The root stays inactive until setup has run, so every reference is in place when its
		// scripts start.
		GameObject root = CombatWorld.Obj("DSTurret", "EnemyStructure", null, false);
		root.transform.position = at;
		var damage = root.AddComponent<scriptDSTurret>();
		GameObject head = CombatWorld.Part(root, "Head"), guns = CombatWorld.Part(head, "Guns");
		var aim = head.AddComponent<scriptLaserTurret1>();
		var fire = guns.AddComponent<scriptLaserTurretGuns1>();
		fire.LaserSockets = new[] { CombatWorld.Part(guns, "S1").transform, CombatWorld.Part(guns, "S2").transform };
		fire.MuzzleFlares = new[] { CombatWorld.Part(guns, "F1"), CombatWorld.Part(guns, "F2") };
		fire.TFshoot = 5;
		GameObject sensor = CombatWorld.Obj("Sensor", "ProximityActivationSensor", root.transform);
		var col = sensor.AddComponent<SphereCollider>();
		col.isTrigger = true;
		// A 60-unit trigger sphere sets how near something must come to wake the turret.
		col.radius = 60;
		var p = sensor.AddComponent<TurretProximityActivationScript>();
		p.TargetingControl = aim;
		p.FireControl = fire;
		p.DamageControl = damage;
		if (setup != null) setup(p);
		root.SetActive(true);
		return p;
	}

	static int Bolts() { return GameObject.FindWithTag("EnemyGreenLaser").GetComponent<ParticleSystem>().particleCount; }

	[Fact]
	public void TurretWakesWhenThePlayerComesNearTurnsAndFiresAndSleepsWhenHeLeaves()
	{
		var w = new CombatWorld();
		w.Squadron1(2);
		// The turret sits 120 ahead of the player, outside the sensor, and is set to call squadron
		// 1 when tripped.
		var t = Turret(w.Player.transform.position + new Vector3(0, 0, 120), p => { p.ActivateSquadron = true; p.WhichSquadron = 1; });
		// A second later it is still asleep: no aiming, no scheduled ShouldIFire and no bolts.
		Host.Run(60);
		Assert.False(t.TargetingControl.enabled);
		Assert.False(t.FireControl.IsInvoking("ShouldIFire"));
		Assert.Equal(0, Bolts());

		// Waits up to 200 frames for the player to reach the sensor.
		for (int i = 0; i < 200 && !t.PlayerEngaged; i++) Host.Run(1);
		Assert.True(t.TargetingControl.enabled && t.FireControl.enabled);
		Assert.True(t.Tripped);
		// Tripping the sensor launched the two fighters of squadron 1.
		Assert.Equal(2, CombatWorld.Fighters().Length);
		Host.Run(90);
		Assert.Same(w.Player.transform, t.TargetingControl.target);
		Assert.True(Bolts() >= 2);

		// Waits up to 400 frames for the player to leave; once asleep, both scripts are disabled
		// with nothing invoking, and the bolt count stays fixed over two seconds.
		for (int i = 0; i < 400 && t.PlayerEngaged; i++) Host.Run(1);
		Assert.False(t.PlayerEngaged);
		Assert.False(t.TargetingControl.enabled || t.FireControl.enabled);
		Assert.False(t.TargetingControl.IsInvoking("ScanForTarget") || t.FireControl.IsInvoking("ShouldIFire"));
		int bolts = Bolts();
		Host.Run(120);
		Assert.Equal(bolts, Bolts());
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void TurretStaysAwakeWhileAnyoneIsInsideAndTargetsOnlyTheLiving()
	{
		var w = new CombatWorld();
		// Placed far from the player, the sensor is driven only by the messages sent below.
		var t = Turret(new Vector3(0, 100, 1000), p => { p.ActivateStructure = true; p.WhichStructure = 9; });
		Host.Run(1);
		System.Func<string, Collider> who = tag => CombatWorld.Obj(tag, tag).AddComponent<SphereCollider>();
		Collider player = who("PlayerProximity"), transport = who("TransportProximity");

		// A squadron already running keeps the turret from starting the mission sequence.
		w.Mission.Squadron1Active = true;
		// With Squadron1Active already set, the trip is skipped, so Tripped stays false.
		t.SendMessage("OnTriggerEnter", transport);
		Assert.True(t.NPCEngaged && t.TargetingControl.enabled);
		Assert.False(t.Tripped);
		t.SendMessage("OnTriggerEnter", player);
		// The player leaving while the transport is still inside keeps the guns on; the turret
		// sleeps only once both have gone.
		t.SendMessage("OnTriggerExit", player);
		Assert.True(t.FireControl.enabled);
		t.SendMessage("OnTriggerEnter", player);
		t.SendMessage("OnTriggerExit", transport);
		Assert.True(t.FireControl.enabled);
		t.SendMessage("OnTriggerExit", player);
		Assert.False(t.FireControl.enabled || t.TargetingControl.enabled);

		// A turret blowing up ignores its sensor.
		t.DamageControl.exploding = true;
		t.SendMessage("OnTriggerEnter", player);
		Assert.False(t.PlayerEngaged || t.TargetingControl.enabled);

		// The nearest of its tags, but never a dead player.
		var aim = t.TargetingControl;
		var ship = CombatWorld.Obj("Ship", "ElysianTransport");
		ship.transform.position = aim.transform.position + new Vector3(0, 0, -400);
		// The player at 100 is nearer than the transport at 400 and is chosen; once he is dead he
		// is passed over for the transport.
		w.Player.transform.position = aim.transform.position + new Vector3(0, 0, -100);
		aim.ScanForTarget();
		Assert.Same(w.Player.transform, aim.target);
		scriptXwingOpen.playerAlive = false;
		aim.ScanForTarget();
		Assert.Same(ship.transform, aim.target);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void TurretGunsFireOnlyAtATargetInFrontAndStopTheVolleyWhenPutToSleep()
	{
		new CombatWorld();
		var t = Turret(new Vector3(0, 100, 1000));
		Host.Run(1);
		var target = CombatWorld.Obj("Target", "ElysianTransport").transform;
		var guns = t.FireControl;
		target.position = guns.transform.position + new Vector3(0, 0, -100);
		// Activate wakes the turret by hand, and one frame later it has picked the transport as
		// its target.
		t.Activate();
		Host.Run(1);
		Assert.Same(target, t.TargetingControl.target);
		// A target 100 behind the guns draws no shot, and one 300 ahead draws none either; 100
		// ahead and 5 to the side does.
		guns.ShouldIFire();
		Assert.False(guns.PressingLaser);
		target.position = guns.transform.position + new Vector3(0, 0, 300);
		guns.ShouldIFire();
		Assert.False(guns.PressingLaser);
		target.position = guns.transform.position + new Vector3(5, 0, 100);
		guns.ShouldIFire();
		Assert.True(guns.PressingLaser);
		// The first shot comes from the first socket with its flare lit, and the emitter has been
		// moved to that socket.
		Assert.True(guns.MuzzleFlares[0].activeSelf);
		Assert.Equal(guns.LaserSockets[0].position, GameObject.FindWithTag("EnemyGreenLaser").transform.position);
		Assert.Equal(1, Bolts());
		// Thirteen frames later the second socket fires.
		Host.Run(13);
		Assert.Equal(2, Bolts());
		Assert.True(guns.MuzzleFlares[1].activeSelf);
		// DeActivate ends the volley at once, clearing the flag and the flare, and no more bolts
		// appear.
		t.DeActivate();
		Assert.False(guns.PressingLaser || guns.MuzzleFlares[1].activeSelf);
		Host.Run(30);
		Assert.Equal(2, Bolts());
	}
}
