/*
 * A wingman's homing missile: the player's missile flight, hit and explosion, with no report to
 * the player when it is done. The wingman fires it again once it is inactive.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptHomingMissleWingman : scriptHomingMissle {
	public override void MissileDone () {
	}
}
