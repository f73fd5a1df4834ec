// The mission scene around the fighting, as the scene and MissionManager.Start leave it: the player's ship
// with HUD, cameras and pads, the scene manager, the pools, and a mission manager whose own set-up (another
// job) stays off with its fields filled as Start fills them; plus fighter, wingman and missile builders.
using System;
using PathologicalGames;
using UnityEngine;

/// <summary>
/// Sets up a whole combat scene in its constructor: tagged objects, HUD parts, pools, a disabled
/// MissionManager, a SceneManager and the player's ship, all wired to each other. Its instance
/// builders then add wingmen, enemy fighters, squadrons and missiles, so a test must create a world
/// before calling any of them.
/// </summary>
public class CombatWorld
{
	/// <summary>
	/// The ship's control script; it is built while the ship is inactive, and the ship is switched
	/// on only after every field and the optional setup are in place.
	/// </summary>
	public scriptXwingOpen Player;
	public SceneManager Manager;
	public MissionManager Mission;
	/// <summary>
	/// The flight panel component, kept disabled; the wingman tests drive its orders by sending the
	/// Command message to its object.
	/// </summary>
	public OBJButtonTouch Command;
	public GameObject Indicator, Indicator2, Sound;
	/// <summary>
	/// Looked up by name on each read; the proximity layer is set to ignore collisions with this
	/// layer, and enemy missiles are put on it.
	/// </summary>
	public static int WeaponLayer { get { return LayerMask.NameToLayer("Weapons"); } }

	/// <summary>
	/// Deactivates the new object first when active is false, so components added afterwards do not
	/// wake until a later SetActive(true); with a parent, the object is snapped to that parent's
	/// origin.
	/// </summary>
	public static GameObject Obj(string name, string tag = null, Transform parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (!active) go.SetActive(false);
		if (tag != null) go.tag = tag;
		if (parent != null) { go.transform.parent = parent; go.transform.localPosition = Vector3.zero; }
		return go;
	}

	/// <summary>
	/// Deactivates the object around AddComponent so that setup runs before the component's Awake
	/// and OnEnable, then restores the earlier active state, so an object that was inactive stays
	/// inactive.
	/// </summary>
	public static T Add<T>(GameObject go, Action<T> setup = null) where T : Component
	{
		bool was = go.activeSelf;
		go.SetActive(false);
		T c = go.AddComponent<T>();
		if (setup != null) setup(c);
		go.SetActive(was);
		return c;
	}

	public static GameObject Prefab(string name, string tag = null)
	{
		// Only adds the optional tag to what Host.CreatePrefab returns.
		GameObject p = Host.CreatePrefab(name);
		if (tag != null) p.tag = tag;
		return p;
	}

	public static GameObject Part(GameObject parent, string name) { return Obj(name, null, parent.transform); }

	public static void Pools()
	{
		// The four named pools that Launch, the explosion effects and the wreck tests spawn into.
		foreach (string p in new[] { "Player", "Enemy", "Explosion", "Audio" }) PoolManager.Pools.Create(p);
	}

	public static Joystick3D Pad(string name)
	{
		// Built inactive so that the sprite exists and joystick and bg both point at the pad
		// itself before Joystick3D wakes.
		GameObject go = Obj(name, null, null, false);
		go.AddComponent<UISprite>();
		Joystick3D pad = go.AddComponent<Joystick3D>();
		pad.joystick = pad.bg = go;
		go.SetActive(true);
		return pad;
	}

