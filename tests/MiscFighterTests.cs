// The older fighters (scriptXwing, scriptXwingLevel2, scriptXwingTrench/2, scriptXwingOpenBak) and the trench scripts.
using System.Linq;
using UnityEngine;
using Xunit;

public class MiscFighterTests : GameTest
{
	/// <summary>
	/// One camera is shared by every pad a test builds. It is made on first use, below the play
	/// area.
	/// </summary>
	Camera padCam;

	/// <summary>A touch pad seen by its own camera, off to the side of the play area.</summary>
	Joystick3D Pad(float x)
	{
		if (padCam == null) padCam = MiscKit.Obj("PadCam", "Untagged", new Vector3(0, -100, 0)).AddComponent<Camera>();
		GameObject root = MiscKit.Obj("Pad", "Untagged", new Vector3(x, -100, 5)), knob = MiscKit.Obj("Knob"), bg = MiscKit.Obj("Bg");
		// The pad root is inactive while joystick, bg and cam are assigned, so Joystick3D wakes
		// with them set.
		root.SetActive(false);
		knob.transform.parent = root.transform;
		knob.transform.localPosition = Vector3.zero;
		knob.AddComponent<SphereCollider>();
		bg.transform.parent = root.transform;
		bg.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		var pad = root.AddComponent<Joystick3D>();
		pad.joystick = knob; pad.bg = bg; pad.cam = padCam;
		root.SetActive(true);
		return pad;
	}

	Touch Finger(int id, Joystick3D pad, float dx, TouchPhase phase)
	{
		// The touch lands on the pad's centre in the pad camera's screen space, shifted dx pixels
		// along x.
		Vector3 s = padCam.WorldToScreenPoint(pad.transform.position);
		return new Touch { fingerId = id, position = new Vector2(s.x + dx, s.y), phase = phase };
	}

	/// <summary>Puts a finger on each pad (one frame), then drags each by dx pixels and holds.</summary>
	void Press(params (Joystick3D pad, float dx)[] fingers)
	{
		// Finger ids follow argument order, so each finger keeps its id across the Began and Moved
		// frames. The Moved touches stay set after return, which holds the drag.
		Input.SetTouches(fingers.Select((f, i) => Finger(i, f.pad, 0, TouchPhase.Began)).ToArray());
		Host.Run(1);
		Input.SetTouches(fingers.Select((f, i) => Finger(i, f.pad, f.dx, TouchPhase.Moved)).ToArray());
	}

	static Transform At(float x) { return MiscKit.Obj("Socket", "Untagged", new Vector3(x, 50, 0)).transform; }

	static int Shots(string name, Transform socket)
	{
		// Counts prefab clones sitting exactly on the socket, which is how shots from one socket
		// are told apart.
		return Host.GameObjects.Count(g => g.name == name + "(Clone)" && g.transform.position == socket.position);
	}

	static void RunUntil(System.Func<bool> done)
	{
		// Steps at most 600 frames (60 * 10), stopping early once done is true, then fails if it
		// never became true.
		for (int i = 0; i < 60 * 10 && !done(); i++) Host.Run(1);
		Assert.True(done());
	}

	static Light Glow() { return MiscKit.Obj("Glow").AddComponent<Light>(); }

	static MeshRenderer Hull(GameObject ship)
	{
		GameObject hull = MiscKit.Obj("Hull");
		hull.transform.parent = ship.transform;
		return hull.AddComponent<MeshRenderer>();
	}

