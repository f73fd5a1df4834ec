/*
 * Pushes nearby rigidbodies outward each time the object is enabled, so a pooled explosion applies
 * its force again on every respawn.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ScriptEXP : MonoBehaviour
{
	public float radius = 25.0f;
	public float power = 200.0f;

	public virtual void OnEnable()
	{
		StartCoroutine(Explode());
	}

	public virtual IEnumerator Explode()
	{
		// Waits one frame before sampling, so the position used is the one the object holds on the
		// next frame rather than at enable time.
		yield return null;
		Vector3 explosionPos = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);

		int i = 0;
		while (i < colliders.Length)
		{
			if (colliders[i])
			{
				// Proximity sensor colliders are skipped; the upwards modifier of 1 adds lift to
				// each push.
				if (colliders[i].collider.tag != "ProximityActivationSensor" && colliders[i].rigidbody)
					colliders[i].rigidbody.AddExplosionForce(power, explosionPos, radius, 1.0f);
			}
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
