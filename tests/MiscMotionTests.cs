// The hover train, cameras and followers, and ambient motion and light.
using System.Linq;
using Edelweiss.CloudSystem;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a small scene from plain objects and MiscKit helpers, steps the loop with
/// Host.Run, counted in frames (the timings below treat 60 of them as a second), checks positions
/// and flags, and ends with MiscKit.NoErrors so that any logged exception fails the test.
/// </summary>
public class MiscMotionTests : GameTest
{
	/// <summary>
	/// Compares by distance, so eps bounds the whole offset vector, not each axis on its own; on
	/// failure the message prints both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float eps = 0.05f)
	{
		Assert.True((expected - actual).magnitude < eps, "expected " + expected + " got " + actual);
	}

	/// <summary>
	/// Adds a box collider and a gravity-free rigidbody; the car test relies on the missing gravity
	/// to keep the car at its height until its power is cut.
	/// </summary>
	static Rigidbody Body(GameObject go)
	{
		go.AddComponent<BoxCollider>();
		var body = go.AddComponent<Rigidbody>();
		body.useGravity = false;	// a powered train floats, moved by its script
		return body;
	}

	// ---- hover train ----

	[Fact]
	public void HoverTrainBrakesAtTheStationWaitsThenRunsOnAtFullSpeed()
	{
		MiscKit.Player();
		// waitTime 4 is how long the train stands at the station.
		var train = Spawn<HoverTrain>("Train", t => { t.waitTime = 4; Body(t.gameObject); });
		// The station sits at z 30 with the LandingZone tag, and its collider is what the train
		// meets.
		MiscKit.Obj("Station", "LandingZone", new Vector3(0, 0, 30)).AddComponent<BoxCollider>();
		Host.Run(60);
		// One second in, the train is near z 25, which matches the 25 units a second that TFSpeed
		// reads once it runs again.
		Assert.InRange(train.transform.position.z, 24.5f, 25.5f);
		Host.Run(20);
		Assert.True(train.Stopped);
		// Twenty-five seconds on, it has braked to a dead stop somewhere between z 300 and 360.
		Host.Run(60 * 25);
		Assert.Equal(0f, train.TFSpeed);
		float z = train.transform.position.z;
		Assert.InRange(z, 300f, 360f);
		Host.Run(60);
		// One more second leaves z exactly unchanged, so a stopped train must not drift.
		Assert.Equal(z, train.transform.position.z);
		// After 53 more seconds the wait is over and it is back at its full 25.
		Host.Run(60 * 53);
		Assert.Equal(25f, train.TFSpeed);
		Assert.False(train.Stopped);
		MiscKit.NoErrors();
	}

