/*
 * Spins the object steadily about its local z axis.
 */
using UnityEngine;

public class scriptDamageModelRotationLoop : MonoBehaviour
{
	public float rotationsPerMinute = 60f;
	
	void Update ()
	{
		// One rotation per minute is 360 degrees in 60 s, which is 6 degrees per second. The
		// default 60 rpm therefore spins at 360 degrees per second.
		transform.Rotate (0, 0, 6.0f * rotationsPerMinute * Time.deltaTime);
	}

    public void Main() {}
}
