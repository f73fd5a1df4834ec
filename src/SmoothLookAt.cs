/*
 * Turns the object toward its target on every late update, either by slerp or at once. Start
 * freezes physics rotation on any attached rigidbody so the physics engine does not spin the
 * object against this turning.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;

	public virtual void LateUpdate()
	{
		// No turning happens while the time scale is zero or below.
		if (Time.timeScale <= 0)
			return;

		if (target)
		{
			if (smooth)
			{
				Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			}
			else
				transform.LookAt(target);
		}
	}

	public virtual void Start()
	{
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}

	public virtual void Main()
	{
	}
}