	[Fact]
	public void HoverTrainCarsLosePowerFallAndBlowUpOnTheGroundThroughThePools()
	{
		// The chase camera is attached so that the car's explosion can set its rumble.
		scriptXwingOpen player = MiscKit.Player();
		player.CamScript = MiscKit.Obj("Cam").AddComponent<ChaseCamera>();
		// Both pools must exist before the car explodes, because its fire and sound clones are
		// drawn from them.
		PoolManager.Pools.Create("Explosion");
		PoolManager.Pools.Create("Audio");
		GameObject sound = MiscKit.Prefab("Boom", typeof(AudioSource));
		// A 3-second clip lets the pooled sound outlive the fire's 2-second time.
		sound.GetComponent<AudioSource>().clip = new AudioClip { length = 3 };
		var car = Spawn<HoverTrain>("Car", t =>
		{
			// TFSpeed 0 and no gravity keep the car parked at height 3 while it has power.
			t.TFSpeed = 0; t.tag = "Train"; Body(t.gameObject); t.transform.position = new Vector3(0, 3, 0);
			t.Explosion = new[] { MiscKit.Prefab("Fire").transform }; t.Times = new[] { 2f }; t.ExplosionAudio = new[] { sound.transform };
		});
		// The engine lists the car as its boxcar; KillBoxCars goes to the engine, not to the car.
		var engine = Spawn<HoverTrain>("Engine", t => { t.TFSpeed = 0; t.Boxcars = new[] { car.gameObject }; });
		var ground = MiscKit.Obj("Ground", "Ground");
		ground.transform.localScale = new Vector3(50, 1, 50);
		ground.AddComponent<BoxCollider>();
		Host.Run(30);
		// After half a second with power on, the car has not moved at all.
		Assert.Equal(new Vector3(0, 3, 0), car.transform.position);

		engine.SendMessage("KillBoxCars");
		// The message reaches the car at once, before any frame runs.
		Assert.True(car.NoPower);
		Host.Run(60);
		Assert.True(car.exploding);
		Assert.Equal("Untagged", car.tag);
		// One second later the car has fallen, exploded, lost its Train tag and been moved off to
		// x 100000 or beyond.
		Assert.True(car.transform.position.x >= 100000f);
		// Rumble 0.25 on the player's camera, one fire clone for Explosion and one sound clone for
		// ExplosionAudio.
		Assert.Equal(0.25f, player.CamScript.rumble);
		Assert.Equal(1, MiscKit.Count("Fire(Clone)"));
		Assert.Equal(1, MiscKit.Count("Boom(Clone)"));
		// Two more seconds equal Times[0]; by then the fire clone is gone and the car object is
		// switched off.
		Host.Run(60 * 2);
		Assert.Equal(0, MiscKit.Count("Fire(Clone)"));
		Assert.False(car.gameObject.activeSelf);
		MiscKit.NoErrors();
	}

	// ---- cameras and followers ----

	[Fact]
	public void ChaseCameraRidesBehindTheTargetShakesOnRumbleAndHandsOverToACutsceneTarget()
	{
		// A very high follow rotation speed makes the camera match the target's turn within one
		// frame.
		var cam = Spawn<ChaseCamera>("Main Camera", c => c.followRotationSpeed = 2000);
		// Yaw 90 points the ship's forward along +x, so behind the ship means toward -x.
		var ship = MiscKit.Obj("Ship", "Player", new Vector3(10, 0, 0));
		ship.transform.rotation = Quaternion.Euler(0, 90, 0);
		// The ChaseTarget socket sits exactly on the ship, so the camera's offset is measured from
		// the ship's centre.
		var socket = MiscKit.Obj("CamTarget");
		socket.transform.parent = ship.transform;
		socket.transform.localPosition = Vector3.zero;
		socket.transform.localRotation = Quaternion.identity;
		var target = socket.AddComponent<ChaseTarget>();
		Host.Run(1);
		// On the first frame the camera is three units behind x 10, at x 7, and faces the same way
		// as the ship.
		Near(new Vector3(7, 0, 0), cam.transform.position);
		Assert.True(Quaternion.Angle(ship.transform.rotation, cam.transform.rotation) < 0.5f);

		// A slow follow lags the turn but keeps its distance along its own view.
		cam.followRotationSpeed = 5;
		// Yaw 180 points the ship along -z, so the settled spot becomes (10, 0, 3).
		ship.transform.rotation = Quaternion.Euler(0, 180, 0);
		Host.Run(5);
		float lag = Quaternion.Angle(ship.transform.rotation, cam.transform.rotation);
		// At speed 5, five frames leave the camera 20 to 85 degrees short of the turn, yet still
		// three units back along its own forward.
		Assert.InRange(lag, 20f, 85f);
		Near(ship.transform.position - cam.transform.forward * 3, cam.transform.position);
		Host.Run(120);
		Near(new Vector3(10, 0, 3), cam.transform.position);

		cam.rumble = 0.5f;
		Host.Run(1);
		float off = (cam.transform.position - new Vector3(10, 0, 3)).magnitude;
		// The shake offset must be above zero and no larger than the rumble of 0.5.
		Assert.InRange(off, 0.0001f, 0.5f);
		Host.Run(20);
		// Rumble decays to 0.1–0.2 after 20 frames and to exactly 0 after 40, when the camera is
		// back on its spot within 0.001.
		Assert.InRange(cam.rumble, 0.1f, 0.2f);
		Host.Run(20);
		Assert.Equal(0f, cam.rumble);
		Near(new Vector3(10, 0, 3), cam.transform.position, 0.001f);

		cam.IsHeadTracking = true;	// the player aims the view; the camera only keeps its place
		// A rotation set by hand must survive a frame while head tracking is on, and the position
		// must still hold.
		cam.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Run(1);
		Assert.True(cam.transform.forward.x > 0.99f);
		Near(new Vector3(10, 0, 3), cam.transform.position);
		cam.IsHeadTracking = false;
		// A second, enabled ChaseTarget appears, and after 200 frames the camera is within 3.2 of
		// it.
		var cutscene = MiscKit.Obj("CutsceneTarget", "Untagged", new Vector3(0, 50, 0)).AddComponent<ChaseTarget>();
		Host.Run(200);
		Assert.True((cam.transform.position - new Vector3(0, 50, 0)).magnitude < 3.2f);
		// Disabling the cutscene target hands the camera back to the ship's socket.
		cutscene.enabled = false;
		Host.Run(200);
		Near(new Vector3(10, 0, 3), cam.transform.position);
		// With time frozen the ship jumps 90 units, yet the camera stays put.
		Time.timeScale = 0;
		ship.transform.position = new Vector3(100, 0, 0);
		Host.Run(5);
		Near(new Vector3(10, 0, 3), cam.transform.position);
		MiscKit.NoErrors();
	}

