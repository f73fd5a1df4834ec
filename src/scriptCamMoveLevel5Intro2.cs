/*
 * Plays two timed voice clips at the object's position when an intro camera starts.
 */
using UnityEngine;
using System.Collections;

public class scriptCamMoveLevel5Intro2 : MonoBehaviour
{
	public AudioClip Stabilize;
	public AudioClip TakeThem;

	IEnumerator Start()
    {
		yield return new WaitForSeconds (1);
		AudioSource.PlayClipAtPoint(Stabilize, transform.position );
		// This wait is counted from the first clip, so the second clip starts 7 s after Start.
		yield return new WaitForSeconds (6);
		AudioSource.PlayClipAtPoint(TakeThem, transform.position );
	}

    public void Main() {}
}
