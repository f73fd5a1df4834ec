/*
 * Each frame after movement, turns this object to face the target, easing by damping times frame
 * time or snapping at once; on start, stops physics from rotating the rigidbody.
 */
using UnityEngine;

public class LookAt : MonoBehaviour {
	
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;
	

	public void LateUpdate ()
	{
		if(target)
		if (smooth)
		{
		// Look at and dampen the rotation
		var rotation = Quaternion.LookRotation(target.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
		else
		{
		transform.LookAt (target);
		}
	}
	
	public void Start ()
	{
		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
