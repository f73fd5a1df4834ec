/*
 * Lets the screen auto-rotate between the two landscape orientations and never into portrait.
 */
using UnityEngine;

public class scriptDeviceOrientation : MonoBehaviour
{
	void Start ()
	{
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
	}

    public void Main() {}
}
