/*
 * Switches the Lights object on and off in a square wave driven by game time, and leaves it
 * unchanged while the game is paused.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class scriptLightBlink : MonoBehaviour
{
	public GameObject Lights;
	public float rate;
	public float delay;
	private bool delayElapsed;

	public scriptLightBlink()
	{
		rate = 0.5f;
	}

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(delay);
		delayElapsed = true;

	}

	public virtual void LateUpdate()
	{
		if(delayElapsed && !(Time.timeScale <= 0))
		{
			// Example: with rate 0.5 a full cycle lasts 4 seconds, with the lights on for 2
			// seconds and off for 2.
			if(Time.time * rate % 2 <= 1)
			Lights.SetActive(true);	
			else
			Lights.SetActive(false);	
		}
	}


	public void Main()
	{

	}
}
