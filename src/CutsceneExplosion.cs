/*
 * After a delay in whole seconds, plays one random pooled explosion and sound at this object's
 * position and can also trail smoke while sinking the object. It then enables SlowRotate and
 * points scriptSeekSteer's first waypoint at AltTarget.
 */
using System;
using System.Collections;
using PathologicalGames;
using UnityEngine;

[Serializable]
public class CutsceneExplosion : MonoBehaviour
{
	public Transform[] Explosion;

	public Transform[] ExplosionSound;

	public float[] Times;

	public int delay;

	public bool smoke;

	public ParticleEmitter SmokeEmitter;

	public SlowRotate SpinCMD;

	public scriptSeekSteer AttackerCMD;

	public Transform AltTarget;

	public virtual void Awake()
	{
		GameObject gameObject = GameObject.FindGameObjectWithTag("BlackSmoke");
		SmokeEmitter = (ParticleEmitter)gameObject.GetComponent(typeof(ParticleEmitter));
		// Turned off so the shared emitter only produces particles when EmitSmoke calls Emit.
		SmokeEmitter.emit = false;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(delay);
		if (smoke)
		{
			InvokeRepeating("EmitSmoke", 0.05f, 0.05f);
			// Drop lowers the object 0.1 units per call; neither repeating call is cancelled in
			// this class.
			InvokeRepeating("Drop", 0.01f, 0.01f);
		}
		StartCoroutine(Explode());
		SpinCMD.enabled = true;
		AttackerCMD.waypoints[0] = AltTarget;
	}

	public virtual IEnumerator Explode()
	{
		int WhichFX = UnityEngine.Random.Range(0, Explosion.Length);
		Transform myInstance = PoolManager.Pools["Explosion"].Spawn(Explosion[WhichFX].transform, base.transform.position, base.transform.rotation);
		PlayClipAt(ExplosionSound[UnityEngine.Random.Range(0, ExplosionSound.Length)], base.transform.position);
		// Times is indexed in step with Explosion, so Times[i] is how long effect i stays before
		// it is despawned.
		yield return new WaitForSeconds(Times[WhichFX]);
		PoolManager.Pools["Explosion"].Despawn(myInstance);
	}

	public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
	{
		Transform transform = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource result = (AudioSource)transform.GetComponent(typeof(AudioSource));
		result.Play();
		// The despawn is delayed by the clip's length so the pooled source can finish playing.
		PoolManager.Pools["Audio"].Despawn(transform, result.clip.length);
		return result;
	}

	public virtual void EmitSmoke()
	{
		SmokeEmitter.transform.position = base.transform.position;
		SmokeEmitter.Emit(1);
	}

	public virtual void Drop()
	{
		Vector3 position = base.transform.position;
		position.y = position.y - 0.1f;
		base.transform.position = position;
	}

	public virtual void Main()
	{
	}
}
