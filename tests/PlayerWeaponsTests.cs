/*
 * Arms the ship with lasers, a homing missile and, as a test asks, bombs or three missiles, then
 * checks each weapon through the touch pads and the gamepad. The tests cover laser fire under aim
 * assist, missile lock and launch, losing a lock, bomb switch and drop, the homing missile's own
 * flight, and the multi-missile lock. Arm sets up the prefab through PlayerKit's setup callback,
 * adds the HUD pads and runs 40 frames. Enemy adds a target that keeps pace with the ship, so its
 * offset holds. MissileButton reads gray while a launched missile is out and white once the button
 * is free.
 */
using UnityEngine;
using Xunit;

public class PlayerWeaponsTests : GameTest
{
	PlayerKit kit;
	scriptXwingOpen ship;

	// The ship with its laser sockets under the aim-assisted gun mount, its missile (a trigger), the
	// missile socket, a bomb and the missile and weapon-switch buttons of the HUD.
	void Arm(bool bombs = false, bool multi = false)
	{
		kit = new PlayerKit(p =>
		{
			p.MultiMissiles = multi;
			if (multi)
			{
				// The multi-missile ship gets a Targeting component and two more homing missiles
				// tagged HomingMissile.
				p.gameObject.AddComponent<Targeting>();
				p.Missle2 = CombatWorld.Obj("Missile2", "HomingMissile", p.transform).AddComponent<scriptHomingMissle>().transform;
				p.Missle3 = CombatWorld.Obj("Missile3", "HomingMissile", p.transform).AddComponent<scriptHomingMissle>().transform;
				CombatWorld.Obj("HUD_MissileFireShadow").AddComponent<UISprite>();
			}
			Transform mount = p.xwingLaserSocketFX;
			mount.localPosition = new Vector3(1, 0, 2);
			p.xwingLaserSocket = p.xwingLaserSocket2 = CombatWorld.Obj("LaserSocket", null, mount).transform;
			// The gun mount sits 1 unit to the right, and both laser sockets are parented under
			// it. The aim assist drives the mount as Gun1, so the sockets turn with it.
			p.GetComponent<AutoTargetScript1>().Gun1Transform = mount;
			p.Missle1.gameObject.AddComponent<SphereCollider>().isTrigger = true;
			// Missiles and bombs leave from one socket, below and ahead of the ship.
			p.MissileScocket1 = p.BombScocket = CombatWorld.Obj("MissileSocket", null, p.transform).transform;
			p.MissileScocket1.localPosition = new Vector3(0, -1, 3);
			p.HasBombs = bombs;
			if (!bombs) return;
			GameObject bomb = CombatWorld.Obj("Bomb", "Bomb", p.transform);
			bomb.AddComponent<SphereCollider>().isTrigger = true;
			bomb.AddComponent<scriptBomb>();
			p.Bomb = bomb.transform;
			p.BombReticle = CombatWorld.Obj("BombReticle");
			CombatWorld.Obj("HUD_MissileFireShadow").AddComponent<UISprite>();
			CombatWorld.Obj("HUD_MissileFireShadowCNT").AddComponent<UISprite>();
		});
		ship = kit.Ship;
		ship.BombSound = kit.World.Sound.transform;
		ship.WeaponSwitchAudio = new[] { ship.BombSound, ship.BombSound };
		ship.fireTouchPad = kit.Pad("HUD_LaserFire");
		// The fire pad's own object is the inactive fire button, so its sprite colour shows
		// whether firing is on.
		ship.fireButtonInactive = ship.fireTouchPad.gameObject;
		ship.MissileTouchPad = kit.Pad("HUD_MissileFire");
		ship.ButtonActive = Color.red;
		ship.ButtonInActive = Color.white;
		ship.ButtonDisabled = Color.gray;
		// Nothing fires in the first fireRate4 (0.6 s) of the mission.
		Host.Run(40);
	}

