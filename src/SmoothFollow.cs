/*
 * Chase camera that, after the other updates have run, eases its yaw, pitch and roll toward the
 * target's and sits at a fixed distance behind it. Its height is smoothed on its own schedule. It
 * does nothing while the time scale is zero or below, or while it has no target.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 3.0f;
	public float height = 0.75f;
	public float heightDamping = 6.0f;
	public float rotationDamping = 3.0f;

	public virtual void Awake()
	{
	}

	public virtual void LateUpdate()
	{
		if (Time.timeScale <= 0)
			return;

		if (!target)
			return;

		// Calculate the current rotation angles
		float wantedRotationAngle = target.rotation.eulerAngles.y;
		float wantedRotationAngleZ = target.rotation.eulerAngles.z;
		float wantedRotationAngleX = target.rotation.eulerAngles.x;
		float wantedHeight = target.position.y + height;

		float currentRotationAngle = transform.rotation.eulerAngles.y;
		float currentRotationAngleZ = transform.rotation.eulerAngles.z;
		float currentRotationAngleX = transform.rotation.eulerAngles.x;
		float currentHeight = transform.position.y;

		// LerpAngle takes the shortest way around, so moving from 350 to 10 degrees passes through
		// 0, not back through 180. With a factor of 3 × 0.016 = 0.048, each frame closes about 5%
		// of the remaining gap.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentRotationAngleZ = Mathf.LerpAngle(currentRotationAngleZ, wantedRotationAngleZ, rotationDamping * Time.deltaTime);
		currentRotationAngleX = Mathf.LerpAngle(currentRotationAngleX, wantedRotationAngleX, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(currentRotationAngleX, currentRotationAngle, currentRotationAngleZ);

		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		// The y value produced by the offset is replaced by the damped height, so vertical motion
		// lags separately from the follow distance.
		Vector3 newPosition = transform.position;
		newPosition.y = currentHeight;
		transform.position = newPosition;

		transform.rotation = currentRotation;
	}

	public virtual void Main()
	{
	}
}