	public CombatWorld(Action<scriptXwingOpen> setup = null)
	{
		// Medium difficulty unless a test says otherwise.
		scriptTiefighter.Easy = scriptTiefighter.Hard = false;
		// Statics carry over from one test to the next, so difficulty, control options and the
		// alive flags are reset each time.
		scriptTiefighter.Medium = true;
		// A test that needs a different rate sets it after the world is built, as the wreck test
		// does with 250.
		scriptTiefighter.DamageRate = scriptTiefighter.ScoreRate = SceneManager.DamageRate = 2;
		scriptPauseOptions.AccelerControls = false;
		scriptPauseOptions.GamePadControls = false;
		scriptXwingOpen.playerAlive = true;
		// Reset because a test that downs a wingman leaves this flag false.
		scriptWingMan.playerAlive = true;
		Pools();
		Sound = Prefab("Sound");
		// One shared sound object whose transform fills every sound slot below.
		Sound.AddComponent<AudioSource>().clip = new AudioClip();

		// HUD markers: name, life bar and acquire glyph (child 1); the lock marker.
		Indicator = Prefab("Indicator");
		Indicator2 = Prefab("Lock");
		foreach (var i in new[] { Indicator, Indicator2 }) i.AddComponent<UIFollowTarget>();
		Part(Indicator, "Name").AddComponent<UILabel>();
		Part(Indicator, "Acquire").AddComponent<scriptHUDTargetScale>();
		Part(Indicator, "Life").AddComponent<UISlider>();
		Part(Indicator2, "Glyph").AddComponent<scriptHUDMissileTargetScale>();
		Obj("UICamera", "UI Camera").AddComponent<Camera>();

		// Shared effects and lasers of the scene.
		Obj("SpaceFX").AddComponent<ParticleSystem>();
		Obj("Clouds", "CloudFX").AddComponent<ParticleEmitter>();
		Obj("Smoke", "BlackSmoke").AddComponent<ParticleEmitter>();
		// One particle system per laser tag; tests count BlueLaser particles to see shots and pass
		// these objects as the source of OnParticleCollision.
		foreach (string t in new[] { "BlueLaser", "EnemyRedLaser", "EnemyGreenLaser", "EnemyPurpleLaser", "EnemyBlueLaser" })
			Obj(t, t).AddComponent<ParticleSystem>();
		Obj("Accelerometer", "AccelerometerBasedControl").AddComponent<ControllerAccelerometer>();
		foreach (string t in new[] { "3DJoystick", "AltSpeedCTRL", "SpeedCTRL" }) Obj(t, t);

		// The flight control panel; its set-up is replaced by what it would find.
		GameObject panel = Obj("ControlCam", "ControlCam", null, false);
		Command = panel.AddComponent<OBJButtonTouch>();
		// Disabled before the sprites are assigned and the panel activated, so the panel's own
		// per-frame code does not run.
		Command.enabled = false;
		Command.SpeedButton = panel.AddComponent<UISprite>();
		Command.SpeedButtonShadow = Command.SpeedButton2 = Command.SpeedButton2Shadow = Command.SpeedButton;
		// Every button slot shares one UISprite, so a test can read the command button's
		// spriteName from that single sprite.
		Command.CommandButton = Command.CommandButtonShadow = Command.SpeedButton;
		panel.SetActive(true);

		foreach (string n in new[] { "HUD_Joystick", "HUD_LaserFire", "HUD_MissileFire", "HUD_HighSpeed", "HUD_HighSpeedAlt", "HUD_LowSpeed", "HUD_LowSpeedAlt", "CockpitView_Joystick" })
			Pad(n);
		Obj("HUD_MissileFireCNT").AddComponent<UISprite>();
		Obj("MissileCount").AddComponent<UILabel>();
		Obj("HUD_2ndWeaponSwitch");
		// Only Main Camera gets the MainCamera tag, making it the camera that Camera.main returns;
		// it also carries the ChaseCamera.
		foreach (string n in new[] { "Main Camera", "PlayerCamera", "SkyCamera" }) Obj(n, n == "Main Camera" ? "MainCamera" : null).AddComponent<Camera>();
		GameObject.Find("Main Camera").AddComponent<ChaseCamera>();
		// The spawn point is at the same spot as the ship, (0, 100, 0).
		Obj("PlayerSpawn1").transform.position = new Vector3(0, 100, 0);

		// The manager is disabled inside Add's setup, before it wakes, so its Start never runs;
		// the fields a test relies on are filled here instead. A floor of 100 puts the ship's
		// starting height right at the floor.
		Mission = Add<MissionManager>(Obj("MissionManager"), m => { m.enabled = false; m.NavPoint1Active = false; m.FlightFloor = 100; m.FlightCeiling = 600; });
		GameObject offscreen = Obj("Offscreen", null, null, false);
		offscreen.AddComponent<IndicatorPanel>();
		Mission.OffscreenIndicators = offscreen.AddComponent<OffscreenTargets>();
		offscreen.SetActive(true);

		GameObject sm = Obj("Prefab SceneManager", "sceneManager", null, false);
		Obj("Shield", null, sm.transform).AddComponent<UISprite>();
		Obj("DamageShip").AddComponent<UISprite>();
		Obj("LivesCount").AddComponent<UILabel>();
		Manager = sm.AddComponent<SceneManager>();
		// Found as the child created above, so the shield sprite hangs under the scene manager.
		Manager.ShieldGO = sm.transform.Find("Shield").gameObject;
		Manager.MissionManager = Mission;
		Manager.OffscreenTargets = Mission.OffscreenIndicators;
		Mission.SceneManager = Manager;
		// The manager and the mission point at each other, and the scene manager is activated only
		// after both links are set.
		sm.SetActive(true);

		// The player's ship as its prefab holds it.
		GameObject ship = Obj("Prefab Starfighter1", "Player", null, false);
		// The same point as PlayerSpawn1.
		ship.transform.position = new Vector3(0, 100, 0);
		ship.AddComponent<AudioSource>();
		ship.AddComponent<SphereCollider>().radius = 3;
		ship.AddComponent<Rigidbody>().useGravity = false;
		// The proximity sensor wakes nav points and turrets; weapons pass it (the layer matrix).
		GameObject proximity = Obj("Proximity", "PlayerProximity", ship.transform);
		proximity.layer = LayerMask.NameToLayer("Proximity");
		// Weapons pass through the proximity sensor because the two layers ignore each other in
		// the physics matrix.
		Physics.IgnoreLayerCollision(proximity.layer, WeaponLayer);
		var sensor = proximity.AddComponent<SphereCollider>();
		sensor.radius = 10;
		sensor.isTrigger = true;
		Player = ship.AddComponent<scriptXwingOpen>();
		Player.Red = true;
		Player.Missle1 = Obj("Missile", "HomingMissile", ship.transform).AddComponent<scriptHomingMissle>().transform;
		Player.CamTarget = Obj("CamTarget", null, ship.transform);
		Player.CamTarget.AddComponent<FollowObject>();
		Player.Body = Obj("Body", null, ship.transform);
		Player.Body.AddComponent<MeshRenderer>();
		// One wreck prefab fills both slots; the wreck test replaces OCStarfighter with its own.
		Player.ExplodedXwing = Player.OCStarfighter = Prefab("Wreck").transform;
		Player.damagefxSound = Player.BoundaryTurnSound = Sound.transform;
		Player.Cockpit = Obj("Cockpit", null, ship.transform);
		Player.Engines = Obj("Engines", null, ship.transform);
		Player.Reticle = Obj("Reticle");
		Player.Reticle2 = Obj("Reticle2");
		Player.MuzzleFlare1 = Obj("Flare1", null, ship.transform);
		Player.MuzzleFlare2 = Obj("Flare2", null, ship.transform);
		Player.Afterburners = new[] { Obj("Burner", null, ship.transform) };
		Player.FlightFX = new GameObject[0];
		var voice = new[] { Sound.transform, Sound.transform, Sound.transform };
		// Every voice slot shares one array of three entries, all the shared sound.
		Player.AttackCMDAudio = Player.DefendCMDAudio = Player.FormCMDAudio = Player.WaitingCMDAudio = Player.W1AttackAFFAudio = voice;
		Player.W2AttackAFFAudio = Player.W3AttackAFFAudio = Player.W1FormAFFAudio = Player.W2FormAFFAudio = Player.W3FormAFFAudio = voice;
		// Runs while the ship is still inactive, so a test's changes are in place before the
		// ship's scripts wake.
		if (setup != null) setup(Player);
		ship.SetActive(true);

		// The cross-links are set after the ship is active, on the mission manager and on the
		// panel alike.
		Mission.PlayerObject = ship;
		Mission.PlayerCMD = Player;
		Command.Manager = Manager;
		Command.MissionCMD = Mission;
		Command.PlayerCMD = Player;
		Command.PlayerOBJ = ship;
	}

