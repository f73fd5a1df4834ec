/*
 * An enemy's homing missile: the player's missile flight, hit and explosion, set off by anything
 * but the enemy side's own ships, sensors and missiles. The launcher shows MissileAlert and calls
 * MissileAlertOn when the missile is after the player; the alert sounds until MissileAlertOff.
 * When the missile is done it takes its alert down.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptHomingMissleEnemy : scriptHomingMissle {
	public GameObject MissileAlert;
	public bool AlertOn;

	public scriptHomingMissleEnemy () {
		IgnoreTags = new String[]{"Enemy", "EnemyMissile1", "EnemyMissile2", "PlayerProximity", "WLeftProximity", "WRightProximity", "TransportProximity", "ShuttleProximity", "CapShipProximity", "ProximityActivationSensor", "LandingZone", "StopZone", "Boundary"};
	}

	public virtual void MissileAlertOn () {
		AlertOn = true;
		if (MissileAlert.audio != null)
			MissileAlert.audio.Play();
	}

	public virtual void MissileAlertOff () {
		AlertOn = false;
		if (MissileAlert.audio != null)
			MissileAlert.audio.Stop();
	}

	public override void MissileDone () {
		if (AlertOn) {
			MissileAlert.SetActive(false);
			MissileAlertOff();
		}
	}
}
