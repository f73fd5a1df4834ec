/*
 * Eases its position toward one transform and its rotation toward another every frame. Each frame
 * closes a share of the gap equal to speed times deltaTime.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow4 : MonoBehaviour
{
	public Transform target;
	public Transform aircraft;
	public float speed = 5.0f;

	public virtual void LateUpdate()
	{
		transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * speed);
		transform.rotation = transform.rotation = Quaternion.Lerp(transform.rotation, aircraft.rotation, speed * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
