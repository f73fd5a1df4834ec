/*
 * Emits one spark and plays an impact sound at every point where this laser's particles hit
 * something whose rigidbody is not tagged Player. Each sound gets a new temporary object that
 * destroys itself when the clip ends.
 */
using System;
using PathologicalGames;
using UnityEngine;

[Serializable]
public class ScriptLaserCollisionPlayer : MonoBehaviour
{
	private ParticleSystem.CollisionEvent[] collisionEvents = new ParticleSystem.CollisionEvent[16];

	public ParticleEmitter DirtParticles;

	public AudioClip DamageSound;

	public virtual void Start()
	{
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
			if (other.rigidbody == null || other.rigidbody.tag != "Player")
			{
				Vector3 pos = collisionEvents[i].intersection;
				DirtParticles.transform.position = pos;
				DirtParticles.transform.rotation = Quaternion.FromToRotation(Vector3.up, collisionEvents[i].normal);

				DirtParticles.Emit(1);

				PlayClipAt(DamageSound, DirtParticles.transform.position);
			}
			i++;
		}
	}

	/// <summary>
	/// The sound plays at full volume out to 50 units, then falls off logarithmically. The object
	/// lives exactly as long as the clip.
	/// </summary>
	public virtual AudioSource PlayClipAt(AudioClip clip, Vector3 pos)
	{
		var tempGO = new GameObject("TempAudio");
		tempGO.transform.position = pos;
		var aSource = (AudioSource) tempGO.AddComponent(typeof(AudioSource));
		aSource.clip = clip;
		aSource.rolloffMode = AudioRolloffMode.Logarithmic;
		aSource.minDistance = 50;
		aSource.Play();
		UnityEngine.Object.Destroy(tempGO, clip.length);
		return aSource;
	}

	public virtual void Main()
	{
	}
}