	[Fact]
	public void FollowCamerasSettleBehindAboveOrOnTheirTargets()
	{
		// Target at (0, 0, 10); its yaw is set to 90 below, so behind it means -x.
		var target = MiscKit.Obj("Target", "DamageShipModel", new Vector3(0, 0, 10));
		var smooth = Spawn<SmoothFollow>("Smooth", c => c.target = target.transform);
		var follow = Spawn<FollowCam>("Follow", c => c.target = target.transform);
		// SmoothFollow2 has no target assigned here, yet it is expected to end three up and three
		// back in the target's local frame.
		var follow2 = Spawn<SmoothFollow2>("Follow2");
		var aircraft = MiscKit.Obj("Aircraft");
		aircraft.transform.rotation = Quaternion.Euler(0, 45, 0);
		var follow4 = Spawn<SmoothFollow4>("Follow4", c => { c.target = target.transform; c.aircraft = aircraft.transform; });
		// The damage model keeps its own position (5, 5, 5) and only takes the target's rotation.
		var model = Spawn<SmoothFollowDamageModel>("Model", c => c.transform.position = new Vector3(5, 5, 5));
		var look = Spawn<SmoothLookAt>("Look", c =>
		{
			c.target = target.transform; c.gameObject.AddComponent<Rigidbody>().useGravity = false; c.transform.rotation = Quaternion.Euler(0, 90, 0);
		});
		// With smooth off, LookAt snaps; from (10, 0, 10) toward (0, 0, 10) is -x, which is yaw
		// 270.
		var snap = Spawn<LookAt>("Snap", c => { c.target = target.transform; c.smooth = false; c.transform.position = new Vector3(10, 0, 10); });
		target.transform.rotation = Quaternion.Euler(0, 90, 0);
		// Four seconds is enough time for every smoothed follower to settle.
		Host.Run(60 * 4);
		// SmoothFollow ends 3 behind and 0.75 above the target, whose forward is +x.
		Near(new Vector3(-3, 0.75f, 10), smooth.transform.position);
		// FollowCam ends 10 behind and 5 above, and it faces the target.
		Near(new Vector3(-10, 5, 10), follow.transform.position);
		Assert.True(Vector3.Angle(follow.transform.forward, target.transform.position - follow.transform.position) < 1f);
		Near(target.transform.TransformPoint(0, 3, -3), follow2.transform.position);
		// SmoothFollow4 sits on the target but takes the aircraft's rotation.
		Near(target.transform.position, follow4.transform.position);
		Assert.True(Quaternion.Angle(aircraft.transform.rotation, follow4.transform.rotation) < 1f);
		Assert.Equal(new Vector3(5, 5, 5), model.transform.position);
		Assert.True(Quaternion.Angle(target.transform.rotation, model.transform.rotation) < 1f);
		// SmoothLookAt freezes its rigidbody's rotation and faces +z, straight from the origin at
		// the target.
		Assert.True(look.rigidbody.freezeRotation);
		Assert.True(Vector3.Angle(look.transform.forward, Vector3.forward) < 1f);
		Assert.Equal(270f, snap.transform.eulerAngles.y, 1);
		// With time frozen, the target rises 20 but neither the look-at nor the smooth follower
		// moves.
		Time.timeScale = 0;
		target.transform.position = new Vector3(0, 20, 10);
		Host.Run(5);
		Assert.True(Vector3.Angle(look.transform.forward, Vector3.forward) < 1f);
		Near(new Vector3(-3, 0.75f, 10), smooth.transform.position);
		MiscKit.NoErrors();
	}

