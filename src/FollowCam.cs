/*
 * Each frame after movement, eases the camera toward a spot distance units behind the target's
 * heading and height units above it, then aims the camera at the target. Only yaw and height are
 * smoothed, so the camera never copies the target's pitch or roll.
 */
using UnityEngine;

public class FollowCam : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	public void LateUpdate ()
	{
		if(!target) return;

		// Calculate the current rotation angles
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;

		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;

		var deltaTime = Time.deltaTime;

		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * deltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * deltaTime);

		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		var cameraPosition = target.position;
		// Example: a heading of 90 degrees and a distance of 10 put the camera 10 units along
		// negative x from the target.
		cameraPosition -= currentRotation * Vector3.forward * distance;
		

		// Set the height of the camera
		cameraPosition.y = currentHeight;

		transform.position = cameraPosition;
		

		// Always look at the target
		transform.LookAt (target);
		
		
	}
}
