/*
 * The lead TIE in the trench: a scriptTrenchTie that keeps closer on the ship's line, fires more
 * often, and aims each bolt at the ship instead of straight ahead.
 */
using UnityEngine;

[System.Serializable]
public class scriptTrenchTieAdvanced : scriptTrenchTie {
	public scriptTrenchTieAdvanced () {
		followSpeed = 2.0f;
		fireRate = 1.0f;
	}

	public override void Fire () {
		LaserSocket.LookAt(Player);
		base.Fire();
	}
}
