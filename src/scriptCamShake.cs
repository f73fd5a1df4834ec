/*
 * Shakes the camera's rotation for a while after Shake is called, here by an on-screen button.
 * Shake records the current rotation and sets a starting intensity. Each Update then jitters the
 * rotation around that recorded value and lowers the intensity until it reaches zero.
 */
using UnityEngine;

public class scriptCamShake : MonoBehaviour
{
	public Vector3 originPosition;
	public Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;

	void OnGUI ()
	{
		if (GUI.Button (new Rect (20, 40, 80, 20), "Shake"))
			Shake ();
	}

	void Update ()
    {
		if (shake_intensity > 0)
		{
			// Each quaternion component moves by up to intensity times 0.2 from the recorded
			// rotation, so at the start it moves by up to 0.06.
			transform.rotation = new Quaternion (
				originRotation.x + Random.Range (-shake_intensity, shake_intensity) * .2f,
				originRotation.y + Random.Range (-shake_intensity, shake_intensity) * .2f,
				originRotation.z + Random.Range (-shake_intensity, shake_intensity) * .2f,
				originRotation.w + Random.Range (-shake_intensity, shake_intensity) * .2f );
			// The decay is taken per frame, not per second: 0.3 / 0.001 gives about 300 frames of
			// shaking, which is 5 s at 60 fps.
			shake_intensity -= shake_decay;
		}
	}

	public void Shake ()
	{
		originPosition = transform.position;
		originRotation = transform.rotation;
		shake_intensity = .3f;
		shake_decay = 0.001f;
	}

    public void Main() {}
}
