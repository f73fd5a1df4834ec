// The mission scene as it stands before MissionManager.Start: the player's HUD, pads and cameras that
// the ship's own scripts look up, the scene manager, the mission manager with its labels, message
// panels and cutscenes, the first nav point, and prefabs of the player's ship (in Resources), the
// wingmen and the radar. A test fills the fields it needs, then runs frames.
using System;
using System.Linq;
using PathologicalGames;
using UnityEngine;

public class MissionWorld
{
	public MissionManager Mission;
	public SceneManager Manager;
	public GameObject ShipPrefab, Indicator, Indicator2, NavIndicator;
	public NavPointScript Nav1;
	public Cutscene Intro, Ending;
	public UILabel HudMsg, CutMsg;
	public static readonly AudioClip Chime = new AudioClip();

	public static GameObject Obj(string name, string tag = null, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (tag != null) go.tag = tag;
		if (!active) go.SetActive(false);
		return go;
	}

	static T Label<T>(string name) where T : Component { return Obj(name).AddComponent<T>(); }

	/// <summary>A message panel: its label and the width bar that runs for the message's time.</summary>
	static GameObject Panel(string name, out UILabel text)
	{
		GameObject p = Obj(name);
		GameObject t = Obj("Text", null, p);
		text = t.AddComponent<UILabel>();
		t.AddComponent<TweenWidth>().enabled = false;
		return p;
	}

	public static GameObject Prefab(string name, string tag = null)
	{
		GameObject p = Host.CreatePrefab(name);
		if (tag != null) p.tag = tag;
		return p;
	}

