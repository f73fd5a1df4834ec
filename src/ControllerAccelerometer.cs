/*
 * Turns Input.acceleration into tilt angles against a rest pose. Calibrate() takes the present
 * reading as the rest pose and sets calibrationStatus to IsCalibrated, which is also the
 * CalibratedIPhone that the aircraft scripts wait for. Until a reading with a direction arrives
 * (at the start, or after Calibrate() without one) the status stays NotCalibrated and Update
 * keeps trying, so the tilt games calibrate themselves on their first reading.
 * Each frame outputAngle is the rotation that carries the device from its rest pose to its
 * present pose, as Euler angles about the device's x, y and z axes in degrees from -180 to 180.
 * For example, from an upright rest reading (0, 1, 0), the top tilted 30 degrees away from the
 * player reads (0, 0.87, -0.5) and gives outputAngle (30, 0, 0).
 */
using UnityEngine;

[System.Serializable]
public class ControllerAccelerometer : MonoBehaviour
{
	public CalibrationStatus calibrationStatus = CalibrationStatus.NotCalibrated;
	public Vector3 outputAngle;				// Tilt from the rest pose: x pitch, y yaw, z roll, in degrees
	private Vector3 restAcceleration;		// Input.acceleration taken by the last calibration

	public virtual void Update()
	{
		if (calibrationStatus == CalibrationStatus.NotCalibrated)
			Calibrate();

		Vector3 acceleration = Input.acceleration;
		// A zero reading has no direction, so the last angles are kept.
		if (calibrationStatus == CalibrationStatus.NotCalibrated || acceleration == Vector3.zero)
			return;

		// The device turned by R reads R^-1 of its rest reading, so R takes the reading back to rest.
		Vector3 angle = Quaternion.FromToRotation(acceleration, restAcceleration).eulerAngles;
		outputAngle = new Vector3(Mathf.DeltaAngle(0, angle.x), Mathf.DeltaAngle(0, angle.y), Mathf.DeltaAngle(0, angle.z));
	}

	// Takes the device's present pose as the rest pose, so holding it still reads zero angles.
	public virtual void Calibrate()
	{
		Vector3 acceleration = Input.acceleration;
		outputAngle = Vector3.zero;
		if (acceleration == Vector3.zero)
		{
			calibrationStatus = CalibrationStatus.NotCalibrated;
			return;
		}
		restAcceleration = acceleration;
		calibrationStatus = CalibrationStatus.IsCalibrated;
	}
}
