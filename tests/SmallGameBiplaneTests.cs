// Biplane game: the menu that loads "WW1", the Nieuport 28 on keys, its damage, the dials and
// the bombs.
using System.Linq;
using UnityEngine;
using Xunit;

public class SmallGameBiplaneTests : GameTest
{
	/// <summary>
	/// The MeshRenderer exists because the tests read renderer.enabled on the propeller parts built
	/// with this method.
	/// </summary>
	static GameObject Part(string name)
	{
		var go = new GameObject(name);
		go.AddComponent<MeshRenderer>();
		return go;
	}

	static Nieuport28 BuildPlane()
	{
		// Only the fields the controller touches are filled; the cameras and wheels are bare
		// objects carrying the one component each needs.
		return Spawn<Nieuport28>("Nieuport28", p => {
			p.gameObject.AddComponent<Rigidbody>();
			p.gameObject.AddComponent<AudioSource>();
			p.contrail1 = new GameObject("Contrail1");
			p.contrail2 = new GameObject("Contrail2");
			p.propellerStatic = Part("PropellerStatic");
			p.propellerRunning = new GameObject("PropellerRunning");
			p.propellerOn = Part("PropellerOn");
			p.propellerOn1 = Part("PropellerOn1");
			p.BumperCam = new GameObject("BumperCam").AddComponent<Camera>();
			p.FollowCam = new GameObject("FollowCam").AddComponent<Camera>();
			p.aileronR = new GameObject("AileronR");
			p.aileronL = new GameObject("AileronL");
			p.rudder = new GameObject("Rudder");
			p.elevator = new GameObject("Elevator");
			p.wheelLeft = new GameObject("WheelLeft").AddComponent<WheelCollider>();
			p.wheelRight = new GameObject("WheelRight").AddComponent<WheelCollider>();
			p.wheelL = new GameObject("WheelL").transform;
			p.wheelR = new GameObject("WheelR").transform;
			p.meterWarning = new GameObject("Warning").AddComponent<GUITexture>();
			p.maximumSpeed = 20;
		});
	}

	[Fact]
	public void MenuButtonLoadsTheBiplaneScene()
	{
		// The button's style is named so that GUI.Click can find it; nothing loads until it is
		// clicked.
		Spawn<MainMenu>("Menu", m => m.testflightButton = new GUIStyle { name = "TestFlight" });
		Host.Run(1);
		Assert.Contains(GUI.Drawn, r => r.Kind == "Window");
		Assert.Empty(Application.loadHistory);
		GUI.Click("TestFlight");
		Host.Run(1);
		Assert.Equal(new[] { "WW1" }, Application.loadHistory);
	}

	[Fact]
	public void DamageShrinksTheHealthBarThenSmokesAndDestroysThePlane()
	{
		var bar = new GameObject("Health").AddComponent<GUITexture>();
		bar.pixelInset = new Rect(10, 10, 200, 20);
		// detonationDelay 1 leaves a gap between the fatal hit and the destruction; with no
		// deadReplacement, no level is loaded.
		var plane = Spawn<FighterDamageBETA>("Plane", d => { d.healthGUI = bar; d.detonationDelay = 1; });
		var smoke = new GameObject("Smoke").AddComponent<ParticleEmitter>();
		smoke.emit = false;
		smoke.transform.parent = plane.transform;

		plane.SendMessage("ApplyDamage", 40f);
		Host.Run(1);
		Assert.Equal(130f, bar.pixelInset.xMax, 3);		// 60 of 100 hit points: 10 + 0.6 x 200
		// 70 more damage takes the 60 remaining hit points below zero, and the smoke emitter under
		// the plane starts at once, before any frame runs.
		plane.SendMessage("ApplyDamage", 70f);
		Assert.True(smoke.emit);
		// Fifty frames after the fatal hit, the plane is still there and the bar is empty: xMax 10
		// means a width of 0.
		Host.Run(50);
		Assert.True(plane);
		Assert.Equal(10f, bar.pixelInset.xMax, 3);
		Host.Run(15);
		Assert.False(plane);
		Assert.Empty(Application.loadHistory);		// no wreck set: the scene goes on

		// With a wreck, the scene starts again once it is placed.
		plane = Spawn<FighterDamageBETA>("Plane", d => { d.healthGUI = bar; d.deadReplacement = Host.CreatePrefab("Wreck"); });
		// With a deadReplacement set, 100 damage kills at once and WW1 is reloaded on the next
		// frame.
		plane.SendMessage("ApplyDamage", 100f);
		Host.Run(1);
		Assert.Equal(new[] { "WW1" }, Application.loadHistory);
	}