	[Fact]
	public void FollowersCopyTheirTargetsPosition()
	{
		var ball = MiscKit.Obj("Ball", "Untagged", new Vector3(3, 7, 4));
		// The shadow starts at y -1; it takes the ball's x and z and keeps its own height.
		var shadow = Spawn<shadowFollow>("Shadow", s => { s.theBall = ball.transform; s.transform.position = new Vector3(0, -1, 0); });
		var near = MiscKit.Obj("Near", "Untagged", new Vector3(100, 0, 0));
		// Far is 5000 away and the follower stays at the origin, while the near target 100 away is
		// copied exactly.
		var far = MiscKit.Obj("Far", "Untagged", new Vector3(5000, 0, 0));
		var stick = Spawn<FollowObject>("Stick", f => f.Xform = near.transform);
		var stray = Spawn<FollowObject>("Stray", f => f.Xform = far.transform);
		var decoy = MiscKit.Obj("Decoy", "Untagged", new Vector3(-50, 0, 0));
		var player = MiscKit.Obj("Player", "Player", new Vector3(20, 5, 30));
		// The sky is handed the decoy and starts on it, lifted 60.
		var sky = Spawn<WeatherFXFollowPlayer>("Sky", w => { w.SkySphereTransform = w.transform; w.PlayerTransform = decoy.transform; });
		Host.Run(1);
		Assert.Equal(new Vector3(3, -1, 4), shadow.transform.position);
		Assert.Equal(near.transform.position, stick.transform.position);
		Assert.Equal(Vector3.zero, stray.transform.position);
		Assert.Equal(new Vector3(-50, 60, 0), sky.transform.position);
		// 61 frames later it is over the Player-tagged object at (20, 5, 30), still 60 above.
		Host.Run(61);
		Assert.Equal(new Vector3(20, 65, 30), sky.transform.position);
		MiscKit.NoErrors();
	}

	[Fact]
	public void ForwardMovementJumpsToHyperspaceRampsAfterTakeoffAndTogglesAtLandingZones()
	{
		// After Delay of 1 second the speed becomes speed plus HyperSpeed: 10 + 100 = 110.
		var jump = Spawn<ForwardMovement>("Jump", f => { f.speed = 10; f.Hyperspace = true; f.HyperSpeed = 100; f.Delay = 1; });
		// The speed is 0 until the 3-second delay, then it ramps to the full 40 by about four
		// seconds.
		var lift = Spawn<ForwardMovement>("Lift", f => { f.speed = 40; f.TakeoffSpeed = 5; f.Delay = 3; });
		var cutscene = MiscKit.Obj("Cutscene");
		cutscene.SetActive(false);
		var cs = cutscene.AddComponent<Cutscene>();
		cs.enabled = false;
		cutscene.SetActive(true);
		// collisionsOn lets landing zones change the speed; the Cutscene is disabled so that it
		// does nothing by itself.
		var zoned = Spawn<ForwardMovement>("Zoned", f => { f.speed = 10; f.HyperSpeed = 50; f.collisionsOn = true; f.CutSceneCMD = cs; });
		Host.Run(30);
		Assert.Equal(10f, jump.speed);
		Assert.Equal(0f, lift.speed);
		Host.Run(40);
		Assert.Equal(110f, jump.speed);
		Host.Run(116);
		Assert.InRange(lift.speed, 5f, 15f);
		Host.Run(60);
		Assert.Equal(40f, lift.speed);
		// The first landing zone adds HyperSpeed, 10 + 50 = 60, and turns Hyperspace on.
		MiscKit.Hit(zoned, "LandingZone");
		Assert.Equal(60f, zoned.speed);
		Assert.True(zoned.Hyperspace);
		// The second restores the base 10 and sets Stopped; a third changes nothing.
		MiscKit.Hit(zoned, "LandingZone");
		Assert.Equal(10f, zoned.speed);
		Assert.True(zoned.Stopped);
		MiscKit.Hit(zoned, "LandingZone");
		Assert.Equal(10f, zoned.speed);
		float z = zoned.transform.position.z;
		Host.Run(60);
		// Despite Stopped, it still covers 10 units in one second at speed 10.
		Assert.InRange(zoned.transform.position.z - z, 9.5f, 10.5f);
		MiscKit.NoErrors();
	}