	/// <summary>The trench run's ship as the scene holds it: flares, pads, glows, a hull, a tailing TIE, a trigger body.</summary>
	scriptXwingTrench Trench(SceneManager sm, out scriptTrenchTie tie)
	{
		// The four EngineFlare objects exist before the ship is built.
		for (int i = 1; i <= 4; i++) MiscKit.Obj("EngineFlare" + i);
		var go = MiscKit.Obj("Prefab Starfighter1", "Xwing");
		// The ship stays inactive until every field is set, so it wakes with pads, glows, hull and
		// TIE in place.
		go.SetActive(false);
		go.AddComponent<AudioSource>();
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<SphereCollider>();
		Hull(go);
		tie = MiscKit.Obj("Tie").AddComponent<scriptTrenchTie>();
		tie.Laser = MiscKit.Prefab("TieBolt").transform;
		tie.LaserSocket = tie.transform;
		var ship = go.AddComponent<scriptXwingTrench>();
		ship.managerObject = sm.gameObject;
		ship.moveTouchPad = Pad(-2); ship.fireTouchPad = Pad(2);
		ship.engineGlow1 = Glow(); ship.engineGlow2 = Glow(); ship.engineGlow3 = Glow(); ship.engineGlow4 = Glow();
		ship.TieFighter1 = tie.gameObject;
		go.SetActive(true);
		return ship;
	}

	[Fact]
	public void TrenchBarOnTheLastLifeWithABeatingHighScoreGoesToNameEntry()
	{
		SceneManager sm = MiscKit.Manager("Level5");
		SceneManager.lives = 1;
		SceneManager.score = 5000;
		// The table runs from 5000 down to 1000, so a score of 5000 ties Score1 and beats the
		// rest.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetFloat("Score" + i, 6000 - 1000 * i);
		scriptTrenchTie tie;
		scriptXwingTrench ship = Trench(sm, out tie);
		var bar = MiscKit.Obj("Bar", "TrenchBar", new Vector3(0, 0, 10));
		var box = bar.AddComponent<BoxCollider>();
		box.isTrigger = true;
		// The bar is a 4x1x1 trigger 10 ahead, and the ship meets it within the first 40 steps.
		box.size = new Vector3(4, 1, 1);
		var bars = MiscKit.Obj("Bars", "TrenchBarControl").AddComponent<scriptTrenchBarControl>();
		bars.TrenchBars = new[] { bar.transform };

		Host.Run(40);
		// Hitting the bar on the last life kills the player and saves 5000 as HIGHSCORE. It also
		// hides the hull, mutes the audio, and stops the bars and the TIE.
		Assert.False(scriptXwingTrench.playerAlive);
		Assert.Equal(0, SceneManager.lives);
		Assert.Equal(5000, PlayerPrefs.GetInt("HIGHSCORE"));
		Assert.False(ship.GetComponentInChildren<MeshRenderer>().enabled);
		Assert.True(ship.audio.mute);
		Assert.False(bars.running);
		Assert.False(tie.playerAlive);
		float z = bar.transform.position.z;
		// The bar no longer moves, and no level loads for 180 steps. Name entry has loaded by 360.
		Host.Run(60 * 3);
		Assert.Equal(z, bar.transform.position.z);
		Assert.Empty(Application.loadHistory);
		Host.Run(60 * 3);
		Assert.Equal(new[] { "ScreenEnterName" }, Application.loadHistory);
		MiscKit.NoErrors();
	}