	public MissionWorld()
	{
		scriptPauseOptions.AccelerControls = scriptPauseOptions.GamePadControls = false;
		scriptPauseOptions.FXMuted = false;
		scriptPauseOptions.AutoTarget = true;
		MusicVolumeCMD.MusicMuted = false;
		MissionManager.SelectedShip = null;
		AudioListener.volume = 1f;
		AudioListener.pause = false;
		Results.LivesLost = Results.Medal = 0;
		Results.TimeObjective = Results.SecondaryObjective = false;
		foreach (string p in new[] { "Player", "Enemy", "Explosion", "Audio" }) PoolManager.Pools.Create(p);

		// HUD markers (name, acquire glyph as child 1, life bar; lock glyph) and the nav marker.
		Indicator = Prefab("Indicator");
		Indicator.AddComponent<UIFollowTarget>();
		Obj("Name", null, Indicator).AddComponent<UILabel>();
		Obj("Acquire", null, Indicator).AddComponent<scriptHUDTargetScale>();
		Obj("Life", null, Indicator).AddComponent<UISlider>();
		Indicator2 = Prefab("Lock");
		Indicator2.AddComponent<UIFollowTarget>();
		Obj("Glyph", null, Indicator2).AddComponent<scriptHUDMissileTargetScale>();
		NavIndicator = Prefab("NavIndicator");
		NavIndicator.AddComponent<UIFollowTarget>();
		Obj("Distance", null, NavIndicator).AddComponent<UILabel>();
		Obj("UICamera", "UI Camera").AddComponent<Camera>();

		// What the player's ship finds in the scene.
		Obj("SpaceFX").AddComponent<ParticleSystem>();
		Obj("Clouds", "CloudFX").AddComponent<ParticleEmitter>();
		Obj("Smoke", "WhiteSmoke").AddComponent<ParticleEmitter>();
		foreach (string t in new[] { "BlueLaser", "RedLaser" }) Obj(t, t).AddComponent<ParticleSystem>();
		Obj("Accelerometer", "AccelerometerBasedControl").AddComponent<ControllerAccelerometer>();
		foreach (string t in new[] { "3DJoystick", "AltSpeedCTRL", "SpeedCTRL" }) Obj(t, t);
		GameObject panel = Obj("ControlCam", "ControlCam", null, false);
		OBJButtonTouch command = panel.AddComponent<OBJButtonTouch>();
		command.enabled = false;
		command.SpeedButton = command.SpeedButtonShadow = command.SpeedButton2 = command.SpeedButton2Shadow = panel.AddComponent<UISprite>();
		command.CommandButton = command.CommandButtonShadow = command.SpeedButton;
		panel.SetActive(true);
		foreach (string n in new[] { "HUD_Joystick", "HUD_LaserFire", "HUD_MissileFire", "HUD_HighSpeed", "HUD_HighSpeedAlt", "HUD_LowSpeed", "HUD_LowSpeedAlt", "CockpitView_Joystick" })
		{
			GameObject go = Obj(n, null, null, false);
			go.AddComponent<UISprite>();
			Joystick3D pad = go.AddComponent<Joystick3D>();
			pad.joystick = pad.bg = go;
			go.SetActive(true);
		}
		Obj("HUD_MissileFireCNT").AddComponent<UISprite>();
		Obj("MissileCount").AddComponent<UILabel>();
		Obj("HUD_2ndWeaponSwitch");
		Obj("CamTargetSocket");
		GameObject cam = Obj("Main Camera", "MainCamera");
		cam.AddComponent<Camera>();
		cam.AddComponent<ChaseCamera>();
		cam.AddComponent<AudioSource>().clip = new AudioClip();
		cam.AddComponent<AudioListener>();
		Obj("PlayerCamera").AddComponent<Camera>();
		Obj("SkyCamera").AddComponent<Camera>();
		Obj("RadarBGCamera").AddComponent<Camera>();
		GameObject spawn = Obj("PlayerSpawn1");
		spawn.transform.position = new Vector3(0, 300, 0);
		for (int i = 0; i < 3; i++) Obj("Waypoint" + i, "Waypoint").transform.position = new Vector3(i * 100, 320, 200);

		// The player's ship prefab, loaded by the selected ship's name.
		ShipPrefab = Ship("E15 STARFIGHTER Prefab");

		// The off-screen indicators start before the mission manager, which rescans them at its start.
		GameObject offscreenObj = Obj("Offscreen", null, null, false);
		offscreenObj.AddComponent<IndicatorPanel>();
		OffscreenTargets offscreen = offscreenObj.AddComponent<OffscreenTargets>();
		offscreenObj.SetActive(true);

		GameObject mm = Obj("MissionManager", null, null, false);
		Mission = mm.AddComponent<MissionManager>();
		Mission.PlayerSpawn1 = spawn.transform;
		Mission.FlightFloor = 250;
		Mission.FlightCeiling = 600;
		Mission.SheetName = "Missions";
		Mission.MsgSound = Chime;
		Mission.MissionTitleOBJ = Label<UILabel>("Title");
		Mission.MissionObjectivesOBJ = Label<UILabel>("Objectives");
		Mission.CurrentObjectivesOBJ = Label<UILabel>("CurrentObjective");
		Mission.MissionLogOBJ = Label<UILabel>("Log");
		Mission.PortraitIMG = Label<UISprite>("Portrait");
		Mission.PortraitName = Label<UILabel>("PortraitName");
		Mission.CPortraitIMG = Label<UISprite>("CPortrait");
		Mission.CPortraitName = Label<UILabel>("CPortraitName");
		Mission.CMDHUDMsg = Panel("CMDHUDMsg", out HudMsg);
		Mission.CutSceneMSG = Panel("CutSceneMSG", out CutMsg);
		Mission.CutSceneUI = Obj("CutSceneUI");
		Mission.SkipButton = Obj("SkipButton");
		Mission.GameUI = Obj("GameUI");
		Mission.MenuUI = Obj("MenuUI", null, null, false);
		Mission.ControlStick = Obj("ControlStick");
		Mission.HUDElements = new[] { Obj("HUD1"), Obj("HUD2") };
		Mission.ChaseCam = cam.GetComponent<ChaseCamera>();
		GameObject radar = Prefab("RadarPrefab");
		Obj("RadarCam", null, radar).AddComponent<Camera>();
		Mission.Radar = radar;
		Mission.OffscreenIndicators = offscreen;

		// The scene manager.
		GameObject sm = Obj("Prefab SceneManager", "sceneManager", null, false);
		Obj("Shield", null, sm).AddComponent<UISprite>();
		Obj("DamageShip").AddComponent<UISprite>();
		Obj("LivesCount").AddComponent<UILabel>();
		Manager = sm.AddComponent<SceneManager>();
		Manager.ShieldGO = sm.transform.Find("Shield").gameObject;
		Manager.MissionManager = Mission;
		Manager.OffscreenTargets = Mission.OffscreenIndicators;
		Mission.SceneManager = Manager;
		sm.SetActive(true);

		// The first nav point, hidden until the mission shows it.
		Mission.NavPoint1 = Nav("NavPoint1", new Vector3(0, 300, 400));
		Nav1 = Mission.NavPoint1.GetComponent<NavPointScript>();

		Intro = Scene("Cutscene1");
		Ending = Scene("Cutscene2");
		Mission.Cutscene1 = Intro.gameObject;
		Mission.Cutscene1CMD = Intro;
		Mission.Cutscene2 = Ending.gameObject;
		Mission.Cutscene2CMD = Ending;
	}

