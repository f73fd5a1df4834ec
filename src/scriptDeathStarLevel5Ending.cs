/*
 * After 6.5 seconds, spawns an explosion with its sound where this object stands, then destroys
 * the object.
 */
using UnityEngine;
using System.Collections;

public class scriptDeathStarLevel5Ending : MonoBehaviour
{
	public Transform Explosion;
	public AudioClip ExplosionAudio;

	IEnumerator Start ()
    {
		yield return new WaitForSeconds (6.5f);
		Instantiate (Explosion, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position );
		Destroy(this.gameObject);
    }

    public void Main() {}
}
