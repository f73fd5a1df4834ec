/*
 * Marks the point a ChaseCamera follows. While enabled it is the camera's target: the one enabled
 * last wins, and when it is disabled the camera goes back to the one enabled before it. The
 * player's camera target carries one; cutscene targets carry their own, and a cutscene switches
 * the player's off while it plays and on again at its end.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ChaseTarget : MonoBehaviour {
	static private List<ChaseTarget> targets = new List<ChaseTarget>();

	static public ChaseTarget current {
		get {
			// Destroyed targets that missed OnDisable are dropped here.
			while (targets.Count > 0 && targets[targets.Count - 1] == null)
				targets.RemoveAt(targets.Count - 1);
			return targets.Count > 0 ? targets[targets.Count - 1] : null;
		}
	}

	public virtual void OnEnable () {
		targets.Remove(this);
		targets.Add(this);
	}

	public virtual void OnDisable () {
		targets.Remove(this);
	}
}
