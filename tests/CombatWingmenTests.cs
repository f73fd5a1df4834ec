using System.Linq;
using UnityEngine;
using Xunit;

public class CombatWingmenTests : GameTest
{
	/// <summary>A squadron of two called in and placed a little ahead of the flight.</summary>
	static scriptTiefighter[] Squadron(CombatWorld w, float ahead)
	{
		w.Squadron1(2);
		w.Mission.StartCoroutine(w.Mission.ActivateSquadron1());
		var fighters = CombatWorld.Fighters();
		for (int i = 0; i < fighters.Length; i++)
			fighters[i].transform.position = w.Player.transform.position + new Vector3(i * 6 - 3, 0, ahead);
		return fighters;
	}

	static void Order(CombatWorld w)
	{
		for (int i = 0; i < 600 && w.Player.GivingCMD; i++) Host.Run(1);
		w.Command.gameObject.SendMessage("Command");
	}

	[Fact]
	public void WingmenKeepFormationAttackProtectAndFormUpOnTheCommandButton()
	{
		var w = new CombatWorld();
		var wing = w.Wingmen();
		scriptWingMan left = wing[0], right = wing[1];
		Host.Run(180);
		Transform leftSpot = GameObject.FindWithTag("WingManPositionLeft").transform;
		Assert.Same(leftSpot, left.MySteering.waypoints[0]);
		Assert.InRange(Vector3.Distance(left.transform.position, leftSpot.position), 0f, 20f);
		Assert.InRange(Vector3.Distance(right.transform.position, GameObject.FindWithTag("WingManPositionRight").transform.position), 0f, 20f);

		var enemies = Squadron(w, 40);
		Host.Run(35);
		// Both picked the player (a fighter's first pick is the player or the left wingman).
		foreach (var e in enemies) e.target = w.Player.transform;
		Assert.Equal(2, left.ActiveEnemies);
		int shots = GameObject.FindWithTag("BlueLaser").GetComponent<ParticleSystem>().particleCount;

		// Attack: each wingman takes an enemy and starts its combat checks.
		Order(w);
		Assert.True(w.Command.Attacking);
		Assert.Equal("Wingman2_CMDT", w.Command.CommandButton.spriteName);
		Assert.False(left.Formation);
		Assert.Contains(left.target, enemies.Select(e => e.transform));
		Assert.Same(left.target, left.MySteering.waypoints[0]);
		Assert.Contains(right.target, enemies.Select(e => e.transform));
		Assert.True(left.IsInvoking("ShouldIFire"));
		var lasers = GameObject.FindWithTag("BlueLaser").GetComponent<ParticleSystem>();
		for (int i = 0; i < 900 && lasers.particleCount == shots; i++) Host.Run(1);
		Assert.True(lasers.particleCount > shots);

		// Protect: the left wingman goes after the closest enemy chasing the player.
		Order(w);
		Assert.True(w.Command.Protecting);
		Assert.True(left.Protecting);
		Assert.Same(w.Player.FindClosestEnemyAttackingMe().transform, left.target);

		// Form up: back to the formation points, combat checks off.
		Order(w);
		Assert.True(w.Command.Formation);
		Assert.True(left.Formation);
		Assert.Null(left.target);
		Assert.Same(leftSpot, left.MySteering.waypoints[0]);
		Assert.False(left.IsInvoking("ShouldIFire"));
		Assert.False(right.IsInvoking("CheckForTargets"));
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void WithoutEnemiesWingmenFormOrHoldAndWithOneLeftTheRightWingmanFliesOnTheLeft()
	{
		var w = new CombatWorld();
		var wing = w.Wingmen();
		scriptWingMan left = wing[0], right = wing[1];
		Host.Run(2);

		// No enemies: an attack order changes nothing, the wingmen stay in formation.
		left.GetTarget();
		Assert.True(left.Formation);
		Assert.False(w.Command.Attacking);
		// Ground attack: the player's death sends them circling four random points until the respawn.
		w.Player.AttackingGround = true;
		w.Player.WingmanForm();
		Assert.True(left.Holding);
		Assert.Equal(4, left.MySteering.waypoints.Length);
		Assert.True(right.WingmanFormation);
		Assert.Same(GameObject.FindWithTag("WingManLeftFormPoint").transform, right.MySteering.waypoints[0]);
		w.Player.AttackingGround = false;
		w.Player.WingmanForm();
		Assert.True(left.Formation);
		Assert.Single(left.MySteering.waypoints);

		// One enemy: the left wingman takes it, the right one joins the left one on the same target.
		var enemy = Squadron(w, 60)[0];
		CombatWorld.Fighters()[1].gameObject.SetActive(false);
		w.Manager.UpdateActiveEnemies();
		Assert.Equal(1, right.ActiveEnemies);
		w.Player.WingmanAttack();
		Assert.Same(CombatWorld.Fighters()[0].transform, left.target);
		Assert.Same(left.target, right.target);
		Assert.True(right.WingmanFormation);

		// The player's death puts a formation on hold; the respawn brings it back.
		w.Player.WingmanForm();
		w.Player.SendMessage("OnTriggerEnter", CombatWorld.Obj("Rock", "Asteroid").AddComponent<SphereCollider>());
		Assert.True(left.Holding);
		Host.Run(6 * 60 + 10);
		Assert.True(scriptXwingOpen.playerAlive);
		Assert.True(left.Formation);

		// A right wingman part-way along a route comes back to its one formation point.
		right.Formation = false;
		right.MySteering.waypoints = new[] { enemy.transform, enemy.transform };
		right.MySteering.targetwaypoint = 1;
		right.ReturnToFormation();
		Assert.Same(right.FormationWaypoint, right.MySteering.waypoints[right.MySteering.targetwaypoint]);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void WingmenKeepStationAgainstThePlayersSpeedAndMatchTheirTargetsSpeed()
	{
		var w = new CombatWorld();
		var left = w.Wingmen()[0];
		Host.Run(2);
		Transform spot = GameObject.FindWithTag("WingManPositionLeft").transform;
		// On station it speeds up half a unit a frame, up to the player's speed plus 12.
		left.transform.position = spot.position;
		left.Speed = w.Player.playerSpeed;
		Host.Run(1);
		Assert.Equal(w.Player.playerSpeed + 0.5f, left.Speed);
		Host.Run(60);
		Assert.Equal(w.Player.playerSpeed + 12f, left.Speed, 3);
		// Off station it slows, but never below the player.
		left.transform.position = spot.position + new Vector3(0, 0, 200);
		Host.Run(60);
		Assert.Equal(w.Player.playerSpeed, left.Speed, 3);

		// Chasing: a slow enemy is matched with the afterburner off; a fast one brings the high tier.
		var enemy = Squadron(w, 100)[0];
		Host.Run(1);
		left.Formation = false;
		left.target = enemy.transform;
		enemy.Speed = 18;
		left.MatchTargetSpeed();
		Host.Run(130);
		Assert.Equal(18f, left.Speed, 3);
		Assert.False(left.HighSpeedOn || left.MediumSpeedOn);
		enemy.Speed = 70;
		left.MatchTargetSpeed();
		Host.Run(130);
		Assert.Equal(left.HighSpeed, left.Speed, 3);
		Assert.True(left.HighSpeedOn);
		Assert.Equal(2f, left.Afterburners.transform.localScale.z);
	}

	[Fact]
	public void ADestructibleWingmanWithNoLifeLeftFallsToTheNextRedLaser()
	{
		var w = new CombatWorld();
		scriptWingMan left = w.Wingmen()[0];
		left.GraveYard = new GameObject("GraveYard").transform;
		left.GraveYard.position = new Vector3(0, -5000, 0);
		left.damagefx = new GameObject("DamageFX").transform;
		Host.Run(2);
		var laser = new GameObject("Laser") { tag = "EnemyRedLaser" };
		var bolt = laser.AddComponent<SphereCollider>();
		bolt.isTrigger = true;
		left.SendMessage("OnTriggerEnter", bolt);
		Assert.True(left.gameObject.activeSelf);		// still has life
		left.Life = 0;
		left.isDestructible = true;
		left.SendMessage("OnTriggerEnter", bolt);
		Assert.False(left.gameObject.activeSelf);
		Assert.Equal(left.GraveYard.position, left.transform.position);
		Assert.False(scriptWingMan.playerAlive);
	}
}
