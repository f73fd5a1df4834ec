/*
 * Chase camera. After the other updates it turns toward the rotation of the current ChaseTarget
 * at followRotationSpeed (2000 is all but instant, for the cockpit) and sits desiredDistance
 * behind the target along its own view, so the target stays centred while turns lag. With
 * IsHeadTracking the player aims the view (cockpit look) and the camera only keeps its place
 * behind the target. rumble shakes the position by up to that many units and dies away at
 * rumbleDecay per second. Nothing moves while the time scale is zero or without a target.
 */
using UnityEngine;

[System.Serializable]
public class ChaseCamera : MonoBehaviour {
	public float desiredDistance = 3.0f;
	public float followRotationSpeed = 5.0f;
	public bool IsHeadTracking;
	public float rumble;
	public float rumbleDecay = 1.0f;

	private Transform CamTransform;

	public virtual void Awake () {
		CamTransform = transform;
	}

	public virtual void LateUpdate () {
		if (Time.timeScale <= 0)
			return;
		ChaseTarget chase = ChaseTarget.current;
		if (chase == null)
			return;
		Transform target = chase.transform;

		Vector3 back;
		if (IsHeadTracking)
			back = target.forward;
		else {
			CamTransform.rotation = Quaternion.Slerp(CamTransform.rotation, target.rotation, Time.deltaTime * followRotationSpeed);
			back = CamTransform.forward;
		}
		Vector3 position = target.position - back * desiredDistance;

		if (rumble > 0) {
			position += Random.insideUnitSphere * rumble;
			rumble = Mathf.Max(0, rumble - rumbleDecay * Time.deltaTime);
		}
		CamTransform.position = position;
	}
}
