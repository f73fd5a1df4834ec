/*
 * Tests the enemy fighter waves and their steering: nav points and mission coroutines spawn pooled
 * fighters, difficulty statics shape each fighter as it launches, hits and contacts score and
 * destroy, and scriptSeekSteer follows fixed or random waypoints. Difficulty writes the static
 * level flags, damage rate and score rate that the fighters read, so a test sets them before
 * calling Launch; the values persist into later tests. Fighters are struck through
 * CombatWorld.Shoot or through tagged colliders sent as trigger messages, and the results are read
 * from SceneManager's score and kill count and the manager's ActiveEnemies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatWavesTests : GameTest
{
	static void Difficulty(bool easy, bool medium, bool hard, int damageRate)
	{
		scriptTiefighter.Easy = easy; scriptTiefighter.Medium = medium; scriptTiefighter.Hard = hard;
		scriptTiefighter.DamageRate = damageRate;
		scriptTiefighter.ScoreRate = 2;
	}

	static void Shoot(scriptTiefighter f, int hits) { CombatWorld.Shoot(f, hits); }

	[Fact]
	public void NavPointSquadronSpawnsFightersThatHuntThePlayerAndRespawnForTheirWaves()
	{
		var w = new CombatWorld();
		// Squadron 1 holds two fighters with Squadron1Waves at 1; below, each fighter comes back
		// once and goes to the pool at its second death.
		w.Squadron1(2);
		w.Mission.Squadron1Waves = 1;
		var nav = CombatWorld.Add<NavPointScript>(CombatWorld.Obj("NavPoint1", "NavPoint"), n =>
		{
			n.MissionManager = w.Mission; w.Mission.NavPoint1 = n.gameObject; w.Mission.NavPoint1Active = true;
			n.MyIndicator = w.Indicator;
			n.SquadronToActivate = 1;
		});
		nav.gameObject.AddComponent<SphereCollider>().isTrigger = true;
		nav.transform.position = new Vector3(0, 100, 60);
		// After 200 frames the player has reached the nav point, which hides it and brings in the
		// squadron.
		Host.Run(200);

		var fighters = CombatWorld.Fighters();
		Assert.Equal(2, fighters.Length);
		Assert.False(nav.gameObject.activeSelf);
		Assert.Equal(2, w.Manager.ActiveEnemies);
		foreach (var f in fighters)
		{
			Assert.Equal("Enemy", f.tag);
			Assert.Equal(w.Player.transform, f.target);
			// Each fighter steers with the player as its current waypoint.
			Assert.Equal(w.Player.transform, f.MySteering.waypoints[f.TargetWaypoint]);
		}

		// Three blue hits bring a Warbird down: 3 x 50 for the hits and 500 for the kill.
		int score = SceneManager.score;
		Shoot(fighters[0], 3);
		Assert.Equal(score + 650, SceneManager.score);
		Assert.Equal(1, SceneManager.ties);
		// A downed fighter is untagged while it is out; 400 frames later it is back as an Enemy
		// with full life.
		Assert.Equal("Untagged", fighters[0].tag);
		Host.Run(400);
		Assert.Equal("Enemy", fighters[0].tag);
		Assert.Equal(1f, fighters[0].Life);

		// The second death is the last wave: the fighter goes back to the pool.
		Shoot(fighters[0], 3);
		Assert.False(fighters[0].gameObject.activeSelf);
		Assert.Equal(1, w.Manager.ActiveEnemies);
		Assert.True(w.Mission.NavPoint1Active);
		// The second fighter goes the same way, and once both are pooled the squadron is gone.
		Shoot(fighters[1], 3);
		Host.Run(400);
		Shoot(fighters[1], 3);
		Host.Run(5);
		Assert.Empty(CombatWorld.Fighters());
		// The squadron wiped out clears the waypoint that called it.
		Assert.False(w.Mission.NavPoint1Active);
		Assert.Equal("", CombatWorld.Errors());
	}

	static scriptTiefighter Launch(CombatWorld w, System.Action<scriptTiefighter> setup = null) { return w.Launch(setup); }

	[Fact]
	public void DifficultySetsHowOftenFightersShootHowHardTheyTurnAndHowManyHitsTheyTake()
	{
		var w = new CombatWorld();
		Host.Run(1);
		// Easy, medium, hard: damage rate, shooting odds, turn band, hits to kill (float steps leave hard a sliver after 5).
		foreach (var (easy, med, hard, rate, shoot, lo, hi, hits) in new[] { (true, false, false, 3, 1f, 0.35f, 0.5f, 2),
			(false, true, false, 2, 2.5f, 0.55f, 0.7f, 3), (false, false, true, 1, 4.75f, 0.75f, 0.9f, 6) })
		{
			Difficulty(easy, med, hard, rate);
			var f = Launch(w);
			// For each row, TFshoot is 1, 2.5 or 4.75, and the turn sensitivity falls inside that
			// row's band.
			Assert.Equal(shoot, f.TFshoot);
			Assert.InRange(f.MySteering.actualSensitivity, lo, hi);
			Shoot(f, 1);
			// A hit takes 0.2 x rate, and the HUD life bar mirrors it: rate 3 leaves 0.4 and a
			// second hit kills; rate 2 goes 0.6, 0.2, then dead at the third; rate 1 steps 0.8,
			// 0.6, 0.4, 0.2 and dies at the sixth.
			Assert.Equal(1f - 0.2f * rate, f.Life, 4);
			Assert.Equal(f.Life, f.GetComponent<HUDIndicator>().LifeBarCMD.value, 4);
			Shoot(f, hits - 1);
			Assert.False(f.gameObject.activeSelf);
		}

		// An E-B2 outside a dogfight turns every fighter to Hard; in a dogfight the AI level rules.
		Difficulty(false, true, false, 2);
		var bomber = Launch(w, t => { t.Warbird = false; t.EB2 = true; });
		// Launching the bomber moves the statics to Hard, so it gets hard's 4.75.
		Assert.True(scriptTiefighter.Hard);
		Assert.False(scriptTiefighter.Medium);
		Assert.Equal(4.75f, bomber.TFshoot);
		DogFightManager.EasyAI = true; DogFightManager.MediumAI = DogFightManager.HardAI = false;
		// In dogfight mode DogFightManager's easy AI decides, giving easy's TFshoot of 1.
		var dogfighter = Launch(w, t => t.DogFightMode = true);
		Assert.True(scriptTiefighter.Easy);
		Assert.Equal(1f, dogfighter.TFshoot);
		// Sent at capital ships where there are none, a fighter keeps the player as its target.
		var hunter = Launch(w, t => t.AttackPrimary = false);
		Assert.Same(w.Player.transform, hunter.target);
		// Sixty frames of these fighters flying must log no errors.
		Host.Run(60);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void SquadronsSpawnBehindThePlayerInsideTheFlightBandOncePerActivation()
	{
		var w = new CombatWorld();
		w.Mission.FlightFloor = 150;
		w.Mission.HasLasers = false;
		w.Mission.DogFightMode = true;
		DogFightManager.MediumAI = true; DogFightManager.EasyAI = DogFightManager.HardAI = false;
		w.Squadron1(3);
		Host.Run(1);
		w.Mission.StartCoroutine(w.Mission.ActivateSquadron1());
		var fighters = CombatWorld.Fighters();
		Assert.Equal(3, fighters.Length);
		foreach (var f in fighters)
		{
			Vector3 p = f.transform.position, me = w.Player.transform.position;
			// With the floor at 150, each fighter appears at height 160.
			Assert.Equal(160f, p.y);
			// Each fighter starts between 484.9 and 500 units behind the player along z.
			Assert.InRange(me.z - p.z, 484.9f, 500f);
			Assert.False(f.HasLasers);
			Assert.True(f.NoCollisions);
			Assert.True(f.DogFightMode);
		}
		Assert.True(w.Mission.Squadron1Active);
		// Starting the coroutine again while Squadron1Active is set adds nobody.
		w.Mission.StartCoroutine(w.Mission.ActivateSquadron1());
		Host.Run(2);
		Assert.Equal(3, CombatWorld.Fighters().Length);

		// Squadron 2 restarts each fighter itself.
		w.Mission.Squad2EnemyPrefab = w.Fighter().GetComponent<scriptTiefighter>();
		w.Mission.Squad2Size = 1;
		w.Mission.Squadron2Waves = 2;
		w.Mission.StartCoroutine(w.Mission.ActivateSquadron2());
		Host.Run(40);
		var second = CombatWorld.Fighters().Single(f => f.NumberOfWaves == 2);
		// Under medium AI in dogfight mode the squadron 2 fighter gets 2.5, and ActiveEnemies
		// counts the first 3 plus this 1.
		Assert.Equal(2.5f, second.TFshoot);
		Assert.Equal(4, w.Manager.ActiveEnemies);
		Assert.Equal("", CombatWorld.Errors());
		// The static AI level is put back for later tests.
		DogFightManager.EasyAI = true; DogFightManager.MediumAI = false;
	}

	[Fact]
	public void FighterContactsScoreAndDestroyByWhatTheyHit()
	{
		var w = new CombatWorld();
		Host.Run(1);
		var wreck = CombatWorld.Prefab("TieWreck");
		var a = Launch(w, t => t.ExplodedTieF = wreck.transform);
		var b = Launch(w);
		var c = Launch(w, t => t.NoCollisions = true);
		var d = Launch(w);
		int score = SceneManager.score, ties = SceneManager.ties;
		// Each contact uses a fresh collider carrying the given tag.
		System.Action<scriptTiefighter, string> touch = (f, tag) =>
			f.gameObject.SendMessage("OnTriggerEnter", CombatWorld.Obj(tag, tag).AddComponent<SphereCollider>());

		// Ramming the player destroys the fighter and counts a kill worth 500; the surface
		// destroys it for no score; with NoCollisions it ignores the player.
		touch(a, "Player");
		Assert.False(a.gameObject.activeSelf);
		Assert.Equal(score + 500, SceneManager.score);
		Assert.Equal(ties + 1, SceneManager.ties);
		touch(b, "DStarSurface");
		Assert.False(b.gameObject.activeSelf);
		Assert.Equal(score + 500, SceneManager.score);
		touch(c, "Player");
		Assert.True(c.gameObject.activeSelf);
		// A missile scores 150 and kills a Warbird at the medium rate (0.5 x 2).
		touch(d, "HomingMissile");
		Assert.False(d.gameObject.activeSelf);
		Assert.Equal(score + 500 + 150 + 500, SceneManager.score);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void AKillThatLeavesAWreckCountsOnceTowardTheLevelsGoal()
	{
		Host.Reset("AlphaSquadronLevel5");
		scriptRebelTransport.WeWon = false;
		var w = new CombatWorld();
		// A damage rate of 250 makes a single shot kill.
		scriptTiefighter.DamageRate = 250;
		GameObject won = CombatWorld.Obj("Level5MissionSuccessMsg", null, null, false);
		w.Manager.Level5MissionSuccessMsg = won;
		var wreck = CombatWorld.Prefab("TieWreck").AddComponent<OutOfControlEnemy>();
		wreck.ExplodedTieF = CombatWorld.Prefab("TieBoom").transform;
		wreck.OutOfControlSound = w.Sound.transform;
		// An EB2 always leaves a wreck; level 5 is won at the twelfth fighter down, not the sixth.
		for (int i = 0; i < 12; i++)
		{
			Assert.False(won.activeSelf || scriptRebelTransport.WeWon);
			// Each bomber is shot once and leaves a wreck; every kill is counted once, so twelve
			// bombers make 12 fighters downed.
			Shoot(Launch(w, t => { t.Warbird = false; t.EB2 = true; t.ExplodedTieF = wreck.transform; }), 1);
		}
		Assert.Equal(12, SceneManager.ties);
		Assert.True(won.activeSelf && scriptRebelTransport.WeWon);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void SeekSteerTurnsTowardItsWaypointAndMovesOnInsideTheRadius()
	{
		var a = CombatWorld.Obj("A").transform; a.position = new Vector3(100, 0, 0);
		var b = CombatWorld.Obj("B").transform; b.position = new Vector3(0, 0, -100);
		// The middle waypoint is null, so that skipping it can be checked.
		var steer = Spawn<scriptSeekSteer>("Ship", s => s.waypoints = new[] { a, null, b });
		Host.Run(30);
		// Half a second in, the ship has turned toward a along +x and still targets index 0.
		Assert.True(steer.transform.forward.x > 0.3f);
		Assert.Equal(0, steer.targetwaypoint);
		// A faster ship turns harder.
		var fast = Spawn<scriptSeekSteer>("Fast", s => { s.waypoints = new[] { a }; s.Speed = 36; });
		var slow = Spawn<scriptSeekSteer>("Slow", s => s.waypoints = new[] { a });
		Host.Run(10);
		// A speed of 36 turns further in the same 10 frames than the default speed.
		Assert.True(fast.transform.forward.x > slow.transform.forward.x);

		// Arrival moves on; the empty slot is passed over; the last stays unless it loops.
		steer.transform.position = new Vector3(95, 0, 0);
		Host.Run(3);
		Assert.Equal(2, steer.targetwaypoint);
		steer.transform.position = b.position;
		Host.Run(2);
		// On the last waypoint it stays at 2; with loop on, it wraps back to 0.
		Assert.Equal(2, steer.targetwaypoint);
		steer.loop = true;
		Host.Run(1);
		Assert.Equal(0, steer.targetwaypoint);
	}

	[Fact]
	public void SeekSteerRandomWaypointsLieInTheFlightBandOrComeFromTheWaypointField()
	{
		// Five random points, spread over a diameter of 200 around the ship and between heights
		// 150 and 300.
		var steer = Spawn<scriptSeekSteer>("Ship", s => { s.RandomWaypoints = true; s.HowManyPoints = 5; s.diameter = 200; s.FlightFloor = 150; s.FlightCeiling = 300; });
		steer.transform.position = new Vector3(1000, 0, 0);
		Host.Run(1);
		Assert.Equal(5, steer.waypoints.Length);
		foreach (var p in steer.waypoints)
		{
			Assert.InRange(p.position.y, 150f, 300f);
			// The horizontal check allows up to 200 from the ship's x of 1000.
			Assert.InRange(new Vector2(p.position.x - 1000, p.position.z).magnitude, 0f, 200f);
		}
		var first = steer.waypoints[0];
		// Calling GetRandomWaypoints again reuses the same waypoint objects.
		steer.GetRandomWaypoints();
		Assert.Same(first, steer.waypoints[0]);
		// Destroying the ship also removes its waypoint objects, which are named after it.
		Object.Destroy(steer.gameObject);
		Host.Run(2);
		Assert.Null(GameObject.Find("Ship_Waypoint0"));

		// With a waypoint field in the scene, the points are dealt from it, never the same twice running.
		var field = Spawn<scriptRandomWaypoints>("Field", f => f.diameter = 500);
		// This ship sets no flight band: each of its six points is one of the field's Waypoints,
		// and no two in a row are the same.
		var dealt = Spawn<scriptSeekSteer>("Dealt", s => { s.RandomWaypoints = true; s.HowManyPoints = 6; });
		Host.Run(1);
		for (int i = 0; i < 6; i++)
		{
			Assert.Contains(dealt.waypoints[i], field.Waypoints);
			if (i > 0) Assert.NotSame(dealt.waypoints[i - 1], dealt.waypoints[i]);
		}
	}
}