	/// <summary>A ship prefab as the hangar's ships are made: tag, collider, body, camera target, sockets.</summary>
	public GameObject Ship(string name, Action<scriptXwingOpen> setup = null)
	{
		GameObject ship = Prefab(name, "Player");
		ship.AddComponent<AudioSource>();
		ship.AddComponent<SphereCollider>().radius = 3;
		ship.AddComponent<Rigidbody>().useGravity = false;
		ship.AddComponent<AutoTargetScript1>();
		Obj("Proximity", "PlayerProximity", ship).AddComponent<SphereCollider>().radius = 10;
		GameObject missile = Obj("Missile", "HomingMissile", ship);
		missile.AddComponent<scriptHomingMissle>();
		GameObject camTarget = Obj("CamTarget", null, ship);
		camTarget.AddComponent<ChaseTarget>();
		GameObject body = Obj("Body", null, ship);
		body.AddComponent<MeshRenderer>();
		foreach (string t in new[] { "WingManPositionLeft", "WingManPositionLeftHigh", "WingManPositionRight", "WingManPositionRightHigh", "WingManLeftFormPoint" })
			Obj(t, t, ship);
		scriptXwingOpen x = ship.AddComponent<scriptXwingOpen>();
		x.E15 = x.Red = true;
		x.Missle1 = missile.transform;
		x.CamTarget = camTarget;
		x.Body = body;
		x.ExplodedXwing = x.OCStarfighter = Prefab("Wreck").transform;
		GameObject sound = Prefab("Sound");
		sound.AddComponent<AudioSource>().clip = new AudioClip();
		x.damagefxSound = x.BoundaryTurnSound = sound.transform;
		x.xwingLaserSocketFX = x.xwingLaserSocket2FX = Obj("SocketFX", null, ship).transform;
		x.Cockpit = Obj("Cockpit", null, ship);
		x.Engines = Obj("Engines", null, ship);
		x.Reticle = Obj("Reticle", null, ship);
		x.Reticle2 = Obj("Reticle2", null, ship);
		x.MuzzleFlare1 = Obj("Flare1", null, ship);
		x.MuzzleFlare2 = Obj("Flare2", null, ship);
		x.Afterburners = new[] { Obj("Burner", null, ship) };
		x.FlightFX = new GameObject[0];
		if (setup != null) setup(x);
		Resources.Register(name, ship);
		return ship;
	}

	/// <summary>A wingman prefab: steering, targeting and the wingman's own script, tagged for its side.</summary>
	public GameObject Wingman(string name, bool left)
	{
		GameObject w = Prefab(name, left ? "WingManLeft" : "WingManRight");
		w.AddComponent<SphereCollider>().radius = 3;
		w.AddComponent<Rigidbody>().useGravity = false;
		w.AddComponent<scriptSeekSteer>();
		w.AddComponent<Targeting>();
		scriptWingMan s = w.AddComponent<scriptWingMan>();
		s.E15 = s.Red = true;
		s.WingManLeft = left;
		s.WingManRight = !left;
		s.MyIndicator = Indicator;
		s.Afterburners = Obj("Burner", null, w);
		s.MuzzleFlare1 = Obj("Flare1", null, w);
		s.MuzzleFlare2 = Obj("Flare2", null, w);
		return w;
	}

	/// <summary>A nav point, hidden until shown, with its HUD marker.</summary>
	public GameObject Nav(string name, Vector3 at)
	{
		GameObject nav = Obj(name, null, null, false);
		nav.transform.position = at;
		nav.AddComponent<SphereCollider>().isTrigger = true;
		NavPointScript s = nav.AddComponent<NavPointScript>();
		s.MyIndicator = NavIndicator;
		s.MissionManager = Mission;
		return nav;
	}

	/// <summary>A structure with its HUD marker (off until it becomes a target), a collider and its rubble prefab.</summary>
	public T Structure<T>(string name, Vector3 at, Action<T> setup = null) where T : MonoBehaviour
	{
		GameObject go = Obj(name, null, null, false);
		go.transform.position = at;
		go.AddComponent<BoxCollider>();
		HUDIndicator hud = go.AddComponent<HUDIndicator>();
		hud.enabled = false;
		hud.MyIndicator = Indicator;
		hud.MyIndicator2 = Indicator2;
		T s = go.AddComponent<T>();
		Transform rubble = Prefab(name + "Rubble").transform;
		var enemy = s as EnemyStructureManager;
		if (enemy != null) enemy.ExplodedStructure = rubble;
		var friend = s as FriendlyStructureManager;
		if (friend != null) friend.ExplodedStructure = rubble;
		if (setup != null) setup(s);
		go.SetActive(true);
		return s;
	}

