/*
 * Builds a CombatWorld or a bare SceneManager, strikes the player by sending OnParticleCollision
 * with a tagged emitter or OnTriggerEnter with a tagged collider, and checks SceneManager's static
 * shield, lives, score and counters along with PlayerPrefs, the HUD sprites and the loaded-level
 * history. Totals resets the banked totals and the damage rate, so a test that calls it starts
 * from known numbers. Because these values are statics, each test sets whatever it depends on
 * before acting.
 */
using UnityEngine;
using Xunit;

// SceneManager (shield, lives, score, kill counters, wins, game-over stats) and the player's damage,
// death and respawn.
public class CombatSceneManagerTests : GameTest
{
	/// <summary>
	/// Zeroes the totals that are banked at game over and sets DamageRate to 2, the medium rate,
	/// since these statics carry over between tests.
	/// </summary>
	static void Totals()
	{
		SceneManager.totalTies = SceneManager.totalTurrets = SceneManager.totalTime = SceneManager.totalScore = SceneManager.totalBuildings = 0;
		SceneManager.DamageRate = 2;
	}

	static void Hit(Component target, string laserTag)
	{
		// The laser is looked up by tag, so an object with that tag must already be in the scene.
		target.gameObject.SendMessage("OnParticleCollision", GameObject.FindWithTag(laserTag));
	}

	/// <summary>The engine's report of something of that tag entering the ship's trigger.</summary>
	static void Touch(Component ship, string tag)
	{
		var col = CombatWorld.Obj("Rock", tag).AddComponent<SphereCollider>();
		ship.gameObject.SendMessage("OnTriggerEnter", col);
		// Destroy is deferred to the end of the frame, so the collider still exists while the
		// message is handled.
		Object.Destroy(col.gameObject);
	}

