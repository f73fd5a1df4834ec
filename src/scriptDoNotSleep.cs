/*
 * Keeps the device screen from dimming or sleeping while the game runs.
 */
using UnityEngine;

public class scriptDoNotSleep : MonoBehaviour
{
	void Start ()
	{
		// A value of -1 equals SleepTimeout.NeverSleep.
		Screen.sleepTimeout = -1;
	}

    public void Main() {}
}
