/*
 * A turret's targeting. While enabled it looks for the nearest object carrying one of its tags
 * every ScanRate seconds ("ScanForTarget", which TurretProximityActivationScript cancels when it
 * puts the turret to sleep) and turns the turret toward it each frame, damped like the turbo laser
 * turrets. A dead player is not a target.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptLaserTurret1 : MonoBehaviour {
	public Transform target;
	public String[] tags = new String[]{"Player", "WingManLeft", "WingManRight", "ElysianTransport", "ElysianShuttle", "ElysianCapitalShip"};
	public float damping = 3;
	public float ScanRate = 0.5f;
	private Transform TTransform;

	public virtual void Awake () {
		TTransform = transform;
	}

	public virtual void OnEnable () {
		InvokeRepeating("ScanForTarget", 0, ScanRate);
	}

	public virtual void ScanForTarget () {
		if (Time.timeScale <= 0)
			return;
		float closestSqrDistance = Mathf.Infinity;
		target = null;
		foreach (String candidateTag in tags) {
			foreach (GameObject candidate in GameObject.FindGameObjectsWithTag(candidateTag)) {
				if (candidateTag == "Player" && !scriptXwingOpen.playerAlive)
					continue;
				float sqrDistance = (candidate.transform.position - TTransform.position).sqrMagnitude;
				if (sqrDistance < closestSqrDistance) {
					closestSqrDistance = sqrDistance;
					target = candidate.transform;
				}
			}
		}
	}

	public virtual void LateUpdate () {
		if (target && Time.timeScale > 0) {
			Vector3 heading = target.position - TTransform.position;
			if (heading.sqrMagnitude > 0)
				TTransform.rotation = Quaternion.Slerp(TTransform.rotation, Quaternion.LookRotation(heading), Time.deltaTime * damping);
		}
	}
}
