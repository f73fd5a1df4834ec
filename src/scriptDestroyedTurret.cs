using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns an explosion with its sound where a destroyed turret appears, then removes the turret
/// after five seconds.
/// </summary>
public class scriptDestroyedTurret : MonoBehaviour
{
	public Transform Explosion;
	public AudioClip ExplosionAudio;

	IEnumerator Start ()
	{
		Instantiate (this.Explosion, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position );
		yield return new WaitForSeconds (5);
		Destroy(this.gameObject);
	}

    public void Main() {}
}