	// An enemy flying ahead at the ship's speed, at an offset from the ship, with its HUD markers.
	GameObject Enemy(string name, Vector3 offset)
	{
		// The enemy is built inactive and switched on once its collider, body and markers are in
		// place.
		GameObject e = CombatWorld.Obj(name, "Enemy", null, false);
		e.transform.position = ship.transform.position + offset;
		e.AddComponent<SphereCollider>().radius = 3;
		Rigidbody body = e.AddComponent<Rigidbody>();
		body.useGravity = false;
		// Gravity is off and the velocity matches the ship's speed and heading, so the offset
		// holds while both fly.
		body.velocity = ship.transform.forward * ship.playerSpeed;
		HUDIndicator hud = e.AddComponent<HUDIndicator>();
		hud.MyIndicator = kit.World.Indicator;
		hud.MyIndicator2 = kit.World.Indicator2;
		e.SetActive(true);
		return e;
	}

	Color MissileButton { get { return ship.MissileButtonInactive.GetComponent<UISprite>().color; } }

	[Fact]
	public void LasersFireAtTheAimAssistedEnemyAndAMissileLocksOnLaunchesAndHits()
	{
		Arm();
		GameObject raider = Enemy("Raider", new Vector3(3, 0, 60));
		ParticleSystem lasers = ship.LaserEmitter;

		kit.Hold(ship.fireTouchPad);
		Host.Run(5);
		Assert.Equal(1, lasers.particleCount);
		Assert.True(ship.MuzzleFlare1.activeSelf);
		Assert.Same(raider.transform, ship.TargetComp.target);
		// Five frames in, one bolt is out, the muzzle flare shows, and the mount has turned right
		// toward the raider at x 3.
		Assert.True(ship.xwingLaserSocketFX.forward.x > 0.01f);
		Assert.Equal(Color.red, ship.fireButtonInactive.GetComponent<UISprite>().color);
		Host.Run(60);
		Assert.Equal(4, lasers.particleCount);
		PlayerKit.Release();
		Assert.False(ship.TargetComp.enabled);
		// Letting go switches targeting off and straightens the mount.
		Assert.Equal(Quaternion.identity, ship.xwingLaserSocketFX.localRotation);

		// Held on the enemy, the missile button locks after LockTime (4) one-second beeps.
		kit.Hold(ship.MissileTouchPad);
		Host.Run(2);
		Assert.Same(raider, ship.MissileTarget);
		// 2 + 210 = 212 frames fall short of four seconds (240), and 40 more make 252, which is
		// past it.
		Host.Run(4 * 60 - 30);
		Assert.False(ship.Lock);
		Host.Run(40);
		Assert.True(ship.Lock);
		Assert.True(raider.GetComponent<HUDIndicator>().HUDTargetLock.activeSelf);
		Assert.Same(raider, ship.Missle1.GetComponent<scriptHomingMissle>().Target);

		PlayerKit.Release();
		Assert.True(ship.Missle1.gameObject.activeSelf);
		Assert.Equal(9, ship.MissileCount);
		Assert.Equal("9", ship.MissileCountHUD.GetComponent<UILabel>().text);
		// Release launches: the missile flies, the count drops from 10 to 9, and the button goes
		// gray.
		Assert.Equal(Color.gray, MissileButton);
		// It closes on the enemy at 35 units a second and goes off on it.
		Host.Run(60);
		Assert.True(ship.Missle1.gameObject.activeSelf);
		Host.Run(60);
		// The missile is still flying after one second, gone by two, and the button is white
		// again.
		Assert.False(ship.Missle1.gameObject.activeSelf);
		Assert.Equal(Color.white, MissileButton);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void ASecondMissileLocksAnewOnATargetThatSurvivedTheFirst()
	{
		Arm();
		GameObject raider = Enemy("Raider", new Vector3(0, 0, 60));
		for (int shot = 1; shot <= 2; shot++)
		{
			// Back from the flight boundary, with the enemy ahead again.
			ship.transform.position = new Vector3(0, 100, 0);
			raider.transform.position = new Vector3(0, 100, 60);
			kit.Hold(ship.MissileTouchPad);
			// 280 frames cover the four-second lock with time to spare.
			Host.Run(4 * 60 + 40);
			Assert.True(ship.Lock);
			PlayerKit.Release();
			Assert.True(ship.Missle1.gameObject.activeSelf);
			// 10 - shot gives 9 after the first launch and 8 after the second.
			Assert.Equal(10 - shot, ship.MissileCount);
			Host.Run(120);
			Assert.False(ship.Missle1.gameObject.activeSelf);
			Assert.True(raider.activeSelf);
			// Lock clears after each shot, so the second lock is built up from the start again.
			Assert.False(ship.Lock);
		}
		PlayerKit.NoErrors();
	}

	[Fact]
	public void LockDropsWhenTheEnemyLeavesTheConeAndReleasingThenFiresNothing()
	{
		Arm();
		GameObject raider = Enemy("Raider", new Vector3(0, 0, 80));
		scriptPauseOptions.GamePadControls = true;
		kit.Hold(ship.MissileTouchPad);
		// Gamepad controls let the Horizontal axis steer in the next step, and five seconds of
		// holding give a lock.
		Host.Run(5 * 60);
		Assert.True(ship.Lock);

		// Turned 80 degrees away, the half-second lock check lets go of the enemy.
		Input.SetAxis("Horizontal", 1);
		Host.Run(60);
		Input.SetAxis("Horizontal", 0);
		Host.Run(30);
		Assert.False(ship.Lock || ship.HaveTarget);
		Assert.False(raider.GetComponent<HUDIndicator>().HUDTargetLock.activeSelf);
		Assert.Null(ship.Missle1.GetComponent<scriptHomingMissle>().Target);

		PlayerKit.Release();
		Host.Run(30);
		Assert.False(ship.Missle1.gameObject.activeSelf);
		// Releasing with no lock launches nothing: the count stays 10 and the button white.
		Assert.Equal(10, ship.MissileCount);
		Assert.Equal(Color.white, MissileButton);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void WeaponSwitchBringsBombsWhichAimDownAndDropAndTheSpareCountsComeFromPrefs()
	{
		PlayerPrefs.SetInt("ExtraMissiles", 2);
		PlayerPrefs.SetInt("ExtraBombs", 2);
		Arm(bombs: true);
		OBJButtonTouch panel = kit.Panel();
		scriptBomb bomb = ship.Bomb.GetComponent<scriptBomb>();
		bomb.Explosion = new[] { CombatWorld.Prefab("Blast") };
		bomb.ExplosionSound = new[] { ship.BombSound };
		bomb.Times = new[] { 0.5f };
		UILabel count = ship.MissileCountHUD.GetComponent<UILabel>();
		// The spares in PlayerPrefs add to the base: 2 extra of each make 12 missiles and 12
		// bombs.
		Assert.Equal(new[] { 12, 12 }, new[] { ship.MissileCount, ship.BombCount });

		// The Y button swaps the missile button for the bomb button.
		Input.SetButton("360_YButton", true);
		Host.Run(1);
		Input.SetButton("360_YButton", false);
		Host.Run(1);
		Assert.True(ship.BombsOn && !ship.MissilesOn);
		Assert.Equal("BombButtonT", ship.MissileButtonInactive.GetComponent<UISprite>().spriteName);

		// Held, the button shows the bomb sight: the view tilts 40 degrees down behind the ship.
		kit.Hold(ship.MissileTouchPad);
		Host.Run(2);
		Assert.True(ship.BombReticle.activeSelf);
		Assert.False(ship.Reticle.activeSelf);
		// Holding the button shows the bomb reticle in place of the normal one and pitches the
		// camera target 40 degrees.
		Assert.Equal(40f, ship.CamTarget.transform.localEulerAngles.x, 1);
		PlayerKit.Release();
		Assert.True(ship.Bomb.gameObject.activeSelf);
		Assert.Equal("11", count.text);
		// Release drops the bomb: the label reads 11, and one spare is taken from ExtraBombs,
		// leaving 1. The normal reticle and the level camera come back.
		Assert.Equal(1, PlayerPrefs.GetInt("ExtraBombs"));
		Assert.True(ship.Reticle.activeSelf);
		Assert.Equal(0f, ship.CamTarget.transform.localEulerAngles.x, 1);

		// It falls away and goes off at the end of its life; the button is then free again.
		Host.Run(10 * 60 + 40);
		// 640 frames run past ten seconds.
		Assert.False(ship.Bomb.gameObject.activeSelf);
		Assert.Equal(Color.white, MissileButton);

		panel.SendMessage("SwitchW");
		Assert.True(ship.MissilesOn && !ship.BombsOn);
		Assert.Equal("MissileButtonT", ship.MissileButtonInactive.GetComponent<UISprite>().spriteName);
		// Switched back, the label shows the missile count, 12, not the bomb count.
		Assert.Equal("12", count.text);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void HomingMissileTurnsOntoItsTargetPastFriendlySensorsBlastsAndOtherwiseExpires()
	{
		Arm();
		scriptHomingMissle missile = ship.Missle1.GetComponent<scriptHomingMissle>();
		missile.Explosion = new[] { CombatWorld.Prefab("Blast") };
		missile.Times = new[] { 0.5f };
		GameObject raider = Enemy("Raider", new Vector3(40, 0, 45));
		// The raider is held still, so the missile chases a fixed point.
		raider.GetComponent<Rigidbody>().velocity = Vector3.zero;

		// Launched straight ahead from inside the ship and its proximity sensor, it turns onto the enemy 42 degrees
		// to the right, 60 units off, and hits it after about a second.
		missile.Target = raider;
		missile.transform.position = ship.transform.position;
		missile.transform.rotation = ship.transform.rotation;
		ship.Missle1.gameObject.SetActive(true);
		// The button is grayed by hand, as a launch does, to check that the missile frees it.
		ship.MissileButtonInactive.GetComponent<UISprite>().color = Color.gray;
		Host.Run(50);
		Assert.False(missile.exploding);
		Host.Run(20);
		// It has not struck by frame 50 and has struck by frame 70.
		Assert.True(missile.exploding);
		Assert.Equal(1, PlayerKit.Count("Blast(Clone)"));
		Host.Run(35);
		// The blast clone lives 0.5 s, or 30 frames, so after 35 frames no active Blast(Clone)
		// remains.
		Assert.Equal(0, PlayerKit.Count("Blast(Clone)"));
		Assert.False(ship.Missle1.gameObject.activeSelf);
		Assert.Equal(Color.white, MissileButton);

		// Without a target it flies on until its six seconds are up.
		missile.Target = null;
		// 50 units above the ship there is nothing for the missile to meet.
		missile.transform.position = ship.transform.position + new Vector3(0, 50, 0);
		ship.Missle1.gameObject.SetActive(true);
		Host.Run(355);
		Assert.False(missile.exploding);
		Host.Run(10);
		// 355 frames fall short of six seconds (360), and 365 pass it.
		Assert.True(missile.exploding);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void MultiMissileShipLocksTheNearestThreeAndLaunchesOneAtEach()
	{
		Arm(multi: true);
		Assert.Equal("MultiMissileButtonT", ship.MissileButtonInactive.GetComponent<UISprite>().spriteName);
		GameObject lead = Enemy("Lead", new Vector3(0, 0, 60)), second = Enemy("Second", new Vector3(-10, 0, 70)), third = Enemy("Third", new Vector3(10, 0, 80));
		kit.Hold(ship.MissileTouchPad);
		Host.Run(5 * 60);
		Assert.True(ship.Lock);
		// The enemies lie about 60, 70.7 and 80.6 units off, and the three locks are expected in
		// that order.
		Assert.Equal(new[] { lead, second, third }, new[] { ship.MissileTarget, ship.MissileTarget2, ship.MissileTarget3 });
		Assert.True(second.GetComponent<HUDIndicator>().HUDTargetLock.activeSelf && third.GetComponent<HUDIndicator>().HUDTargetLock.activeSelf);

		PlayerKit.Release();
		Assert.True(ship.Missle1.gameObject.activeSelf && ship.Missle2.gameObject.activeSelf && ship.Missle3.gameObject.activeSelf);
		// All three missiles leave at once, taking the count from 10 to 7.
		Assert.Equal(7, ship.MissileCount);
		Assert.Same(third, ship.Missle3.GetComponent<scriptHomingMissle>().Target);
		PlayerKit.NoErrors();
	}
}