	[Fact]
	public void TrenchDeathRespawnsWithLivesLeftReloadsWithTorpedoesAndEndsBelowTheTable()
	{
		SceneManager sm = MiscKit.Manager("Level4");
		var clock = MiscKit.Obj("Clock", "TimeManager").AddComponent<scriptTrenchTime>();
		scriptTrenchTie tie;
		scriptXwingTrench ship = Trench(sm, out tie);
		// One step wakes the ship before it is moved and hit.
		Host.Run(1);
		ship.transform.position = new Vector3(1, 1, 0);
		MiscKit.Hit(ship, "DSTurboLaser");
		// A DSTurboLaser hit leaves lives at 2, and two steps later the clock has stopped. The
		// respawn puts the ship at (0, 3, 0) and turns the hull, sound, clock and TIE back on.
		Assert.Equal(2, SceneManager.lives);
		Host.Run(2);
		Assert.False(clock.running);
		Host.Run(60 * 6);
		Assert.True(scriptXwingTrench.playerAlive);
		Assert.Equal(new Vector3(0, 3, 0), ship.transform.position);
		Assert.True(ship.GetComponentInChildren<MeshRenderer>().enabled);
		Assert.False(ship.audio.mute);
		Assert.True(clock.running && tie.playerAlive);
		Assert.Empty(Application.loadHistory);

		// With ProtonTorp true, dying on the bar ends with Level5 loading.
		ship.ProtonTorp = true;
		MiscKit.Hit(ship, "TrenchBar");
		Host.Run(60 * 6);
		Assert.Equal(new[] { "Level5" }, Application.loadHistory);

		// The last life with a score under every table entry ends the game.
		sm = MiscKit.Manager("Level5");
		SceneManager.lives = 1;
		// Every table entry is 9000 and HIGHSCORE is 0, so this score sits below all of them.
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetFloat("Score" + i, 9000);
		PlayerPrefs.SetInt("HIGHSCORE", 0);
		ship = Trench(sm, out tie);
		Host.Run(1);
		MiscKit.Obj("Bars", "TrenchBarControl").AddComponent<scriptTrenchBarControl>();
		Host.Run(1);
		MiscKit.Hit(ship, "TrenchBar");
		Host.Run(60 * 6);
		Assert.Equal(new[] { "ScreenGameOver" }, Application.loadHistory);
		MiscKit.NoErrors();
	}

	[Fact]
	public void TrenchShipFiresItsFourCannonsOutOfStepOrSixTorpedoesWhenArmed()
	{
		SceneManager sm = MiscKit.Manager("Level5");
		scriptTrenchTie tie;
		scriptXwingTrench ship = Trench(sm, out tie);
		ship.xwinglasers = MiscKit.Prefab("Bolt").transform;
		ship.xwingLaserSocket = At(1); ship.xwingLaserSocket2 = At(2); ship.xwingLaserSocket3 = At(3); ship.xwingLaserSocket4 = At(4);
		Time.timeScale = 0.93f;	// frames that don't divide the cooldowns
		Press((ship.fireTouchPad, 0));
		Host.Run(74);
		// With timeScale 0.93 over 74 steps, the four sockets fire 5, 2, 2 and 3 bolts, so the
		// cannons don't fire in lockstep.
		Assert.Equal(new[] { 5, 2, 2, 3 }, new[] { ship.xwingLaserSocket, ship.xwingLaserSocket2, ship.xwingLaserSocket3, ship.xwingLaserSocket4 }.Select(s => Shots("Bolt", s)));

		// Once armed, six torpedoes leave socket 5 within 240 steps and the ammo reaches 0. The
		// first socket stays at 5 bolts, so no cannon fires meanwhile.
		ship.ProtonTorp = true;
		ship.ProtonTorpedo = MiscKit.Prefab("Torpedo").transform;
		ship.ProtonTorpedoSocket1 = At(5);
		Host.Run(60 * 4);
		Assert.Equal(6, Shots("Torpedo", ship.ProtonTorpedoSocket1));
		Assert.Equal(0, ship.ProtonTorpAmmo);
		Assert.Equal(5, Shots("Bolt", ship.xwingLaserSocket));
		MiscKit.NoErrors();
	}

	[Fact]
	public void Trench2ExhaustPortCostsALifeStopsTheWallsAndGameOverSendsToGameOverScreen()
	{
		SceneManager sm = MiscKit.Manager("Level5");
		SceneManager.lives = 1;
		for (int i = 1; i <= 4; i++) MiscKit.Obj("EngineFlare" + i);
		var front = Spawn<scriptTrench>("Trench1");
		var back = Spawn<scriptTrenchBack>("Trench2");
		var ship = Spawn<scriptXwingTrench2>("Prefab Starfighter1", s =>
		{
			s.managerObject = sm.gameObject; s.moveTouchPad = Pad(-2); s.fireTouchPad = Pad(2); s.Trench1 = front.gameObject; s.Trench2 = back.gameObject;
			s.engineGlow1 = Glow(); s.engineGlow2 = Glow(); s.engineGlow3 = Glow(); s.engineGlow4 = Glow();
		});
		Host.Run(1);
		// Nineteen GreenLaser hits leave the shield at 10. The exhaust-port hit then stops both
		// walls and sets gameOver.
		MiscKit.Hit(ship, "GreenLaser", 19);
		Assert.Equal(10, SceneManager.shield);
		MiscKit.Hit(ship, "ExhaustPort");
		Assert.True(front.stop && back.stop);
		Assert.True(SceneManager.gameOver);
		Assert.False(scriptXwingTrench2.playerAlive);
		Host.Run(60 * 6);
		Assert.Equal(new[] { "ScreenGameOver" }, Application.loadHistory);
		// After game over, lives read 5 and shield reads 200 again.
		Assert.Equal(5, SceneManager.lives);
		Assert.Equal(200, SceneManager.shield);
		MiscKit.NoErrors();
	}

