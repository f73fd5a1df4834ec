/*
 * Plays a flyby sound twice during an ending camera move, then loads the score scene.
 */
using UnityEngine;
using System.Collections;

public class scriptCamMoveLevel5Ending2 : MonoBehaviour
{
	public AudioClip ShipFlyby;

	IEnumerator Start()
    {
		// The three waits add up, so the sounds play at 2.5 s and 15.5 s and the score scene loads
		// at 34 s after Start.
		yield return new WaitForSeconds (2.5f);
		AudioSource.PlayClipAtPoint(ShipFlyby, transform.position );
		yield return new WaitForSeconds (13);
		AudioSource.PlayClipAtPoint(ShipFlyby, transform.position );
		yield return new WaitForSeconds (18.5f);
		Application.LoadLevel("Level5Score");
    }

	void Update ()
    {
	
	}

    public void Main() {}
}
