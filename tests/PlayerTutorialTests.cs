/*
 * Runs the tutorial mission over the player's ship: the numbered rings flown in order, the
 * high-low-medium speed drill that follows, and the weapon changes of the second and third
 * tutorials at each nav point. Build wires a Tutorial to plain HUD button objects and lets each
 * test set its flags through a setup callback. Ring adds a course ring, and the Ring tag and HUD
 * marker pass from one ring to the next as each is flown. Sixty frames count as a second.
 */
using UnityEngine;
using Xunit;

public class PlayerTutorialTests : GameTest
{
	PlayerKit kit;
	scriptXwingOpen ship;
	OBJButtonTouch panel;
	Tutorial tutorial;
	MissionManager mission;

	// A tutorial mission: the ship, the control panel, the tutorial with the HUD buttons it hides and
	// shows (the speed pads sit under the speed control), and the first nav point active.
	void Build(System.Action<Tutorial> setup)
	{
		kit = new PlayerKit();
		ship = kit.Ship;
		mission = kit.World.Mission;
		panel = kit.Panel();
		tutorial = CombatWorld.Add<Tutorial>(CombatWorld.Obj("Tutorial"), t =>
		{
			t.LaserButton = CombatWorld.Obj("LaserButton");
			t.MissileButton = CombatWorld.Obj("MissileButton");
			t.WeaponSwitch = CombatWorld.Obj("WeaponSwitch");
			t.SpeedControl = CombatWorld.Obj("SpeedControl");
			t.SpeedControlAlt = CombatWorld.Obj("SpeedControlAlt");
			setup(t);
		});
		// Parented under SpeedControl, the speed pads hide and show along with it.
		ship.HighSpeedTouchPad = kit.Pad("HUD_HighSpeed", tutorial.SpeedControl.transform);
		ship.LowSpeedTouchPad = kit.Pad("HUD_LowSpeed", tutorial.SpeedControl.transform);
		mission.NavPoint1 = CombatWorld.Obj("NavPoint1", "NavPoint");
		// Nav points 2 and 3 start inactive, and only NavPoint1 is tagged and active.
		mission.NavPoint2 = CombatWorld.Obj("NavPoint2", null, null, false);
		mission.NavPoint3 = CombatWorld.Obj("NavPoint3", null, null, false);
		mission.NavPoint1Active = true;
		// Radio messages are another job's; this mission has none to play.
		mission.NavPoint1CompleteMsgs = mission.NavPoint2CompleteMsgs = mission.Structure2Msgs = mission.Structure3Msgs = mission.Structure4Msgs = new string[0];
		Host.Run(2);
	}

	// Ring n of the course, n x 20 units ahead of the ship; its HUD marker shows from the start for ring 1.
	TutorialRing Ring(int n, float ahead)
	{
		// Only ring 1 starts with the Ring tag. The object stays inactive until all its parts are
		// set.
		GameObject r = CombatWorld.Obj("Ring" + n, n == 1 ? "Ring" : "Untagged", null, false);
		r.transform.position = ship.transform.position + new Vector3(0, 0, ahead);
		r.AddComponent<SphereCollider>().radius = 4;
		r.GetComponent<SphereCollider>().isTrigger = true;
		CombatWorld.Obj("Hoop", null, r.transform).AddComponent<MeshRenderer>();
		HUDIndicator hud = r.AddComponent<HUDIndicator>();
		hud.MyIndicator = kit.World.Indicator;
		hud.MyIndicator2 = kit.World.Indicator2;
		hud.enabled = n == 1;
		TutorialRing ring = r.AddComponent<TutorialRing>();
		ring.Ring = n;
		ring.RingSound = kit.World.Sound.transform;
		ring.AltMat = new Material { name = "Passed" };
		// Reflection sets the Tutorial field named ring{n}HUD, so n must match such a public
		// field, or GetField returns null and SetValue throws.
		typeof(Tutorial).GetField("ring" + n + "HUD").SetValue(tutorial, r);
		r.SetActive(true);
		return ring;
	}

	/// <summary>
	/// After the touch, ten more frames let the tutorial see the pad held.
	/// </summary>
	void Hold(Joystick3D pad) { kit.Hold(pad); Host.Run(10); }

