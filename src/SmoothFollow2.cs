/*
 * Camera that lerps toward a point height units above and distance units behind the target,
 * measured in the target's own space. It then turns to face the target using the target's up
 * vector, either smoothly or at once. With no assigned target, it uses the object tagged
 * DamageShipModel.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2 : MonoBehaviour
{
	public Transform target;
	public float distance = 3.0f;
	public float height = 3.0f;
	public float damping = 5.0f;
	public bool smoothRotation = true;
	public float rotationDamping = 10.0f;

	public virtual void Start()
	{
		if (target == null)
		{
			var xShip = GameObject.FindWithTag("DamageShipModel");
			target = xShip.transform;
		}
	}

	public virtual void Update()
	{
		Vector3 wantedPosition = target.TransformPoint(0, height, -distance);
		transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);

		if (smoothRotation)
		{
			Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
		}
		else
		{
			transform.LookAt(target, target.up);
		}
	}

	public virtual void Main()
	{
	}
}