	/// <summary>The wingmen MissionManager.Start spawns, and the formation points on the ship and left wingman.</summary>
	public scriptWingMan[] Wingmen()
	{
		Transform ship = Player.transform;
		var spots = new[] { ("WingManPositionLeft", -8f, 0f), ("WingManPositionLeftHigh", -8f, 4f), ("WingManPositionRight", 8f, 0f), ("WingManPositionRightHigh", 8f, 4f) };
		// Four formation spots are made children of the ship, 8 to the left or right, at height 0
		// or 4, and 4 behind.
		foreach (var (tag, x, y) in spots) Obj(tag, tag, ship).transform.localPosition = new Vector3(x, y, -4);
		// Each wingman starts 8 to its side and 10 behind the player, inactive.
		scriptWingMan left = Wing("WingManLeft", -8), right = Wing("WingManRight", 8);
		// The left form point hangs off the left wingman, 6 to its left and 4 behind; this is
		// where a right wingman flies when only one of them is in formation.
		Obj("LeftFormPoint", "WingManLeftFormPoint", left.transform).transform.localPosition = new Vector3(-6, 0, -4);
		// The wingmen are activated only after the form point exists.
		left.gameObject.SetActive(true);
		right.gameObject.SetActive(true);
		Mission.LeftWingmanCMD = left;
		Mission.RightWingmanCMD = right;
		return new[] { left, right };
	}

