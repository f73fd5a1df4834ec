/*
 * Counts laser particle hits on a turret and, when its life runs out, blows it up using pooled
 * effects. BlowUp spawns a random explosion and sound from the "Explosion" and "Audio" pools and
 * adds score and a turret count. It parks the turret far away, waits that explosion's duration,
 * returns the effect to its pool and deactivates the turret.
 */
using UnityEngine;
using System.Collections;

public class scriptDSTurret : MonoBehaviour
{
	public Transform TurboLaserExpSocket;
	public Transform destroyedTurret;

	/// <summary>
	/// Set while BlowUp runs so that further hits no longer lower Life.
	/// </summary>
	public bool exploding = false;
	/// <summary>
	/// Eight hits of any of the five laser tags destroy the turret.
	/// </summary>
	private int Life = 8;

	/// <summary>
	/// Explosion and Times are matched by index, so Times needs an entry for every Explosion
	/// prefab.
	/// </summary>
	public Transform[] Explosion;
	public Transform[] ExplosionAudio;
	public float[] Times;

	void OnParticleCollision(GameObject other)
	{
		//Check to See if Game is Paused!
		if (Time.timeScale > 0)
		{
			if (other.gameObject.tag == "BlueLaser")
			{
				if (!exploding)
				Life = Life-1;
			}
			if (other.gameObject.tag == "GreenLaser")
			{
				if (!exploding)
				Life = Life-1;
			}
			if (other.gameObject.tag == "RedLaser")
			{
				if (!exploding)
				Life = Life-1;
			}
			if (other.gameObject.tag == "PurpleLaser")
			{
				if (!exploding)
				Life = Life-1;
			}
			if (other.gameObject.tag == "YellowLaser")
			{
				if (!exploding)
				Life = Life-1;
			}
		
			if (Life <= 0 && !exploding)
			{
				StartCoroutine(BlowUp ());
			}
		}
	}

	public IEnumerator BlowUp()
	{
		if (destroyedTurret)
		{
			exploding = true;
			// The integer Random.Range excludes its upper bound, so the index is always a valid
			// Explosion entry.
			int WhichFX = Random.Range(0, Explosion.Length);
			Transform myInstance = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(Explosion[WhichFX].transform, TurboLaserExpSocket.position, transform.rotation);
			PlayClipAt(ExplosionAudio[Random.Range(0, ExplosionAudio.Length)], TurboLaserExpSocket.position);
			SceneManager.score += 100;
			SceneManager.turrets++;
		

			// Parking the turret far off hides it and keeps it out of further collisions while the
			// coroutine waits.
			transform.position = new Vector3 (50000, 0, 50000);

			// The wait lasts as long as the chosen explosion, so the effect goes back to its pool
			// only after it has played.
			yield return new WaitForSeconds (Times[WhichFX]);
			PathologicalGames.PoolManager.Pools["Explosion"].Despawn(myInstance);
			this.gameObject.active = false;
		}
	}

	/// <summary>
	/// Spawns the pooled audio object at pos, plays its source with a minimum distance of 50, and
	/// schedules its despawn for when the clip ends. It returns the source.
	/// </summary>
	public AudioSource PlayClipAt(Transform clip, Vector3 pos)
	{
		Transform tempGO = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource aSource = (AudioSource) tempGO.GetComponent(typeof(AudioSource));
		aSource.minDistance = 50;
		aSource.Play ();
		PathologicalGames.PoolManager.Pools["Audio"].Despawn(tempGO, aSource.clip.length);
		return aSource;
	}

    public void Main() {}
}
