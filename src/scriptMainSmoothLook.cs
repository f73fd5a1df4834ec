/*
 * Slerps its object toward target when at z 20 or beyond and toward avoid1 when at z 10 or below,
 * with each turn chosen by a random roll per frame.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
[System.Serializable]
public class scriptMainSmoothLook : MonoBehaviour {

	public Transform target;
	public Transform avoid1;
	public Transform avoid2;
	public float damping = 6.0f;
	public bool smooth = true;
	
	// Use this for initialization
	public virtual void Start () {
		// Freezing rigidbody rotation keeps physics from fighting the scripted turning.
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}

	public virtual void LateUpdate ()
	{
		if (target && smooth)
		{
		   Quaternion TargetRotation = transform.rotation;
		   Transform Avoid;
		   Quaternion AvoidRotation = default(Quaternion);
	
		 // The roll over 0 to 10 passes at 1.5 or below, on about 15% of frames.
		 if( transform.position.z >= 20 && Random.Range(0f, 10f) <= 1.5f)
		   TargetRotation = Quaternion.LookRotation(target.position - transform.position);
		   
		 // With damping 6 at 60 frames per second, each frame covers about 0.1 of the remaining
		 // angle.
		 transform.rotation = Quaternion.Slerp (transform.rotation, TargetRotation, Time.deltaTime * damping); ///use this for look
		 
		 	Avoid = avoid1;
		 	AvoidRotation = transform.rotation;
			
		 // This roll passes at 8.9 or below, on about 89% of frames.
		 if( transform.position.z <= 10 && Random.Range(0f, 10f) <= 8.9f)
		   AvoidRotation = Quaternion.LookRotation(Avoid.position - transform.position);
		   
		 transform.rotation = Quaternion.Slerp (transform.rotation, AvoidRotation, Time.deltaTime * damping); ///use this for look
		}
	}
}