	scriptWingMan Wing(string tag, float x)
	{
		GameObject go = Obj(tag, tag, null, false);
		go.transform.position = Player.transform.position + new Vector3(x, 0, -10);
		go.AddComponent<AudioSource>();
		go.AddComponent<SphereCollider>().radius = 3;
		go.AddComponent<scriptSeekSteer>();
		go.AddComponent<Targeting>();
		scriptWingMan wm = go.AddComponent<scriptWingMan>();
		// Left and right are chosen by the tag alone, so exactly one of the two flags is true.
		wm.WingManLeft = tag == "WingManLeft";
		wm.WingManRight = !wm.WingManLeft;
		// Both start in formation and without missiles.
		wm.Red = wm.Formation = true;
		wm.HasMissiles = false;
		wm.Afterburners = Part(go, "Burner");
		wm.Engines = Part(go, "Engines");
		wm.MuzzleFlare1 = Part(go, "Flare1");
		wm.MuzzleFlare2 = Part(go, "Flare2");
		// The laser socket and its effect socket share a single child.
		wm.xwingLaserSocket = wm.xwingLaserSocketFX = Part(go, "Socket").transform;
		wm.laserSound = wm.AfterBurnSound = wm.MissileSound = Sound.transform;
		// Wingmen share the world's one indicator prefab.
		wm.MyIndicator = Indicator;
		return wm;
	}