	/// <summary>Sends a hit as the engine would: a particle collision from, or a trigger entry of, an object with that tag.</summary>
	public static void Hit(Component target, string tag, bool trigger = false)
	{
		GameObject shot = Obj(tag + "Shot", tag);
		shot.transform.position = new Vector3(0, -10000, 0);
		if (trigger) target.gameObject.SendMessage("OnTriggerEnter", shot.AddComponent<SphereCollider>());
		else target.gameObject.SendMessage("OnParticleCollision", shot);
		UnityEngine.Object.Destroy(shot);
	}

	/// <summary>An enemy fighter prefab for the squadrons: steering, targeting, HUD marker, guns and trails.</summary>
	public scriptTiefighter Fighter()
	{
		GameObject p = Prefab("TieFighter", "Enemy");
		p.AddComponent<AudioSource>();
		p.AddComponent<SphereCollider>().radius = 3;
		p.AddComponent<Rigidbody>().useGravity = false;
		p.AddComponent<scriptSeekSteer>().RandomWaypoints = true;
		p.AddComponent<scriptEnemyTargeting>();
		HUDIndicator hud = p.AddComponent<HUDIndicator>();
		hud.MyIndicator = Indicator;
		hud.MyIndicator2 = Indicator2;
		scriptTiefighter tf = p.AddComponent<scriptTiefighter>();
		tf.LaserPrefab = Prefab("Laser");
		tf.LaserPrefab.AddComponent<ParticleSystem>();
		tf.MuzzleFlare1 = Obj("Flare1", null, p);
		tf.MuzzleFlare2 = Obj("Flare2", null, p);
		tf.TieFighterLaserSocket1 = tf.TieFighterLaserSocket2 = Obj("Socket", null, p).transform;
		tf.TrailLeft = Obj("TrailL", null, p);
		tf.TrailRight = Obj("TrailR", null, p);
		tf.EngineTrailLeft = Obj("Engine", null, p);
		foreach (GameObject t in new[] { tf.TrailLeft, tf.TrailRight, tf.EngineTrailLeft }) t.AddComponent<ImprovedTrail>();
		tf.Afterburners = Obj("Burner", null, p);
		tf.Explosion = Prefab("Boom").transform;
		GameObject sound = Prefab("FighterSound");
		sound.AddComponent<AudioSource>().clip = new AudioClip();
		tf.LaserFXAudio = tf.AfterBurnSound = tf.MissileSound = sound.transform;
		return tf;
	}

	/// <summary>A cutscene object, inactive until the mission plays it: its camera, look-at and follow scripts, a target.</summary>
	Cutscene Scene(string name)
	{
		GameObject go = Obj(name, null, null, false);
		GameObject csCam = Obj(name + "Cam", null, go);
		csCam.AddComponent<Camera>();
		csCam.AddComponent<AudioListener>();
		Cutscene cs = go.AddComponent<Cutscene>();
		cs.CSCam = csCam.GetComponent<Camera>();
		cs.LookAtCMD = csCam.AddComponent<SmoothLookAt>();
		cs.FollowCMD = csCam.AddComponent<ChaseCamera>();
		cs.Target1 = Obj(name + "Target", null, go);
		cs.Target1.AddComponent<ChaseTarget>();
		cs.CutSceneMusic = new AudioClip();
		return cs;
	}

	/// <summary>Starts the mission (Awake, then Start on the first frame).</summary>
	public MissionWorld Start(int frames = 1)
	{
		Mission.gameObject.SetActive(true);
		Host.Run(frames);
		return this;
	}

	public GameObject Player { get { return Mission.PlayerObject; } }

	/// <summary>Runs that many seconds of frames.</summary>
	public static void Seconds(float s) { Host.Run(Mathf.RoundToInt(s * 60)); }

	/// <summary>The enemy fighters out in the scene.</summary>
	public static scriptTiefighter[] Fighters() { return UnityEngine.Object.FindObjectsOfType<scriptTiefighter>(); }

	/// <summary>Fails with the exceptions logged so far, if any.</summary>
	public static void NoErrors()
	{
		string e = string.Join("\n", Debug.Lines.Where(l => l.StartsWith("Exception")));
		Xunit.Assert.True(e.Length == 0, e);
	}
}
