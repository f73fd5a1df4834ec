// Tunnel flight game: ControllerXCode with the scene it joins - GameLogic, the tilt control,
// camera, music, touch buttons, pickups, gates, rockets and map generation.
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallGameTunnelTests : GameTest
{
	/// <summary>
	/// BuildTunnel sets these fields. The gate and map tests do not call it and set the
	/// ControllerXCode statics themselves.
	/// </summary>
	GameLogic logic;
	ControllerAircraftByAccelerometerForGame control;
	ControllerAccelerometer accel;
	GameObject cam;
	Transform plane;

	/// <summary>
	/// Flat is the reading BuildTunnel holds for two frames; the accelerometer takes it as the rest
	/// pose.
	/// </summary>
	static readonly Vector3 Flat = new Vector3(0, 0, -1);
	// The device turned 20 degrees about its long axis from Flat: the aircraft yaws right.
	static readonly Vector3 TiltRight = new Vector3(Mathf.Sin(20 * Mathf.Deg2Rad), 0, -Mathf.Cos(20 * Mathf.Deg2Rad));

	// The scene ControllerXCode expects: a MainCamera with its music, the GameController, the object with the
	// tilt control, then ControllerXCode itself, which spawns the aircraft and looks the others up in Awake.
	// The device lies flat for two frames, which the accelerometer takes as its rest pose.
	ControllerXCode BuildTunnel()
	{
		// The Animation component is where the bay animation checked in the pickup test plays. The
		// Shield child's Light starts off and is what the shield bonus turns on.
		GameObject craft = Host.CreatePrefab("Aircraft");
		craft.AddComponent<Rigidbody>().useGravity = false;
		craft.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.2f, 0.4f);
		craft.AddComponent<AircraftCollisionController>();
		craft.AddComponent<Animation>();
		var shield = new GameObject("Shield");
		shield.transform.parent = craft.transform;
		shield.AddComponent<Light>().enabled = false;

		GameObject rocket = Host.CreatePrefab("Rocket");
		rocket.AddComponent<Rigidbody>().useGravity = false;
		rocket.AddComponent<SphereCollider>();
		var rc = rocket.AddComponent<ControllerRocket>();
		rc.rocketLaunch = Host.CreatePrefab("Launch");
		rc.initialRocketSpeed = 5;

		// The MotionBlur starts disabled, and the time bonus is expected to turn it on. The music
		// component's clip is named Music4 so the first test can check which clip plays.
		cam = new GameObject("Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		cam.AddComponent<MotionBlur>().enabled = false;
		var music = cam.AddComponent<ControllerMusicGame>();
		music.heartBeatSound = new GameObject("HeartBeat").AddComponent<AudioSource>();
		music.shieldBonusUseSound = new GameObject("ShieldUse").AddComponent<AudioSource>();
		music.musicGameClip4 = new AudioClip { name = "Music4" };
		cam.AddComponent<ControllerCamera>();

		logic = Spawn<GameLogic>("GameController", g => {
			g.tag = "GameController";
			// The sector speeds are read by sector: sector 1 flies at 3 and entering sector 2 sets
			// 4.
			g.aircraftSpeedOfEachSector = new[] { 3f, 4f, 5f, 6f };
			g.rocketForAircraft1 = rocket.transform;
			g.sparkWall = Host.CreatePrefab("Spark").transform;
		});
		control = Spawn<ControllerAircraftByAccelerometerForGame>("Control", c => {
			c.tag = "AccelerometerBasedControl";
			c.tagAircraftToControl = "Aircraft";
			// The x limit of 1.65 is where a steady drift to the right stops, at 1.6 to 1.7 in the
			// turn test.
			c.limitMinX = -1.65f; c.limitMaxX = 1.65f; c.limitMinY = 0.26f; c.limitMaxY = 3.07f;
			c.limitTurningMinX = -1.2f; c.limitTurningMaxX = 1.2f; c.limitTurningMinY = 0.5f; c.limitTurningMaxY = 2.8f;
			c.limitTurningCornerMinX = -1f; c.limitTurningCornerMaxX = 1f;
		});
		accel = control.gameObject.AddComponent<ControllerAccelerometer>();
		var xcode = Spawn<ControllerXCode>("XCode", x => x.aircraft4Prefab = craft.transform);
		plane = ControllerXCode.currentAircraftTransform;
		Input.acceleration = Flat;
		Host.Run(2);
		return xcode;
	}

	/// <summary>
	/// The button is placed in viewport units at height 0.1 and scaled to 0.1 x 0.1, so Touch can
	/// aim at it by converting these units to pixels.
	/// </summary>
	static ControllerGUIButton Button(float x, UnityInputType down, UnityInputType upInside)
	{
		var b = Spawn<ControllerGUIButton>("Button", c => {
			c.gameObject.AddComponent<GUITexture>();
			c.functionTouchDown = down;
			c.functionTouchUpInside = upInside;
			c.imageOver = new Texture2D(1, 1);
		});
		b.transform.position = new Vector3(x, 0.1f, 0);
		b.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		return b;
	}

	static void Touch(ControllerGUIButton b, bool down)
	{
		// The pointer goes to the button's position in pixels, and each call runs one frame.
		// Pressing and then releasing therefore takes two calls.
		Input.mousePosition = new Vector3(b.transform.position.x * Screen.width, 0.1f * Screen.height, 0);
		Input.SetMouseButton(0, down);
		Host.Run(1);
	}

	/// <summary>
	/// Holds the key for one frame and releases it for the next, so each call is a single press.
	/// </summary>
	static void Press(KeyCode key)
	{
		Input.SetKey(key, true);
		Host.Run(1);
		Input.SetKey(key, false);
		Host.Run(1);
	}

	// A trigger of that name and tag where the aircraft is; a parentTag puts it under a parent with that tag.
	GameObject Trigger(string name, string tag, string parentTag = null)
	{
		// With a parentTag, the parent is returned. The pickup tests expect taking the item to
		// destroy the whole parent, which is the object they check.
		var go = new GameObject(name) { tag = tag };
		go.transform.position = plane.position;
		go.AddComponent<BoxCollider>().isTrigger = true;
		if (parentTag == null) return go;
		var parent = new GameObject(name + "Parent") { tag = parentTag };
		parent.transform.position = plane.position;
		go.transform.parent = parent.transform;
		return parent;
	}

	[Fact]
	public void TiltFliesTheAircraftAndTouchButtonsPauseAndResumeAndCalibrateLevelsIt()
	{
		BuildTunnel();
		ControllerGUIButton pause = Button(0.1f, UnityInputType.UnityInputTypeNAN, UnityInputType.UnityInputTypePauseResume);
		Assert.Equal("Music4", cam.audio.clip.name);
		Assert.True(cam.audio.isPlaying);

		Input.acceleration = TiltRight;
		Host.Run(60);
		Assert.InRange(plane.position.x, 0.5f, 1.5f);
		Assert.InRange(plane.position.z, -17.5f, -16.9f);		// the first sector's speed, 3
		Assert.Equal(plane.position.z - 1.85f, cam.transform.position.z, 3);

		// This button acts only on release over it, so the pause appears after the second call.
		Touch(pause, true);
		Touch(pause, false);
		Assert.True(ControllerXCode.isGamePaused);
		Assert.Equal(0f, Time.timeScale);
		Vector3 at = plane.position;
		// While paused, 30 frames leave the aircraft where it was.
		Host.Run(30);
		Assert.Equal(at, plane.position);
		Touch(pause, true);
		Touch(pause, false);
		Assert.Equal(1f, Time.timeScale);

		Press(KeyCode.C);		// the debug key of the calibrate input
		// Calibrating while tilted makes TiltRight the new rest pose, so x then holds steady while
		// z keeps advancing.
		Assert.True(accel.outputAngle.magnitude < 0.01f);
		at = plane.position;
		Host.Run(30);
		Assert.Equal(at.x, plane.position.x, 3);
		Assert.True(plane.position.z > at.z + 1);
		Assert.DoesNotContain(Debug.Lines, l => l.StartsWith("Exception"));
	}

	[Fact]
	public void BonusInputsFireRocketsSlowTimeAndRaiseTheShield()
	{
		BuildTunnel();
		var blur = cam.GetComponent<MotionBlur>();
		Light shield = plane.Find("Shield").light;

		// A single press of Alpha1 fires two rockets.
		Press(KeyCode.Alpha1);
		Assert.Equal(2, Host.GameObjects.Count(g => g.name == "Rocket(Clone)"));

		// The time bonus shows its effects 60 frames in: time scale 0.5, blur on, music pitch 0.6
		// and the heartbeat playing. By 600 frames later all of them are back to normal.
		Press(KeyCode.Alpha2);
		Host.Run(60);
		Assert.Equal(0.5f, Time.timeScale, 2);
		Assert.True(blur.enabled);
		Assert.Equal(0.6f, cam.audio.pitch, 3);
		Assert.True(ControllerXCode.audioSourceHeartBeatGame.isPlaying);
		Host.Run(600);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(blur.enabled);
		Assert.Equal(1f, cam.audio.pitch, 3);

		Press(KeyCode.Alpha3);
		Assert.True(shield.enabled);
		Assert.True(ControllerXCode.audioSourceShieldUse.isPlaying);
		Host.Run(200);
		Assert.False(shield.enabled);
		Assert.False(ControllerXCode.audioSourceShieldUse.isPlaying);
	}

	[Fact]
	public void ASecondBonusWaitsForTheFirstAndAPauseHoldsIt()
	{
		BuildTunnel();
		Light shield = plane.Find("Shield").light;
		// A second call with the same input while the first bonus is active logs "Shield is in
		// USE" instead of stacking. The later shield runs after the first ends, so the light stays
		// on past 150 frames and is off by 300.
		ControllerXCode.getInput(8);
		Host.Run(60);
		ControllerXCode.getInput(8);
		Assert.Contains("Shield is in USE", Debug.Lines);
		ControllerXCode.getInput(1);
		Host.Run(300);
		Assert.True(shield.enabled);
		ControllerXCode.getInput(2);
		Host.Run(150);
		Assert.True(shield.enabled);		// the second shield follows the first
		Host.Run(150);
		Assert.False(shield.enabled);
	}

	[Fact]
	public void GatesCostALifeUntilNoneIsLeftThenTheAircraftDiesAndInputsStop()
	{
		// With CurrentStars at 1, the first gate leaves both life counts at 0 with the aircraft
		// alive. The second gate gives -1 and kills it.
		PlayerPrefs.SetInt("CurrentStars", 1);
		BuildTunnel();
		GameObject gate = Trigger("G1", "Gate");
		Host.Run(2);
		Assert.False(gate);
		Assert.Equal(0, PlayerPrefs.GetInt("userGameLife"));
		Assert.Equal(0, PlayerPrefs.GetInt("userCurrentLife"));
		Assert.True(ControllerXCode.isUserAlive);

		Trigger("G2", "Gate");
		Host.Run(2);
		Assert.Equal(-1, PlayerPrefs.GetInt("userGameLife"));
		Assert.False(ControllerXCode.isUserAlive);
		Assert.False(plane);
		// After death, input 7 changes nothing: time stays at 1 and nothing is logged.
		ControllerXCode.getInput(7);
		Host.Run(5);
		Assert.Equal(1f, Time.timeScale);
		Assert.DoesNotContain("Use TimeBonus", Debug.Lines);
	}

	[Fact]
	public void PickupsAreCountedAndSectorsSetTheSpeedUntilTheLastEndsTheRun()
	{
		BuildTunnel();
		GameObject coin = Trigger("Coin", "Untagged", "Coin");
		coin.AddComponent<Animation>();
		Transform item = coin.transform.Find("Coin");
		item.gameObject.AddComponent<MeshRenderer>();
		item.gameObject.AddComponent<ControllerAnimationVisibility>();
		// Behind the camera it is out of view and can't be touched; in view on the aircraft, it is taken.
		coin.transform.position = cam.transform.position - cam.transform.forward * 5;
		Host.Run(2);
		Assert.True(coin);
		Assert.False(item.collider.enabled || coin.animation.enabled);
		coin.transform.position = plane.position;
		Host.Run(2);
		Assert.False(coin);
		// The bonus tag is read from either the trigger or its parent, so both pickups are
		// counted. The weapon bonus also opens the bay at speed 1.
		Trigger("Shield", "BonusShield", "Untagged");
		Trigger("Weapon", "Untagged", "BonusWeapon");
		Host.Run(2);
		Assert.Equal(1, PlayerPrefs.GetInt("EarnedShields"));
		Assert.Equal(1, PlayerPrefs.GetInt("EarnedWeapons"));
		AnimationState open = plane.animation["C4D Animation Take"];
		Assert.True(open.enabled);
		Assert.Equal(1f, open.speed);
		Trigger("Time", "Untagged", "BonusTime");
		Host.Run(20);
		Assert.Equal(1, PlayerPrefs.GetInt("EarnedTimes"));
		Assert.Equal(-1f, open.speed);		// no weapon left in the bonus slots: the bay closes

		// The sector number comes from the end of the name: SectorEnterance2 gives EnteredSector 2
		// and speed 4. The fourth entrance, the last of the four speeds, ends the run.
		Trigger("SectorEnterance2", "SectorEnterance");
		Host.Run(2);
		Assert.Equal(2, PlayerPrefs.GetInt("EnteredSector"));
		Assert.Equal(4f, control.velocityOfRigidBody);
		Trigger("SectorEnterance4", "SectorEnterance");
		Host.Run(2);
		Assert.True(ControllerXCode.isGameFinished);
		// Once the run is finished, a coin in the aircraft's path stays. About 600 frames later
		// the aircraft is gone.
		Trigger("Coin2", "Untagged", "Coin");
		Host.Run(2);
		Assert.Contains(Host.GameObjects, g => g.name == "Coin2Parent");
		Host.Run(600);
		Assert.False(plane);
	}

	[Fact]
	public void TurnRollsTheAircraftAndTheActionCameraSwapsTiltWhileTurned()
	{
		BuildTunnel();
		// Holding T rolls the aircraft 90 degrees, and releasing it rolls it back to 0.
		Input.SetKey(KeyCode.T, true);
		Host.Run(2);
		Assert.Equal(90f, plane.eulerAngles.z, 1);		// level: the turn goes left
		Input.SetKey(KeyCode.T, false);
		Host.Run(2);
		Assert.Equal(0f, plane.eulerAngles.z, 1);

		// Input 12 selects the action camera, which sits 2.25 behind the aircraft instead of 1.85.
		// After input 10, the right tilt raises the aircraft instead of moving it sideways.
		ControllerXCode.getInput(12);
		Assert.Equal(CameraOption.Camera2Action, ControllerXCode.selectedCamera);
		Host.Run(2);
		Assert.Equal(plane.position.z - 2.25f, cam.transform.position.z, 3);
		ControllerXCode.getInput(10);
		Host.Run(2);
		Vector3 at = plane.position;
		Input.acceleration = TiltRight;
		Host.Run(20);
		Assert.Equal(at.x, plane.position.x, 3);		// the yaw tilt now climbs
		Assert.True(plane.position.y > at.y + 0.05f);
		ControllerXCode.getInput(11);
		ControllerXCode.getInput(12);
		Assert.Equal(CameraOption.Camera1Standart, ControllerXCode.selectedCamera);

		// Drifting right, the aircraft stops at the corridor's side.
		Host.Run(240);
		Assert.InRange(plane.position.x, 1.6f, 1.7f);

		// Input 9 only logs an error. Input 4 loads level 0, recorded once.
		ControllerXCode.getInput(9);
		Assert.Contains("Error - Unrecognized input type", Debug.Lines);
		ControllerXCode.getInput(4);
		Host.Run(1);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Single(Application.loadHistory);
	}

	[Fact]
	public void TouchButtonActsOnPressAndOnlyOnReleaseOverIt()
	{
		BuildTunnel();
		ControllerGUIButton b = Button(0.5f, UnityInputType.UnityInputTypePause, UnityInputType.UnityInputTypeResume);
		// Pressing down over the button pauses and shows imageOver. Sliding off clears the
		// texture, and releasing away from the button does not fire the release action; only a
		// press and release over it resumes.
		Touch(b, true);
		Assert.True(ControllerXCode.isGamePaused);
		Assert.Same(b.imageOver, b.guiTexture.texture);
		Input.mousePosition = new Vector3(10, 700, 0);		// slides off the button
		Host.Run(1);
		Assert.Null(b.guiTexture.texture);
		Input.SetMouseButton(0, false);
		Host.Run(1);
		Assert.True(ControllerXCode.isGamePaused);
		Touch(b, true);
		Touch(b, false);
		Assert.False(ControllerXCode.isGamePaused);
	}

	[Fact]
	public void RocketsBreakGatesAndBurstOnWallsWhereTheAircraftStrikesSparks()
	{
		BuildTunnel();
		var gate = new GameObject("Gate") { tag = "Gate" };
		// The gate is 2 ahead of the aircraft, and input 6 fires a rocket at it. The rocket breaks
		// the gate and is used up, and the aircraft stays alive.
		gate.transform.position = plane.position + new Vector3(0, 0, 2);
		gate.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.2f);
		ControllerXCode.getInput(6);
		Host.Run(20);
		Assert.False(gate);
		Assert.DoesNotContain(Host.GameObjects, g => g.name == "Rocket(Clone)");
		Assert.True(ControllerXCode.isUserAlive);

		var wall = new GameObject("Wall") { tag = "Corridor" };
		wall.transform.position = plane.position + new Vector3(0, 0, 2);
		wall.AddComponent<BoxCollider>().size = new Vector3(2, 2, 0.2f);
		ControllerXCode.getInput(6);
		Host.Run(20);
		// A wall survives the rocket, which is used up. When the aircraft reaches the wall about
		// 40 frames later, a Spark appears.
		Assert.True(wall);
		Assert.DoesNotContain(Host.GameObjects, g => g.name == "Rocket(Clone)");
		Host.Run(40);
		Assert.Contains(Host.GameObjects, g => g.name == "Spark(Clone)");
	}

	[Fact]
	public void FirstLevelGatesGetATriggerAndAnimationThatPlaysWhenTheAircraftNears()
	{
		// No tunnel is built here; the statics give ControllerGate an aircraft to measure from.
		ControllerXCode.isUserAlive = true;
		ControllerXCode.currentAircraftTransform = new GameObject("Aircraft").transform;
		GameObject near = Gate("S2_Part", "G1_Gate"), level2 = Gate("S6_Part", "G1_Gate"), level3 = Gate("S11_Part", "G1_Gate");
		var clip = new AnimationClip { name = "Swing" };
		Spawn<ControllerGate>("Gates", c => {
			c.animationsLevel1Gate1 = new[] { clip, clip, clip };
			c.staticGatePercentOnSectors = new float[] { 0, 0 };
			c.distanceFromAircraftToStartAnimationBySector = new[] { 10f, 20f };
		});
		Host.Run(1);
		// The gate under S2 gets a trigger and a disabled GateAnimation with distance 20. The one
		// under S6 gets only an Animation, and the one under S11 gets neither.
		Assert.True(near.GetComponent<BoxCollider>().isTrigger);
		var anim = near.GetComponent<GateAnimation>();
		Assert.Equal(20f, anim.distanceFromAircraft);
		Assert.False(anim.enabled);
		Assert.NotNull(level2.GetComponent<Animation>());
		Assert.Null(level2.GetComponent<GateAnimation>());
		Assert.Null(level3.GetComponent<Animation>());

		// The camera on the aircraft sees the gate ahead; it plays once the aircraft is within its distance.
		new GameObject("Camera").AddComponent<Camera>().transform.parent = ControllerXCode.currentAircraftTransform;
		Host.Run(1);
		Assert.True(anim.enabled);
		Assert.False(near.animation.isPlaying);
		// The gate is at z 50, so moving the aircraft to z 35 puts it 15 away, within 20, and the
		// Swing clip starts.
		ControllerXCode.currentAircraftTransform.position = new Vector3(0, 0, 35);
		Host.Run(1);
		Assert.True(near.animation.IsPlaying("Swing"));
	}

	static GameObject Gate(string sector, string name)
	{
		// The sector parent is named after its part, and the position is set after parenting so
		// the gate sits at world z 50. The renderer lets the gate's visibility be judged.
		var gate = new GameObject(name) { tag = "Gate" };
		gate.transform.parent = new GameObject(sector).transform;
		gate.transform.position = new Vector3(0, 0, 50);
		gate.AddComponent<MeshRenderer>();
		return gate;
	}

	[Fact]
	public void MapGenerationFillsPartsAheadOfTheAircraftAndClearsThemBehind()
	{
		ControllerXCode.isGamePaused = false;
		ControllerXCode.isUserAlive = true;
		Transform craft = ControllerXCode.currentAircraftTransform = new GameObject("Aircraft").transform;
		GameObject coins = Host.CreatePrefab("Coins");
		coins.AddComponent<CoinSetPossibleLocation>();
		Spawn<ControllerMapGeneration>("Map", m => {
			m.coinSets = new[] { coins.transform };
			// There are 20 parts, 10 apart along z, and the empty percentages are 0, so every
			// generated part gets a coin set and a bonus.
			m.parts = Enumerable.Range(0, 20).Select(i => new GameObject("Part") { transform = { position = new Vector3(0, 0, i * 10) } }.transform).ToArray();
			m.bonusTime = m.bonusShield = m.bonusWeapon = Host.CreatePrefab("Bonus").transform;
			m.emptyCoinSetPercent = 0;
			m.emptyBonusPercent = 0;
			m.generationDistance = 170;
		});
		System.Func<string, int> count = n => Host.GameObjects.Count(g => g.name == n);
		Assert.Equal(16, count("Coins(Clone)"));
		Assert.Equal(16, count("Bonus(Clone)"));
		Host.Run(15);
		Assert.Equal(17, count("Coins(Clone)"));
		craft.position = new Vector3(0, 0, 45);
		Host.Run(15);
		// Moving the aircraft to z 45 takes the count from 17 to 16: four parts behind are cleared
		// and three are added ahead.
		Assert.Equal(16, count("Coins(Clone)"));		// parts 0-3 behind, 17-19 added
		Assert.Equal(16, count("Bonus(Clone)"));
	}
}
