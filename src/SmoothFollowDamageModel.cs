/*
 * Eases its rotation toward the target's rotation on every late update, or snaps to look at the
 * target when smoothRotation is off. Its position is never changed. With no assigned target, it
 * uses the object tagged DamageShipModel.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollowDamageModel : MonoBehaviour
{
	public Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public float rotationDamping = 10.0f;
	private Transform xform;

	public virtual void Awake()
	{
		// Caches the transform once so it can be used every frame.
		xform = transform;
	}

	public virtual void Start()
	{
		if (target == null)
		{
			var xShip = GameObject.FindWithTag("DamageShipModel");
			target = xShip.transform;
		}
	}

	public virtual void LateUpdate()
	{
		Vector3 wantedPosition = target.TransformPoint(0, height, -distance);

		if (smoothRotation)
		{
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - xform.position, target.up);
			xform.rotation = Quaternion.Slerp(xform.rotation, target.rotation, Time.deltaTime * rotationDamping);
		}
		else
		{
			xform.LookAt(target, target.up);
		}
	}

	public virtual void Main()
	{
	}
}
