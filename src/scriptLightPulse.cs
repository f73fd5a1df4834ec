/*
 * Drives this object's light intensity along a cosine wave with a period of duration seconds, and
 * pauses it when the time scale is zero.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptLightPulse : MonoBehaviour
{
	public float duration;

	public scriptLightPulse()
	{
		duration = 1.0f;
	}

	public virtual void Update()
	{
		if(!(Time.timeScale <= 0))
		{
			float phi = Time.time / duration * 2 * Mathf.PI;
			// Intensity runs from 0 to 15.8 and peaks whenever Time.time is a multiple of
			// duration.
			float intensity = (Mathf.Cos(phi) * 7.9f) + 7.9f;

			light.intensity = intensity;
		}
	}


	public void Main()
	{

	}
}