	[Fact]
	public void CameraShakesFromItsButtonForFiveSecondsAndZoomsInAfterItsDelay()
	{
		var shake = Spawn<scriptCamShake>("Cam");
		// The zoom camera starts at field of view 40; one second in it reads 58–60.
		var zoom = Spawn<scriptCamZoom>("ZoomCam", z => z.gameObject.AddComponent<Camera>().fieldOfView = 40);
		Host.Run(60);
		Assert.InRange(zoom.camera.fieldOfView, 58f, 60f);
		// Clicking the Shake button sets the intensity to 0.3.
		GUI.Click("Shake");
		Host.Run(2);
		Assert.NotEqual(Quaternion.identity, shake.transform.rotation);
		Assert.InRange(shake.shake_intensity, 0.29f, 0.3f);
		// Five seconds later the intensity is at or below 0 and the rotation no longer changes.
		Host.Run(300);
		Assert.True(shake.shake_intensity <= 0f);
		Quaternion still = shake.transform.rotation;
		Host.Run(5);
		Assert.Equal(still, shake.transform.rotation);
		// Two seconds more and the zoom has narrowed to 20–22.
		Host.Run(60 * 2);
		Assert.InRange(zoom.camera.fieldOfView, 20f, 22f);
		MiscKit.NoErrors();
	}

	// ---- ambient motion and light ----

	[Fact]
	public void LightsBlinkAndPulseWithGameTimeAndHoldWhilePaused()
	{
		var lamps = MiscKit.Obj("Lamps");
		// Blink toggles the Lamps object; Pulse drives its own Light over a duration of 2 seconds.
		var blink = Spawn<scriptLightBlink>("Blink", b => b.Lights = lamps);
		var pulse = Spawn<scriptLightPulse>("Pulse", p => { p.gameObject.AddComponent<Light>(); p.duration = 2; });
		// At half a second the lamps are on and the intensity is 7.9; it is 0 at one second and
		// 15.8 at two, and the lamps are off by three.
		Host.Run(30);
		Assert.True(lamps.activeSelf);
		Assert.Equal(7.9f, pulse.light.intensity, 1);
		Host.Run(30);
		Assert.Equal(0f, pulse.light.intensity, 1);
		Host.Run(60);
		Assert.Equal(15.8f, pulse.light.intensity, 1);
		Host.Run(60);
		Assert.False(lamps.activeSelf);
		// With time frozen, values set by hand hold over two frames.
		Time.timeScale = 0;
		lamps.SetActive(true);
		pulse.light.intensity = 3;
		Host.Run(2);
		Assert.True(lamps.activeSelf);
		Assert.Equal(3f, pulse.light.intensity);
		// One frame after time resumes, blink and pulse take over again.
		Time.timeScale = 1;
		Host.Run(1);
		Assert.False(lamps.activeSelf);
		Assert.Equal(0f, pulse.light.intensity, 1);
		MiscKit.NoErrors();
	}

