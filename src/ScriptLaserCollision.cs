/*
 * Turns each hit of this laser particle system into effects at the hit point: either a burst from
 * one shared spark system or a pooled explosion, plus a pooled impact sound with varied pitch.
 * Start finds the single spark system tagged DamageFXSparks, and every instance moves that same
 * system around. OnParticleCollision skips targets whose rigidbody is tagged Dead. PlayClipAt
 * spawns the sound from the Audio pool and schedules its return.
 */
using System;
using PathologicalGames;
using UnityEngine;

[Serializable]
public class ScriptLaserCollision : MonoBehaviour
{
	/// <summary>
	/// Buffer for hit points that is reused between calls; it grows when the particle system
	/// reports that it needs more than 16 slots.
	/// </summary>
	private ParticleSystem.CollisionEvent[] collisionEvents = new ParticleSystem.CollisionEvent[16];

	public ParticleSystem DirtParticles;

	private Transform DirtParticlesX;

	public Transform Explosion;

	public Transform[] DamageSound;

	public virtual void Start()
	{
		DirtParticles = (ParticleSystem) GameObject.FindGameObjectWithTag("DamageFXSparks").GetComponent(typeof(ParticleSystem));
		DirtParticlesX = DirtParticles.gameObject.transform;
	}

	public virtual void OnParticleCollision(GameObject other)
	{
		int safeLength = GetComponent<ParticleSystem>().safeCollisionEventSize;

		if (collisionEvents.Length < safeLength)
			collisionEvents = new ParticleSystem.CollisionEvent[safeLength];

		int numCollisionEvents = GetComponent<ParticleSystem>().GetCollisionEvents(other, collisionEvents);

		int i = 0;
		while (i < numCollisionEvents)
		{
			if (other.rigidbody == null || !other.rigidbody.CompareTag("Dead"))
			{
				Vector3 pos = collisionEvents[i].intersection;
				DirtParticlesX.position = pos;
				// The rotation maps world up onto the surface normal at the hit point.
				DirtParticlesX.rotation = Quaternion.FromToRotation(Vector3.up, collisionEvents[i].normal);

				if (Explosion == null)
					DirtParticles.Emit(5);
				else
					PoolManager.Pools["Explosion"].Spawn(Explosion.transform, DirtParticlesX.position, DirtParticlesX.rotation);

				PlayClipAt(DamageSound[UnityEngine.Random.Range(0, DamageSound.Length)], DirtParticlesX.position);
			}
			i++;
		}
	}

	public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
	{
		var tempGO = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		var aSource = (AudioSource) tempGO.GetComponent(typeof(AudioSource));

		aSource.pitch = UnityEngine.Random.Range(0.5f, 1.5f);

		aSource.Play();
		// The sound object goes back to the pool after the clip's length scaled by its pitch, so the
		// source can be reused once playback ends.
		PoolManager.Pools["Audio"].Despawn(tempGO, aSource.clip.length / aSource.pitch);
		return aSource;
	}

	public virtual void Main()
	{
	}
}