	[Fact]
	public void EnemyLasersDrainTheShieldUntilTheShipExplodesAndRespawnsSixSecondsLater()
	{
		var w = new CombatWorld();
		w.Manager.ShiedDamage2 = Color.red;
		w.Manager.ShipDamage3 = Color.yellow;
		// Two frames let the manager and HUD start before the first hit.
		Host.Run(2);
		var shield = w.Manager.ShieldGO.GetComponent<UISprite>();
		var ship = GameObject.Find("DamageShip").GetComponent<UISprite>();

		// Medium damage with armour 0.5: 5 x 1.75 = 8.75 a bolt, the shield a whole number.
		Hit(w.Player, "EnemyRedLaser");
		Assert.Equal(191, SceneManager.shield);
		Assert.Equal(Color.red, shield.color);
		int hits = 1;
		// If each bolt costs 9 as the first did, 22 bolts leave 2 and the 23rd empties the shield,
		// so the loop counts 23; the cap of 40 ends it if the ship never dies.
		while (scriptXwingOpen.playerAlive && hits < 40) { Hit(w.Player, "EnemyRedLaser"); hits++; }
		Assert.Equal(23, hits);
		Assert.Equal(Color.yellow, ship.color);

		// The ship is lost: a life gone, the shield full again, the wreck out and the camera off the ship.
		Assert.Equal(2, SceneManager.lives);
		Assert.Equal("2", GameObject.Find("LivesCount").GetComponent<UILabel>().text);
		Assert.Equal(200, SceneManager.shield);
		Assert.False(w.Player.GetComponent<SphereCollider>().enabled);
		Assert.False(w.Player.Body.GetComponent<MeshRenderer>().enabled);
		Assert.Null(GameObject.Find("Main Camera").transform.parent);
		Assert.NotNull(GameObject.Find("Wreck(Clone)"));
		// While the player is dead, a bolt costs nothing.
		Hit(w.Player, "EnemyRedLaser");
		Assert.Equal(200, SceneManager.shield);

		// Five seconds later he is still dead; 70 more frames pass the six-second respawn.
		Host.Run(5 * 60);
		Assert.False(scriptXwingOpen.playerAlive);
		Host.Run(70);
		Assert.True(scriptXwingOpen.playerAlive);
		Assert.True(w.Player.GetComponent<SphereCollider>().enabled);
		Assert.True(w.Player.Body.GetComponent<MeshRenderer>().enabled);
		Assert.Equal(w.Player.transform, GameObject.Find("Main Camera").transform.parent);
		// He comes back between heights 200 and 400.
		Assert.InRange(w.Player.transform.position.y, 200f, 400f);
		// A purple bolt costs 18, twice what a red one does.
		Hit(w.Player, "EnemyPurpleLaser");
		Assert.Equal(182, SceneManager.shield);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void LosingEveryLifeEndsTheGameBanksTheMissionStatsAndReturnsToTheMenu()
	{
		Host.Reset("AlphaSquadronLevel1");
		Totals();
		PlayerPrefs.SetInt("TOTALENEMIES", 10);
		PlayerPrefs.SetInt("HIGHSCORE", 5000);
		var w = new CombatWorld();
		Host.Run(2);
		// Starting level 1 stores Continue as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Continue"));
		SceneManager.ties = 4; SceneManager.turrets = 1; SceneManager.score = 1200;

		// Each asteroid costs a life whatever the shield: lives go 2, 1, 0 and only the last sets
		// gameOver; each 370-frame wait covers a respawn and, at the end, the move to the menu.
		for (int life = 2; life >= 0; life--)
		{
			Touch(w.Player, "Asteroid");
			Assert.False(scriptXwingOpen.playerAlive);
			Assert.Equal(life, SceneManager.lives);
			Assert.Equal("" + life, GameObject.Find("LivesCount").GetComponent<UILabel>().text);
			Assert.Equal(life == 0, SceneManager.gameOver);
			Host.Run(6 * 60 + 10);
		}
		// Game over banks the mission: the 10 earlier enemies plus 4 fighters and 1 turret make
		// 15, 5000 plus the 1200 score makes 6200, and all three lives count as lost.
		Assert.Equal(15, PlayerPrefs.GetInt("TOTALENEMIES"));
		Assert.Equal(6200, PlayerPrefs.GetInt("HIGHSCORE"));
		Assert.Equal(3, PlayerPrefs.GetInt("LIVESLOST"));
		Assert.Equal(1, PlayerPrefs.GetInt("TOTALTURRETS"));
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void HitsCostShieldByKindDifficultyAndArmourAndColourTheHud()
	{
		Totals();
		var w = new CombatWorld();
		var alarm = new AudioClip();
		w.Manager.r2Alarm = alarm;
		w.Manager.ShiedDamage9 = Color.blue;
		w.Manager.ShipDamage2 = Color.red;
		Host.Run(2);
		Touch(w.Player, "Enemy");
		// At the medium rate a fighter collision costs 18, a missile 44 (182 to 138) and a green
		// bolt 35 (138 to 103), and none of these sounds the alarm.
		Assert.Equal(182, SceneManager.shield);
		Touch(w.Player, "EnemyMissile1");
		Assert.Equal(138, SceneManager.shield);
		Hit(w.Player, "EnemyGreenLaser");
		Assert.Equal(103, SceneManager.shield);
		Assert.Null(GameObject.Find("One shot audio"));

		// Easy: a quarter of the medium rate less the armour.
		SceneManager.DamageRate = 1;
		SceneManager.shield = 48;
		Touch(w.Player, "Enemy");
		// Easy costs 8 a collision; at 40 the shield turns blue and the alarm clip plays from a
		// "One shot audio" object, the name Unity gives the source that
		// AudioSource.PlayClipAtPoint creates.
		Assert.Equal(40, SceneManager.shield);
		Assert.Equal(Color.blue, w.Manager.ShieldGO.GetComponent<UISprite>().color);
		Assert.Same(alarm, GameObject.Find("One shot audio").GetComponent<AudioSource>().clip);
		Touch(w.Player, "Enemy");
		Assert.Equal(32, SceneManager.shield);
		Assert.Equal(Color.blue, w.Manager.ShieldGO.GetComponent<UISprite>().color);
		// At 32 the shield stays blue and the ship icon turns red.
		Assert.Equal(Color.red, GameObject.Find("DamageShip").GetComponent<UISprite>().color);

		// An invincible player loses no shield to a fighter and no life to the ground.
		w.Player.IsInvincible = true;
		Touch(w.Player, "Enemy");
		Touch(w.Player, "Ground");
		Assert.Equal(32, SceneManager.shield);
		Assert.Equal(3, SceneManager.lives);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void KillCountersWinLevelsAndSaveProgress()
	{
		Totals();
		// The win messages start inactive so that their activation marks the win.
		GameObject msg1 = CombatWorld.Obj("L1Win", null, null, false), msg2 = CombatWorld.Obj("L2Win", null, null, false);
		var sm = Spawn<SceneManager>("Prefab SceneManager", m =>
		{
			// Disabled, the manager gets no Start or Update calls, so only the methods the test
			// calls act on it.
			m.enabled = false;
			m.Level1MissionSuccessMsg = msg1;
			m.Level2MissionSuccessMsg = msg2;
		});
		SceneManager.score = SceneManager.ties = 0;

		Application.loadedLevelName = "AlphaSquadronLevel1";
		// 31 fighter kills on level 1 are not enough; the 32nd shows the win message, sets the
		// score to 50000, stores Continue as 1 and saves 50000 as the high score.
		for (int i = 0; i < 31; i++) sm.ImpFighterKilled();
		Assert.False(msg1.activeSelf);
		sm.ImpFighterKilled();
		Assert.True(msg1.activeSelf);
		Assert.Equal(50000, SceneManager.score);
		Assert.Equal(1, PlayerPrefs.GetInt("Continue"));
		Assert.Equal(50000, PlayerPrefs.GetInt("HIGHSCORE"));
		// A kill past the goal wins no second time.
		sm.ImpFighterKilled();
		Assert.Equal(50000, SceneManager.score);
		Assert.Equal(50000, PlayerPrefs.GetInt("HIGHSCORE"));

		// Level 2 is won by whichever of the transports and shuttles falls last.
		Application.loadedLevelName = "AlphaSquadronLevel2";
		SceneManager.score = 0;
		// Both counters start at 1, so the shuttle kill leaves a transport and the transport kill
		// then wins.
		SceneManager.ImpTrans = 1; SceneManager.ImpShuttle = 1;
		sm.ImpShuttleKilled();
		Assert.False(msg2.activeSelf);
		sm.ImpTransKilled();
		Assert.True(msg2.activeSelf);
		// Both kills count as fighters downed and bring the score to 50200; the saved high score
		// of 100200 is the 50000 from level 1 plus this 50200, and Continue moves on to 2.
		Assert.Equal(2, SceneManager.ties);
		Assert.Equal(50200, SceneManager.score);
		Assert.Equal(2, PlayerPrefs.GetInt("Continue"));
		Assert.Equal(100200, PlayerPrefs.GetInt("HIGHSCORE"));
		// Continue is set back to 1 and the kills are replayed in the other order; the win again
		// stores 2.
		PlayerPrefs.SetInt("Continue", 1);
		SceneManager.ImpTrans = 1; SceneManager.ImpShuttle = 1;
		sm.ImpTransKilled();
		sm.ImpShuttleKilled();
		Assert.Equal(2, PlayerPrefs.GetInt("Continue"));

		sm.MissionSuccessfulMsg = msg1;
		// Level7Win sets Continue back to 1.
		sm.Level7Win();
		Assert.Equal(1, PlayerPrefs.GetInt("Continue"));
		// After a frame, Win has loaded Level5Ending and saved the total score as the high score.
		sm.Win();
		Host.Run(1);
		Assert.Equal(new[] { "Level5Ending" }, Application.loadHistory);
		Assert.Equal(SceneManager.totalScore, PlayerPrefs.GetInt("HIGHSCORE"));
	}

	/// <summary>A trench-run ship named as SceneManager finds it, its engine flares and touch pads.</summary>
	static T TrenchShip<T>(GameObject manager) where T : MonoBehaviour
	{
		// The ship is made inactive so that its fields are set before its script starts.
		var ship = CombatWorld.Obj("Prefab Starfighter1", "Player", null, false);
		ship.AddComponent<AudioSource>();
		CombatWorld.Obj("Hull", null, ship.transform).AddComponent<MeshRenderer>();
		// dynamic lets one helper fill the same field names on both trench ship classes.
		dynamic s = ship.AddComponent<T>();
		s.managerObject = manager;
		s.moveTouchPad = CombatWorld.Pad("Stick");
		s.fireTouchPad = CombatWorld.Pad("Fire");
		s.engineGlow1 = CombatWorld.Obj("EngineFlare1").AddComponent<Light>();
		s.engineGlow2 = CombatWorld.Obj("EngineFlare2").AddComponent<Light>();
		s.engineGlow3 = CombatWorld.Obj("EngineFlare3").AddComponent<Light>();
		s.engineGlow4 = CombatWorld.Obj("EngineFlare4").AddComponent<Light>();
		ship.SetActive(true);
		return (T)s;
	}

	[Fact]
	public void TrenchHitsEmptyTheShieldThenTheTrenchShipIsResetUntilTheLastLife()
	{
		Totals();
		var sm = Spawn<SceneManager>("Prefab SceneManager", m =>
		{
			m.enabled = false;
			m.Shield = CombatWorld.Obj("Shield").AddComponent<UISprite>();
			m.Ship = CombatWorld.Obj("DamageShip").AddComponent<UISprite>();
		});
		var bolt = CombatWorld.Obj("Bolt", "GreenLaser").AddComponent<SphereCollider>();
		var ship = TrenchShip<scriptXwingTrench>(sm.gameObject);
		Host.Run(1);
		SceneManager.lives = 3; SceneManager.shield = 200; SceneManager.score = 700;
		// A bolt costs 10 here: 19 take the 200 shield down to 10, and the 20th destroys the ship,
		// costs a life and refills the shield.
		for (int i = 0; i < 19; i++) ship.SendMessage("OnTriggerEnter", bolt);
		Assert.Equal(10, SceneManager.shield);
		Assert.True(scriptXwingTrench.playerAlive);
		ship.SendMessage("OnTriggerEnter", bolt);
		Assert.False(scriptXwingTrench.playerAlive);
		Assert.False(ship.GetComponentInChildren<MeshRenderer>().enabled);
		Assert.Equal(2, SceneManager.lives);
		Assert.Equal(200, SceneManager.shield);

		// The level 5 trench ship goes the same way through L5SubtractLife; the last life banks the score.
		Object.DestroyImmediate(ship.gameObject);
		var ship2 = TrenchShip<scriptXwingTrench2>(sm.gameObject);
		Host.Run(1);
		SceneManager.lives = 1;
		// With one life left, 20 bolts kill the level 5 ship, end the game and bank the 700 score
		// as the high score.
		for (int i = 0; i < 20; i++) ship2.SendMessage("OnTriggerEnter", bolt);
		Assert.False(scriptXwingTrench2.playerAlive);
		Assert.False(ship2.GetComponentInChildren<MeshRenderer>().enabled);
		Assert.True(SceneManager.gameOver);
		Assert.Equal(700, PlayerPrefs.GetInt("HIGHSCORE"));
		Assert.Equal("", CombatWorld.Errors());
		// The playerAlive flags on both trench classes are static, so they are set back for later
		// tests.
		scriptXwingTrench.playerAlive = scriptXwingTrench2.playerAlive = true;
	}
}