	[Fact]
	public void FlyingTheRingsInTurnBringsTheSpeedControlForTheHighLowMediumDrill()
	{
		Build(t => t.HasSpeedControl = false);
		Assert.False(tutorial.SpeedControl.activeSelf);
		Assert.False(panel.HasSpeedCNTRL);
		var rings = new TutorialRing[8];
		for (int n = 1; n <= 8; n++) rings[n - 1] = Ring(n, 20 * n);

		// 25 units a second, the proximity sensor reaching 14 units to a ring's centre.
		Host.Run(130);
		// With Build's two frames, 132 frames (2.2 s) carry the ship about 55 units. That is
		// within 14 of ring 3 at 60, but well short of ring 5 at 100.
		Assert.True(rings[2].Tripped && tutorial.ring3);
		Assert.Same(rings[2].AltMat, rings[2].RingR.sharedMaterial);
		Assert.Equal("Untagged", rings[2].tag);
		// A passed ring takes the passed material and drops its tag, and the Ring tag and HUD
		// marker move on to the next ring.
		Assert.Equal("Ring", rings[3].tag);
		Assert.True(rings[3].GetComponent<HUDIndicator>().enabled);
		Assert.False(rings[4].Tripped);

		Host.Run(270);
		// By 402 frames the ship has flown about 167 units, past ring 8 at 160. Finishing the
		// rings shows the speed control and turns on the panel's speed control.
		Assert.True(System.Array.TrueForAll(rings, r => r.Tripped) && tutorial.ring8);
		Assert.True(tutorial.SpeedControl.activeSelf && panel.HasSpeedCNTRL);

		Hold(ship.HighSpeedTouchPad);
		Assert.True(tutorial.HiSpeedTest);
		Hold(ship.LowSpeedTouchPad);
		Assert.True(tutorial.LoSpeedTest);
		PlayerKit.Release();
		Host.Run(10);
		Assert.True(tutorial.MedSpeedTest);
		Host.Run(70);
		// Releasing after high and low counts as medium, and seventy frames later the tutorial
		// moves the mission on to nav point 2.
		Assert.True(mission.NavPoint2Active && mission.NavPoint2.activeSelf);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void RingFlownOutOfTurnStaysUnpassedAndOnlyTheProximitySensorPassesARing()
	{
		Build(t => { });
		TutorialRing second = Ring(2, 20), first = Ring(1, 45), third = Ring(3, 500);
		Host.Run(120);
		// Ring 2, 20 units ahead, is reached first and out of turn, so it stays unpassed. It takes
		// the Ring tag only once ring 1 at 45 is passed.
		Assert.False(second.Tripped || tutorial.ring2);
		Assert.True(first.Tripped && tutorial.ring1);
		Assert.Equal("Ring", second.tag);

		// Brought back to the ship, ring 2 now passes; ring 3 is next, but the ship's hull does not count.
		second.transform.position = ship.transform.position + new Vector3(0, 12, 0);
		Host.Run(2);
		// Placed 12 units above the ship, ring 2 lies inside the 14-unit sensor reach and passes
		// without the ship flying to it.
		Assert.True(second.Tripped);
		Host.SendMessageTo(third.gameObject, "OnTriggerEnter", ship.GetComponent<Collider>());
		// A trigger entry from the ship's own collider does not pass ring 3.
		Assert.False(third.Tripped);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void SpeedDrillTakesHighThenLowThenMediumAndIgnoresSpeedsOutOfTurn()
	{
		Build(t => t.HasSpeedControl = false);
		// Sending RingsComplete directly skips the rings and goes straight to the drill.
		tutorial.SendMessage("RingsComplete");
		Hold(ship.LowSpeedTouchPad);
		PlayerKit.Release();
		Host.Run(10);
		// Low first counts for nothing, since the drill begins with high.
		Assert.False(tutorial.HiSpeedTest || tutorial.LoSpeedTest || tutorial.MedSpeedTest);

		Hold(ship.HighSpeedTouchPad);
		PlayerKit.Release();
		Host.Run(10);
		Assert.True(tutorial.HiSpeedTest);
		// Dropping to medium right after high does not count; medium counts only after low.
		Assert.False(tutorial.MedSpeedTest);
		Hold(ship.LowSpeedTouchPad);
		PlayerKit.Release();
		Host.Run(10);
		Assert.True(tutorial.LoSpeedTest && tutorial.MedSpeedTest);

		// With a gamepad the drill runs on the bumpers: no speed control is shown.
		Build(t => t.HasSpeedControl = false);
		scriptPauseOptions.GamePadControls = true;
		tutorial.SendMessage("RingsComplete");
		Assert.False(tutorial.SpeedControl.activeSelf || tutorial.SpeedControlAlt.activeSelf);
		// With a gamepad the panel's speed control is on, even though neither HUD speed control
		// shows.
		Assert.True(panel.HasSpeedCNTRL);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void SecondTutorialSwapsLasersForMissilesAtTheFirstNavAndOffersBombsAtTheSecond()
	{
		Build(t => { t.Tut2 = true; t.HasMissileButton = t.HasWeaponSwitchButton = false; });
		ship.BombReticle = CombatWorld.Obj("BombReticle");
		ship.Bomb = CombatWorld.Obj("Bomb", "Bomb", null, false).transform;
		Assert.False(tutorial.MissileButton.activeSelf || tutorial.WeaponSwitch.activeSelf);
		Assert.False(ship.HasMissiles || ship.HasBombs);

		mission.NavPoint1Active = false;
		mission.NavPoint2Active = true;
		Host.Run(10);
		Assert.False(tutorial.LaserButton.activeSelf || ship.HasLasers);
		// At nav point 2 the lasers and their button go, and the missiles and the missile button
		// come.
		Assert.True(tutorial.MissileButton.activeSelf && ship.HasMissiles);

		mission.NavPoint2Active = false;
		mission.NavPoint3Active = true;
		Host.Run(10);
		Assert.True(tutorial.WeaponSwitch.activeSelf && ship.HasBombs);
		// Bombs at nav point 3 come with no missiles, so the count and its label read 0.
		Assert.Equal(0, ship.MissileCount);
		Assert.Equal("0", ship.MissileCountHUD.GetComponent<UILabel>().text);

		ship.BombsOn = true;
		Host.Run(2);
		// Once bombs are selected, the weapon switch button hides again.
		Assert.False(tutorial.WeaponSwitch.activeSelf);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void ThirdTutorialClearsItsNavWhenTheShipRollsAwayFromAMissile()
	{
		Build(t => t.Tut3 = true);
		mission.NavPoint1Active = false;
		mission.NavPoint2Active = true;
		Host.Run(10);
		mission.NavPoint2Active = false;
		mission.NavPoint3Active = true;
		Host.Run(10);

		// A roll with no missile about does not count; with the missile alert up it clears the nav point.
		scriptXwingOpen.RollL = true;
		Host.Run(5);
		Assert.True(mission.NavPoint3Active);
		CombatWorld.Obj("MissileAlert");
		Host.Run(5);
		// With an object named MissileAlert present, the same roll clears nav point 3 within five
		// frames.
		Assert.False(mission.NavPoint3Active);
		// RollL is static, so it is cleared before the next test.
		scriptXwingOpen.RollL = false;
		PlayerKit.NoErrors();
	}
}