	[Fact]
	public void TrenchWallsLeapfrogBarsReturnAtRandomHeightsAndTheClockLetsThemOutInTurn()
	{
		var front = Spawn<scriptTrench>("Trench1");
		var back = Spawn<scriptTrenchBack>("Trench2", t => t.transform.position = new Vector3(0, 0, 100));
		// After 330 steps the walls have traded places, the front near 90 and the back near -10.
		Host.Run(330);
		Assert.InRange(front.transform.position.z, 89f, 91f);
		Assert.InRange(back.transform.position.z, -11f, -9f);

		Host.Reset();
		var bar = MiscKit.Obj("Bar", "Untagged", new Vector3(0, 0, -30));
		Spawn<scriptTrenchBarControl>("Bars", c => c.TrenchBars = new[] { bar.transform });
		Host.Run(30);
		// The bar that started at -30 is back ahead within 30 steps, between z 90 and 96, at a
		// height from -1.9 to 5.
		Assert.InRange(bar.transform.position.z, 90f, 96f);
		Assert.InRange(bar.transform.position.y, -1.9f, 5f);

		Host.Reset();
		GameObject b1 = MiscKit.Obj("B1"), b2 = MiscKit.Obj("B2");
		// With interval 1, the first bar comes out after about 61 steps and the second waits its
		// turn.
		var clock = Spawn<scriptTrenchTime>("Clock", c => { c.TrenchBars = new[] { b1.transform, b2.transform }; c.interval = 1; });
		Host.Run(1);
		Assert.False(b1.activeSelf || b2.activeSelf);
		Host.Run(61);
		Assert.True(b1.activeSelf);
		Assert.False(b2.activeSelf);
		Assert.InRange(b1.transform.position.z, 90f, 96f);
		// While stopped, b2 stays hidden for 120 steps. After a restart it is out within 61.
		clock.StopTrenchBars();
		Host.Run(120);
		Assert.False(b2.activeSelf);
		clock.StartTrenchBars();
		Host.Run(61);
		Assert.True(b2.activeSelf);
		Host.Run(345);
		Assert.False(b1.activeSelf);	// passed the rear and waits its turn
		MiscKit.NoErrors();
	}

