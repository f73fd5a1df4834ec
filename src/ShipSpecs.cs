/*
 * Holds per-ship stat arrays and moves the ship forward every frame at TakeOffSpeed. EngineStart
 * ramps that speed from its current value to 12 over two seconds. While the speed is above zero,
 * the engine sound's pitch rises by 0.005 every frame with no upper limit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShipSpecs : MonoBehaviour
{
	public float[] Weapons;

	public int[] HomingMissiles;

	public int[] ProtonBombs;

	public float[] Armor;

	public float[] Speed;

	public GameObject[] StarfighterGlow;

	public float TakeOffSpeed;

	public virtual void Update()
	{
		this.transform.Translate(Vector3.forward * Time.deltaTime * TakeOffSpeed);

		if (TakeOffSpeed > 0)
			this.audio.pitch = this.audio.pitch + 0.005f;
	}

	public virtual void EngineStart()
	{
		StartCoroutine(LerpSpeed(TakeOffSpeed, 12.0f, 2.0f));
	}

	public virtual IEnumerator LerpSpeed(float start, float end, float time)
	{
		float t = 0;
		float rate = (1.0f / time);

		while (t < 1.0f)
		{
			// With a time of 2 the rate is 0.5, so t reaches 1 after about two seconds of frames.
			// Lerp clamps any overshoot past 1.
			t += Time.deltaTime * rate;
			TakeOffSpeed = Mathf.Lerp(start, end, t);
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