	[Fact]
	public void ThrottleFliesTheBiplaneAndTheStickTurnsIt()
	{
		Nieuport28 plane = BuildPlane();
		Host.Run(1);
		Assert.True(plane.FollowCam.enabled);
		Assert.False(plane.propellerOn.renderer.enabled);

		// Holding LeftShift for 240 frames raises the throttle until the running propeller is
		// shown, gravity goes off and the plane has moved forward along z.
		Input.SetKey(KeyCode.LeftShift, true);
		Host.Run(240);
		Input.SetKey(KeyCode.LeftShift, false);
		Assert.True(plane.propellerOn.renderer.enabled);
		Assert.False(plane.propellerStatic.renderer.enabled);
		Assert.False(plane.rigidbody.useGravity);		// throttle past 1
		Assert.True(plane.speed > 20);
		Assert.True(plane.transform.position.z > 10);

		// The rudder reads the D key and the turn reads the Horizontal axis, so both are set. The
		// rudder shows 340, which is -20 degrees locally, and it returns to 0 once both are
		// released.
		Input.SetKey(KeyCode.D, true);
		Input.SetAxis("Horizontal", 1);
		Host.Run(4);
		Assert.Equal(340f, plane.rudder.transform.localEulerAngles.y, 1);
		Assert.Equal(30f, plane.transform.eulerAngles.y, 1);		// 10 degrees a step, taken a step late
		Input.SetKey(KeyCode.D, false);
		Input.SetAxis("Horizontal", 0);
		Host.Run(1);
		Assert.Equal(0f, plane.rudder.transform.localEulerAngles.y, 1);

		// C switches from the follow camera to the bumper camera.
		Input.SetKey(KeyCode.C, true);
		Host.Run(1);
		Assert.True(plane.BumperCam.enabled);
		Assert.False(plane.FollowCam.enabled);

		Input.SetKey(KeyCode.Space, true);
		Host.Run(2);		// the throttle drops to 0, and gravity is back from the next frame
		Assert.True(plane.engineIsStopped);
		Assert.True(plane.propellerStatic.renderer.enabled);
		Assert.True(plane.rigidbody.useGravity);
	}

	[Fact]
	public void DialNeedlesTurnWithSpeedAndAltitude()
	{
		var dials = Spawn<Instruments>("Instruments", i => {
			// Gravity is off so that the set velocity and height stay the same for the frame
			// measured.
			i.gameObject.AddComponent<Rigidbody>().useGravity = false;
			i.dialTex = new Texture2D(100, 100);
			i.needleTex = new Texture2D(40, 4);
			i.altDialTex = new Texture2D(100, 100);
			i.altNeedleTex = new Texture2D(40, 4);
			i.altDialPos = new Vector2(200, 0);
			i.topSpeed = 200; i.stopAngle = -90; i.topSpeedAngle = 90;
			i.topAltitude = 1000; i.topAltitudeAngle = 180;
		});
		dials.rigidbody.velocity = new Vector3(0, 0, 50 / 2.237f);		// 50 miles an hour
		dials.transform.position = new Vector3(0, 500, 0);
		Host.Run(1);
		Assert.Equal(50f, dials.speed, 2);
		GUI.Record[] drawn = GUI.Drawn.Where(r => r.Kind == "DrawTexture").ToArray();
		// The four draws are the speed dial, its needle, the altimeter dial and its needle, in
		// that order.
		Assert.Equal(4, drawn.Length);
		// Speed 50 of topSpeed 200 gives -90 + 0.25 x (90 - -90) = -45. The pivot (50, 50) is the
		// centre of the 100 x 100 dial at the origin.
		Assert.Equal(-45f, NeedleAngle(drawn[1], new Vector2(50, 50)), 1);		// a quarter of top speed
		Assert.Equal(Matrix4x4.identity, drawn[2].matrix);		// the altimeter's dial stays upright
		// Altitude 500 of 1000 gives half of topAltitudeAngle 180, which is 90. The pivot (250,
		// 50) is the centre of the dial placed at altDialPos (200, 0).
		Assert.Equal(90f, NeedleAngle(drawn[3], new Vector2(250, 50)), 1);		// half the top altitude
	}

	/// <summary>
	/// Maps a point 10 pixels right of the pivot through the draw matrix and returns its direction
	/// from the pivot in degrees. A rotation about the pivot leaves the pivot fixed, so this
	/// direction is the needle's rotation.
	/// </summary>
	static float NeedleAngle(GUI.Record needle, Vector2 pivot)
	{
		Vector3 p = needle.matrix.MultiplyPoint(new Vector3(pivot.x + 10, pivot.y, 0));
		return Mathf.Atan2(p.y - pivot.y, p.x - pivot.x) * Mathf.Rad2Deg;
	}

	[Fact]
	public void BombsLeaveTheHookAtSpeedAndBurstOnTheGround()
	{
		GameObject bomb = Host.CreatePrefab("Bomb");
		bomb.AddComponent<Rigidbody>();
		bomb.AddComponent<SphereCollider>();
		bomb.AddComponent<BombTrajectory>().explosion = Host.CreatePrefab("Boom");
		var hook = new GameObject("Hook");
		hook.transform.position = new Vector3(0, 0, 2);
		var launcher = Spawn<BombLauncher>("Plane", l => { l.projectile = bomb.rigidbody; l.bombHook = hook.transform; });
		// Turning the launcher 90 degrees about y points its forward along +x, so the dropped bomb
		// should leave at about (30, 0, 0).
		launcher.transform.rotation = Quaternion.Euler(0, 90, 0);
		// The ground is tagged enemy, so the bomb landing on it counts as an enemy hit and gives
		// the second burst counted below.
		var ground = new GameObject("Ground") { tag = "enemy" };
		ground.transform.position = new Vector3(0, -10, 0);
		ground.AddComponent<BoxCollider>().size = new Vector3(400, 10, 400);

		Host.Run(1);
		Assert.DoesNotContain(Host.GameObjects, g => g.name == "Bomb(Clone)");
		Input.SetButton("Fire1", true);
		Host.Run(1);
		GameObject dropped = Host.GameObjects.Single(g => g.name == "Bomb(Clone)");
		Assert.True((dropped.transform.position - hook.transform.position).magnitude < 1f);
		Assert.True((dropped.rigidbody.velocity - new Vector3(30, 0, 0)).magnitude < 0.2f);
		Host.Run(10);
		Assert.False(dropped);
		Assert.Equal(2, Host.GameObjects.Count(g => g.name == "Boom(Clone)"));		// an enemy hit adds a second burst
	}
}