	[Fact]
	public void TrenchTiesTailTheShipAimAtItAndHoldFireWhileThePlayerIsDown()
	{
		var ship = MiscKit.Obj("Ship", "Xwing", new Vector3(1, 2, 0));
		Transform bolt = MiscKit.Prefab("TieBolt").transform;
		var tie = Spawn<scriptTrenchTie>("Tie", t => { t.Laser = bolt; t.LaserSocket = t.transform; t.transform.position = new Vector3(0, 0, -30); });
		var lead = Spawn<scriptTrenchTieAdvanced>("Lead", t => { t.Laser = bolt; t.LaserSocket = MiscKit.Obj("Socket").transform; });
		Host.Run(60 * 5);
		// After 300 steps the tailing TIE sits about 12 behind the ship at the ship's x and y.
		Assert.True(Vector3.Distance(tie.transform.position, new Vector3(1, 2, -12)) < 0.5f);
		// A bolt from the lead TIE's socket at the origin points toward the ship at (1, 2, 0)
		// within one degree.
		GameObject aimed = Host.GameObjects.First(g => g.name == "TieBolt(Clone)" && g.transform.position == Vector3.zero);
		Assert.True(Vector3.Angle(aimed.transform.forward, new Vector3(1, 2, 0)) < 1f);
		// With playerAlive false on both TIEs, the bolt count stays fixed for 180 steps.
		tie.playerAlive = lead.playerAlive = false;
		int shots = MiscKit.Count("TieBolt(Clone)");
		Assert.True(shots >= 5);
		Host.Run(60 * 3);
		Assert.Equal(shots, MiscKit.Count("TieBolt(Clone)"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void YwingHunterShootsItsBomberThenTurnsOnThePlayerAndDiesToThreeBolts()
	{
		SceneManager sm = MiscKit.Manager("Level3");
		sm.YwingDestroyedMsg = MiscKit.Prefab("YwingLost").transform;
		MiscKit.Obj("EngineFlare1"); MiscKit.Obj("EngineFlare2");
		var player = MiscKit.Obj("Player", "Player", new Vector3(0, 0, -100));
		var ywing = Spawn<scriptLevel3Ywing>("Ywing", y =>
		{
			y.transform.position = new Vector3(30, 0, 60); y.managerObject = sm.gameObject; y.ExplodedYwing = MiscKit.Prefab("YwingWreck").transform;
			y.engineGlow1 = Glow(); y.engineGlow2 = Glow(); y.gameObject.AddComponent<AudioSource>();
		});
		var tie = Spawn<scriptTiefighterYwing>("Hunter", t =>
		{
			t.YwingTarget = ywing.transform; t.Laser = MiscKit.Prefab("GreenBolt").transform; t.LaserSocket = t.transform;
			t.ExplodedTie = MiscKit.Prefab("TieWreck").transform; t.managerObject = sm.gameObject;
		});
		ywing.TFighterObject = tie.gameObject;
		Host.Run(60 * 3);
		// Within 180 steps the hunter has fired and faces the Y-wing to within 10 degrees.
		Assert.True(MiscKit.Count("GreenBolt(Clone)") > 0);
		Assert.True(Vector3.Angle(tie.transform.forward, ywing.transform.position - tie.transform.position) < 10f);

		// Twenty GreenLaser hits destroy the Y-wing. The hunter's YwingAlive clears, Ywings reads
		// 3, and within 180 steps the hunter faces the player.
		MiscKit.Hit(ywing, "GreenLaser", 20);
		Assert.False(tie.YwingAlive);
		Assert.Equal(3, SceneManager.Ywings);
		Host.Run(60 * 3);
		Assert.True(Vector3.Angle(tie.transform.forward, player.transform.position - tie.transform.position) < 10f);

		// Two RedLasers hits leave the hunter active. The third deactivates it, sets score to 100
		// and YwingTFS to 5, and leaves one wreck.
		MiscKit.Hit(tie, "RedLasers", 2);
		Assert.True(tie.gameObject.activeSelf);
		MiscKit.Hit(tie, "RedLasers");
		Assert.False(tie.gameObject.activeSelf);
		Assert.Equal(100, SceneManager.score);
		Assert.Equal(5, SceneManager.YwingTFS);
		Assert.Equal(1, MiscKit.Count("TieWreck(Clone)"));
		MiscKit.NoErrors();
	}

	[Fact]
	public void FlatFighterSlidesOnThePadFiresOnCooldownsRaisesOneShieldAtATimeAndRespawns()
	{
		Transform s1 = At(1), s2 = At(2), s3 = At(3), s4 = At(4);
		var ship = Spawn<scriptXwing>("Xwing", s =>
		{
			s.gameObject.AddComponent<AudioSource>();
			s.moveTouchPad = Pad(-2); s.fireTouchPad = Pad(2); s.xwingEngines = MiscKit.Obj("Engines").transform;
			s.xwinglasers = MiscKit.Prefab("Bolt").transform;
			s.xwingLaserSocket = s1; s.xwingLaserSocket2 = s2; s.xwingLaserSocket3 = s3; s.xwingLaserSocket4 = s4;
			s.ShieldMesh = MiscKit.Prefab("ShieldMesh").transform; s.ShieldKeyInput = KeyCode.S;
		});
		Time.timeScale = 0.93f;	// frames that don't divide the cooldowns
		Press((ship.moveTouchPad, 100), (ship.fireTouchPad, 0));
		Host.Run(74);
		Time.timeScale = 1;
		// Dragging the move pad 100 pixels right brings x to 5 with y unchanged. The held fire pad
		// fires 3, 2, 1 and 1 bolts.
		Assert.Equal(5f, ship.transform.position.x);
		Assert.Equal(0f, ship.transform.position.y);
		Assert.Equal(new[] { 3, 2, 1, 1 }, new[] { s1, s2, s3, s4 }.Select(s => Shots("Bolt", s)));

		// Three presses of S, with shieldState sent before the third, leave two ShieldMesh
		// children on the ship.
		for (int i = 0; i < 3; i++)
		{
			if (i == 2) ship.SendMessage("shieldState");
			Input.SetKey(KeyCode.S, true); Host.Run(1);
			Input.SetKey(KeyCode.S, false); Host.Run(1);
		}
		Assert.Equal(2, ship.transform.Cast<Transform>().Count(t => t.name == "ShieldMesh(Clone)"));

		// Touches are cleared, then ResetXwing parks the ship at z -10000. Within 360 steps it is
		// alive at the origin.
		Input.SetTouches();
		ship.SendMessage("ResetXwing");
		Assert.Equal(-10000f, ship.transform.position.z);
		Host.Run(60 * 6);
		Assert.True(ship.playerAlive);
		Assert.Equal(Vector3.zero, ship.transform.position);
		MiscKit.NoErrors();
	}

	[Fact]
	public void Level2FighterCruisesSteersOnTheAxesFiresAVolleyOnSpaceAndTurnsBackAtTheEdge()
	{
		SceneManager sm = MiscKit.Manager("Level2");
		for (int i = 1; i <= 4; i++) MiscKit.Obj("EngineFlare" + i);
		Transform s1 = At(1), s2 = At(2), s3 = At(3), s4 = At(4);
		var ship = Spawn<scriptXwingLevel2>("Xwing", s =>
		{
			s.managerObject = sm.gameObject; s.xwinglasers = MiscKit.Prefab("Bolt").transform;
			s.xwingLaserSocket = s1; s.xwingLaserSocket2 = s2; s.xwingLaserSocket3 = s3; s.xwingLaserSocket4 = s4;
			s.engineGlow1 = Glow(); s.engineGlow2 = Glow(); s.engineGlow3 = Glow(); s.engineGlow4 = Glow();
			Hull(s.gameObject);
		});
		Host.Run(60);
		// Cruising alone moves z about 18 in 60 steps. A full Horizontal axis held for 30 steps
		// turns y to between 30 and 60 degrees.
		Assert.InRange(ship.transform.position.z, 17.5f, 18.5f);
		Input.SetAxis("Horizontal", 1);
		Host.Run(30);
		Input.SetAxis("Horizontal", 0);
		Assert.InRange(ship.transform.eulerAngles.y, 30f, 60f);

		// One Space press fires one bolt from each of the four sockets.
		Input.SetKey(KeyCode.Space, true); Host.Run(1);
		Input.SetKey(KeyCode.Space, false); Host.Run(5);
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { s1, s2, s3, s4 }.Select(s => Shots("Bolt", s)));

		MiscKit.Hit(ship, "GreenLaser");
		// A GreenLaser hit takes the shield to 191.
		Assert.Equal(191, SceneManager.shield);

		// At x 220, heading 80 degrees, one step turns the ship to about 280.
		ship.transform.position = new Vector3(220, 0, 0);
		ship.transform.rotation = Quaternion.Euler(0, 80, 0);
		Host.Run(1);
		Assert.InRange(ship.transform.eulerAngles.y, 275f, 285f);

		// After a reset the hull is hidden and a hit leaves the shield at 191. The respawn point
		// is (-50, 10, 30).
		ship.ResetXwing();
		Assert.False(ship.GetComponentInChildren<MeshRenderer>().enabled);
		MiscKit.Hit(ship, "GreenLaser");
		Assert.Equal(191, SceneManager.shield);
		RunUntil(() => scriptXwingLevel2.playerAlive);
		Assert.True(ship.GetComponentInChildren<MeshRenderer>().enabled);
		Assert.Equal(new Vector3(-50, 10, 30), ship.transform.position);
		MiscKit.NoErrors();
	}

	[Fact]
	public void BackupOpenFighterBurnsUntilItFiresRespawnsWinsAtBoundary5AndEndsTheGame()
	{
		SceneManager sm = MiscKit.Manager("AlphaSquadronLevel7");
		Transform s1 = At(1), s2 = At(2), s3 = At(3), s4 = At(4);
		GameObject burners = MiscKit.Obj("Afterburners"), engines = MiscKit.Obj("Engines");
		burners.SetActive(false);
		var ship = Spawn<scriptXwingOpenBak>("Xwing", s =>
		{
			s.gameObject.AddComponent<AudioSource>();
			s.managerObject = sm.gameObject; s.Afterburners = burners; s.Engines = engines;
			s.xwinglasers = MiscKit.Prefab("Bolt").transform; s.xwinglasers2 = MiscKit.Prefab("Glow").transform;
			s.xwingLaserSocket = s1; s.xwingLaserSocketFX = s1; s.xwingLaserSocket2 = s2; s.xwingLaserSocket2FX = s2;
			s.xwingLaserSocket3 = s3; s.xwingLaserSocket4 = s4;
			s.Respawn = MiscKit.Obj("Respawn", "Untagged", new Vector3(0, 100, 0)).transform;
		});
		Host.Run(1);
		// Holding Alpha0 for 60 steps lights the afterburners and carries z to about 54.
		Input.SetKey(KeyCode.Alpha0, true);
		Host.Run(60);
		Input.SetKey(KeyCode.Alpha0, false);
		Assert.True(burners.activeSelf);
		Assert.InRange(ship.transform.position.z, 53f, 55f);
		// Space puts out the afterburners and fires. Cruising afterwards covers about 18 in 60
		// steps.
		Input.SetKey(KeyCode.Space, true);
		Host.Run(1);
		Input.SetKey(KeyCode.Space, false);
		Assert.False(burners.activeSelf);
		Assert.Equal(1, Shots("Bolt", s4));	// the third mount fires from the fourth socket
		float z = ship.transform.position.z;
		Host.Run(60);
		Assert.InRange(ship.transform.position.z - z, 17.5f, 18.5f);

		// ResetXwing hides the engines until the ship respawns at the Respawn object's position.
		ship.ResetXwing();
		Assert.False(engines.activeSelf);
		RunUntil(() => scriptXwingOpenBak.playerAlive);
		Assert.True(engines.activeSelf);
		Assert.Equal(new Vector3(0, 100, 0), ship.transform.position);

		// With PowerGens at -6 and a success message set, Boundary5 sets Continue to 1 and
		// HIGHSCORE to the current score.
		SceneManager.PowerGens = -6;
		sm.MissionSuccessfulMsg = MiscKit.Obj("Success");
		MiscKit.Hit(ship, "Boundary5");
		Assert.Equal(1, PlayerPrefs.GetInt("Continue"));
		Assert.Equal(SceneManager.score, PlayerPrefs.GetInt("HIGHSCORE"));

		// With no lives left, a reset leads to AlphaSquadronEnterName after 360 steps.
		SceneManager.lives = 0;
		ship.ResetXwing();
		Host.Run(60 * 6);
		Assert.Equal(new[] { "AlphaSquadronEnterName" }, Application.loadHistory);
		MiscKit.NoErrors();
	}
}