	/// <summary>An enemy fighter prefab: steering, targeting, HUD marker, two guns and trails.</summary>
	public GameObject Fighter(Action<scriptTiefighter> setup = null)
	{
		// Returns an inactive prefab rather than a live fighter; Launch spawns it through the
		// Enemy pool, and Squadron1 hands it to the mission.
		GameObject p = Prefab("TieFighter", "Enemy");
		p.AddComponent<AudioSource>();
		p.AddComponent<SphereCollider>().radius = 3;
		p.AddComponent<Rigidbody>().useGravity = false;
		// With random waypoints switched on, the fighter steers through random points.
		p.AddComponent<scriptSeekSteer>().RandomWaypoints = true;
		p.AddComponent<scriptEnemyTargeting>();
		HUDIndicator hud = p.AddComponent<HUDIndicator>();
		hud.MyIndicator = Indicator;
		hud.MyIndicator2 = Indicator2;
		scriptTiefighter tf = p.AddComponent<scriptTiefighter>();
		tf.MuzzleFlare1 = Part(p, "Flare1");
		tf.MuzzleFlare2 = Part(p, "Flare2");
		tf.TieFighterLaserSocket1 = Part(p, "Socket1").transform;
		tf.TieFighterLaserSocket2 = Part(p, "Socket2").transform;
		tf.TrailLeft = Part(p, "TrailL");
		tf.TrailRight = Part(p, "TrailR");
		tf.EngineTrailLeft = Part(p, "Engine");
		// The three trails each get an ImprovedTrail.
		foreach (GameObject t in new[] { tf.TrailLeft, tf.TrailRight, tf.EngineTrailLeft }) t.AddComponent<ImprovedTrail>();
		tf.Afterburners = Part(p, "Burner");
		tf.Explosion = Prefab("Boom").transform;
		tf.LaserFXAudio = tf.AfterBurnSound = tf.MissileSound = Sound.transform;
		// Runs before the prefab is spawned, so every spawned copy carries the changes.
		if (setup != null) setup(tf);
		return p;
	}

	/// <summary>Squadron 1 of the mission: that many fighters, no radio lines.</summary>
	public void Squadron1(int size)
	{
		// A new prefab is built on every call.
		Mission.Squad1EnemyPrefab = Fighter().GetComponent<scriptTiefighter>();
		Mission.Squad1Size = size;
		// Both message lists share one empty array, so the squadron has no lines to play.
		Mission.Squadron1Msgs = Mission.Squadron2Msgs = new string[0];
	}

	/// <summary>A fighter out of the Enemy pool, started and armed (its targets picked).</summary>
	public scriptTiefighter Launch(Action<scriptTiefighter> setup = null, float z = -300)
	{
		// Spawns at (0, 100, z); the default z of -300 puts the fighter 300 units behind the
		// ship's start.
		Transform f = PoolManager.Pools["Enemy"].Spawn(Fighter(setup).transform, new Vector3(0, 100, z), Quaternion.identity);
		// Forty frames let the fighter start and pick its targets before it is returned.
		Host.Run(40);
		return f.GetComponent<scriptTiefighter>();
	}

	public static void Shoot(scriptTiefighter f, int hits)
	{
		// Each message counts as one BlueLaser hit, so hits gives the number of hits.
		for (int i = 0; i < hits; i++) f.gameObject.SendMessage("OnParticleCollision", GameObject.FindWithTag("BlueLaser"));
	}

	/// <summary>An enemy homing missile with its alert, set off on the Weapons layer.</summary>
	public scriptHomingMissleEnemy EnemyMissile(Transform parent)
	{
		GameObject m = Obj("EnemyMissile", "EnemyMissile1", parent, false);
		// Put on the Weapons layer so it passes the player's proximity sensor.
		m.layer = WeaponLayer;
		m.AddComponent<SphereCollider>().isTrigger = true;
		var missile = m.AddComponent<scriptHomingMissleEnemy>();
		missile.Explosion = new[] { Prefab("MissileBoom") };
		missile.ExplosionSound = new[] { Sound.transform };
		// One explosion, one sound and one time entry.
		missile.Times = new[] { 0.5f };
		missile.MissileAlert = Obj("MissileAlert", null, null, false);
		// The alert's looping audio sits on an inactive object of its own.
		missile.MissileAlert.AddComponent<AudioSource>().loop = true;
		return missile;
	}

	/// <summary>Exceptions and errors logged so far, one a line.</summary>
	public static string Errors() { return string.Join("\n", Debug.Lines.FindAll(l => l.StartsWith("Exception") || l.StartsWith("Error"))); }

	/// <summary>The fighters out of the Enemy pool (active).</summary>
	public static scriptTiefighter[] Fighters() { return UnityEngine.Object.FindObjectsOfType<scriptTiefighter>(); }
}