	[Fact]
	public void SpinnersTurnAtTheirRatesAndDriftersDrift()
	{
		// 15 frames make a quarter second, so each expected value below is a rate times 0.25.
		var loop = Spawn<scriptRotationLoop>("Loop");
		var damage = Spawn<scriptDamageModelRotationLoop>("DamageLoop", d => d.rotationsPerMinute = 10);
		var slow = Spawn<SlowRotate>("Slow");
		var spin = Spawn<scriptAsteroidSpin>("Spin", s => { s.XRSpeed = s.ZRSpeed = 0; s.YPSpeed = 2; });
		var rock = Spawn<scriptAsteroid>("Rock");
		var orbit = Spawn<Orbit1>("Orbit", o => { o.orbit = true; o.speed = 90; o.transform.position = new Vector3(10, 0, 0); });
		var cruise = Spawn<Orbit1>("Cruise", o => o.speed = 4);
		var logo = Spawn<scriptRebelLogo>("Logo", l => l.transform.position = new Vector3(0, 0, 100));
		Host.Run(15);
		// The loop turns 90 degrees in a quarter second, which is 360 a second.
		Assert.Equal(90f, loop.transform.eulerAngles.y, 1);
		// 10 rpm is 60 degrees a second about z, so the model has turned 15.
		Assert.Equal(15f, damage.transform.eulerAngles.z, 1);
		// SlowRotate turns 15 degrees a second about z.
		Assert.Equal(3.75f, slow.transform.eulerAngles.z, 1);
		// The spin turns backward about y at 38.5 degrees a second, hence 360 - 9.625; YPSpeed 2
		// sinks it by 0.5.
		Assert.Equal(360f - 38.5f / 4, spin.transform.eulerAngles.y, 1);
		Assert.Equal(-0.5f, spin.transform.position.y, 2);
		// The rock drifts along -z at 1 unit a second; cruise, at speed 4, moves 1 along +z.
		Assert.Equal(-0.25f, rock.transform.position.z, 2);
		// The orbit keeps radius 10 around the origin and turns 90 degrees a second, 22.5 here.
		Assert.Equal(10f, orbit.transform.position.magnitude, 2);
		Assert.Equal(22.5f, Vector3.Angle(Vector3.right, orbit.transform.position), 1);
		Assert.Equal(1f, cruise.transform.position.z, 2);
		// The logo closes from 100 to 50 in a quarter second, then ends near 0 half a second later
		// instead of passing it.
		Assert.Equal(50f, logo.transform.position.z, 1);
		Host.Run(30);
		Assert.InRange(logo.transform.position.z, -3f, 1f);
		Time.timeScale = 0;
		Quaternion held = spin.transform.rotation;
		Host.Run(3);
		Assert.Equal(held, spin.transform.rotation);
		MiscKit.NoErrors();
	}

	[Fact]
	public void DamageModelMirrorsThePlayersTurnAndThePipeTurnsAQuarterOnClick()
	{
		// The player has yawed 60; the model must roll the other way, shown by a quaternion z
		// below -0.4.
		var player = MiscKit.Obj("Player", "Player");
		player.transform.rotation = Quaternion.Euler(0, 60, 0);
		var model = Spawn<scriptDamageModelRotate>("Model");
		var pipe = Spawn<rotateTestscript>("Pipe");
		Host.Run(1);
		Assert.True(model.transform.rotation.z < -0.4f);	// rolled against the player's turn
		// A click starts a quarter turn; a second click while turning is ignored, so ten frames
		// end at 90, not 180.
		pipe.SendMessage("OnMouseDown");
		Assert.True(pipe.rotating);
		pipe.SendMessage("OnMouseDown");
		Host.Run(10);
		Assert.False(pipe.rotating);
		Assert.Equal(90f, pipe.transform.eulerAngles.z, 1);
		// Holding E for one frame also turns a quarter, to 180.
		Input.SetKey(KeyCode.E, true);
		Host.Run(1);
		Input.SetKey(KeyCode.E, false);
		Host.Run(10);
		Assert.Equal(180f, pipe.transform.eulerAngles.z, 1);
		MiscKit.NoErrors();
	}

