/*
 * Tests the enemy missile launcher and homing missile against the player, a transport and a
 * fighter's own missile. The Launcher helper builds a launcher in front of the player, facing back
 * at it, with a targeting script and a missile from CombatWorld, and wires it all while the object
 * is inactive. The tests then advance frames or call MissileLock by hand, and check the missile's
 * active state, its target, its alert object and the shared shield.
 */
using UnityEngine;
using Xunit;

public class CombatMissileTests : GameTest
{
	static MissileLauncherASII Launcher(CombatWorld w, float ahead, float tfshoot)
	{
		GameObject go = CombatWorld.Obj("Launcher", null, null, false);
		go.transform.position = w.Player.transform.position + new Vector3(0, 0, ahead);
		// Turned 180 degrees about y, the launcher faces back along -z toward the player it was
		// placed ahead of.
		go.transform.rotation = Quaternion.Euler(0, 180, 0);
		go.AddComponent<scriptEnemyTargeting>();
		var l = go.AddComponent<MissileLauncherASII>();
		l.Missle1 = w.EnemyMissile(go.transform).transform;
		l.MissileSound = w.Sound.transform;
		l.TFshoot = tfshoot;
		go.SetActive(true);
		return l;
	}

	[Fact]
	public void LauncherFiresItsMissileAtThePlayerWithTheAlertAndTheHitCostsShield()
	{
		var w = new CombatWorld();
		var launcher = Launcher(w, 150, 5);
		var missile = launcher.Missle1.GetComponent<scriptHomingMissleEnemy>();
		// At 50 frames nothing has launched, and the missile sits unparented in the scene.
		Host.Run(50);
		Assert.False(missile.gameObject.activeSelf);
		Assert.Null(missile.transform.parent);
		Host.Run(15);

		// Launched after a second: the alert is up and sounding.
		Assert.True(missile.gameObject.activeSelf);
		Assert.Same(w.Player.gameObject, missile.Target);
		Assert.True(missile.MissileAlert.activeSelf);
		Assert.True(missile.MissileAlert.GetComponent<AudioSource>().isPlaying);
		launcher.TFshoot = -1;

		// Waits up to 120 frames for the first change to the full 200 shield; the strike costs 44,
		// leaving 156.
		for (int i = 0; i < 120 && SceneManager.shield == 200; i++) Host.Run(1);
		Assert.Equal(156, SceneManager.shield);
		Assert.True(missile.exploding);
		Assert.NotNull(GameObject.Find("MissileBoom(Clone)"));
		// Forty frames later the exploded missile is put away and the alert is silenced, with no
		// second hit taken.
		Host.Run(40);
		Assert.False(missile.gameObject.activeSelf);
		Assert.False(missile.MissileAlert.activeSelf);
		Assert.False(missile.MissileAlert.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(156, SceneManager.shield);
		Assert.Equal("", CombatWorld.Errors());
	}

	[Fact]
	public void MissilesAreNotWastedOnADeadPlayerOrFiredTwiceAndOtherTargetsRaiseNoAlert()
	{
		var w = new CombatWorld();
		var launcher = Launcher(w, 100, 5);
		var missile = launcher.Missle1.GetComponent<scriptHomingMissleEnemy>();
		Host.Run(2);
		scriptXwingOpen.playerAlive = false;
		// With the player dead, a lock launches nothing.
		launcher.MissileLock();
		Assert.False(missile.gameObject.activeSelf);
		// Out of range: nothing.
		scriptXwingOpen.playerAlive = true;
		// Moving the launcher 500 further away puts the player out of its reach.
		launcher.transform.position += new Vector3(0, 0, 500);
		launcher.MissileLock();
		Assert.False(missile.gameObject.activeSelf);

		// A transport in range is fired on without the alert; a second lock finds the missile busy.
		var transport = CombatWorld.Obj("Transport", "ElysianTransport");
		transport.transform.position = launcher.transform.position + new Vector3(0, 0, -50);
		launcher.Targeting.RefreshTargets();
		// The tag list is replaced by the transport alone, so the scan cannot pick the player.
		launcher.Targeting.gameObjectsWithMyTags = new[] { transport };
		launcher.MissileLock();
		Assert.True(missile.gameObject.activeSelf);
		Assert.Same(transport, missile.Target);
		Assert.False(missile.MissileAlert.activeSelf);
		Vector3 at = missile.transform.position;
		Host.Run(1);
		// After a frame of flight, a second lock must leave the busy missile in flight rather than
		// move it back to where it was launched.
		launcher.MissileLock();
		Assert.NotEqual(at, missile.transform.position);

		// A fighter's missile after the player: the player's death takes the missile off and the alert down.
		var tie = w.Launch(t => { t.HasMissiles = true; t.Missle1 = w.EnemyMissile(t.transform).transform; }, -60);
		tie.target = w.Player.transform;
		tie.FireMissile();
		var chaser = tie.Missle1.GetComponent<scriptHomingMissleEnemy>();
		Assert.True(chaser.AlertOn);
		Assert.True(chaser.MissileAlert.activeSelf);
		// An asteroid entering the player's trigger kills him, which clears the chasing missile's
		// target and alert at once, without a frame being run.
		w.Player.SendMessage("OnTriggerEnter", CombatWorld.Obj("Rock", "Asteroid").AddComponent<SphereCollider>());
		Assert.Null(chaser.Target);
		Assert.False(chaser.AlertOn);
		Assert.False(chaser.MissileAlert.activeSelf);
		Assert.Equal("", CombatWorld.Errors());
	}
}
