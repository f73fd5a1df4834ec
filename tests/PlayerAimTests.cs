using UnityEngine;
using Xunit;

public class PlayerAimTests : GameTest
{
	// The target flies straight away at 5/s for half a second, to 10 units ahead; the aim point of a gun
	// 1 unit to the side is where its line of fire crosses the target's track, given ahead of the target.
	static float AimedAlongTrack(Transform gun, Transform target, System.Action frame)
	{
		target.position = new Vector3(0, 0, 7.5f);
		for (int i = 0; i < 30; i++)
		{
			target.position += new Vector3(0, 0, 5f / 60f);
			frame();
		}
		Vector3 d = gun.forward;
		return gun.position.z + d.z * (target.position.x - gun.position.x) / d.x - target.position.z;
	}

	[Fact]
	public void AimAssistLeadsATargetFlyingAwayByTwoSecondsOfItsFlight()
	{
		var ship = Spawn<AutoTargetScript1>("Ship", a => a.ProjectileVelocity = 10);
		Transform gun = new GameObject("Gun").transform;
		gun.parent = ship.transform;
		gun.localPosition = new Vector3(1, 0, 0);
		ship.Gun1Transform = gun;
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(0, 0, 10);
		ship.target = target;
		// 2 s at 5/s: the gun aims 10 units down the track, ahead of the target.
		Assert.Equal(10f, AimedAlongTrack(gun, target, () => Host.Run(1)), 1);
		Assert.Same(target, ship.target);

		var turret = Spawn<AutoTargetScript>("Turret", a => a.ProjectileVelocity = 10);
		turret.transform.position = new Vector3(1, 0, 0);
		turret.target = target;
		Assert.Equal(10f, AimedAlongTrack(turret.transform, target, () => Host.Run(1)), 1);
	}

	[Fact]
	public void AimComputerDropsATargetOutOfRangeOrConeAndRestsItsGunsAheadOrTheRearGunBehind()
	{
		var ship = Spawn<AutoTargetScript1>("Ship", a => a.RearFire = true);
		Transform[] guns = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			guns[i] = new GameObject("Gun" + i).transform;
			guns[i].parent = ship.transform;
			guns[i].localPosition = new Vector3(i - 1, 0, 0);
		}
		ship.Gun1Transform = guns[0];
		ship.Gun2Transform = guns[1];
		ship.Gun3Transform = guns[2];
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(0, 0, 50);
		ship.target = target;
		Host.Run(3);
		Assert.True(guns[0].forward.x > 0.01f);

		// 120 ahead is out of range; 50 ahead at 20 degrees is out of the 10-degree cone.
		foreach (Vector3 away in new[] { new Vector3(0, 0, 120), Quaternion.Euler(0, 20, 0) * new Vector3(0, 0, 50) })
		{
			ship.target = target;
			Host.Run(2);
			target.position = away;
			Host.Run(1);
			Assert.Null(ship.target);
			Assert.Equal(Quaternion.identity, guns[0].localRotation);
			Assert.True(guns[2].localRotation == Quaternion.Euler(0, -180, 0));
			target.position = new Vector3(0, 0, 50);
		}
	}
}