	[Fact]
	public void FadesRunCloudsLightsAndTexturesDownOnTheirClocks()
	{
		// The cloud stays inactive while both components are added, so FadeCloud's wait and
		// duration are set before it wakes.
		var cloud = MiscKit.Obj("Cloud");
		cloud.SetActive(false);
		var cs = cloud.AddComponent<CS_Cloud>();
		var fade = cloud.AddComponent<FadeCloud>();
		fade.duration = 2; fade.waitDuration = 1;
		cloud.SetActive(true);
		// The lamp fades from 2 after a 1-second delay, over half a second; Bare has no Light.
		var lamp = Spawn<FadeLight>("Lamp", f => { f.gameObject.AddComponent<Light>().intensity = 2; f.delay = 1; f.fadeTime = 0.5f; });
		var bare = Spawn<FadeLight>("Bare");
		var sign = Spawn<scriptFadeTexture>("Sign", s => { s.gameObject.AddComponent<GUITexture>().color = Color.white; s.Delay = 1; s.FadeTime = 1; });
		// At half a second the cloud's Fading reads about 0.75 and the lamp is still at 2, and the
		// lightless FadeLight already compares false, which means it has been destroyed.
		Host.Run(30);
		Assert.InRange(cs.Fading, 0.74f, 0.77f);
		Assert.Equal(2f, lamp.light.intensity);
		Assert.False(bare);
		Assert.Equal(1f, sign.guiTexture.color.a);
		// At 1.5 seconds the lamp is nearly out and the sign's alpha is halfway: a 1-second delay
		// plus half of its 1-second fade.
		Host.Run(60);
		Assert.InRange(lamp.light.intensity, 0f, 0.2f);
		Assert.InRange(sign.guiTexture.color.a, 0.45f, 0.55f);
		// Near 2.2 seconds Fading reaches 0 and the sign's alpha is 0.
		Host.Run(41);
		Assert.Equal(0f, cs.Fading);
		Assert.Equal(0f, sign.guiTexture.color.a);
		// Fading then climbs back, to about 0.5 near 4 seconds and to 1 near 5.35.
		Host.Run(110);
		Assert.InRange(cs.Fading, 0.45f, 0.55f);
		Host.Run(80);
		Assert.Equal(1f, cs.Fading);
		Assert.True(lamp.light.intensity <= 0f);
		MiscKit.NoErrors();
	}

	[Fact]
	public void RandomCloudsScatterTheirPrefabsAboveTheFieldAtTheirSize()
	{
		// Three distinct prefabs; all three names must appear among the clones.
		GameObject[] kinds = { MiscKit.Prefab("CloudA"), MiscKit.Prefab("CloudB"), MiscKit.Prefab("CloudC") };
		var field = Spawn<scriptRandomClouds>("Field", f =>
		{
			f.Cloud1 = kinds[0]; f.Cloud2 = kinds[1]; f.Cloud3 = kinds[2]; f.CloudAmount = 40; f.diameter = 500; f.size = 2;
			f.transform.position = new Vector3(0, 10, 0);
		});
		Host.Run(1);
		// The clones are parented under the field, so its child transforms are the clouds.
		Transform[] clouds = field.transform.Cast<Transform>().ToArray();
		Assert.Equal(40, clouds.Length);
		Assert.All(clouds, c =>
		{
			// Heights lie within 135–309, distance from the vertical axis within 500, scale is a
			// uniform 2 and there is no pitch.
			Assert.InRange(c.position.y, 135f, 309f);
			Assert.InRange(new Vector2(c.position.x, c.position.z).magnitude, 0f, 500f);
			Assert.Equal(new Vector3(2, 2, 2), c.localScale);
			Assert.Equal(0f, c.eulerAngles.x, 2);
		});
		Assert.Equal(3, clouds.Select(c => c.name).Distinct().Count());
		MiscKit.NoErrors();
	}
}
