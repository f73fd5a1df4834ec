/*
 * Fires short two-shot laser volleys from one shared particle emitter, which is moved to each
 * cannon socket in turn. Awake finds or creates the emitter, and Start puts ShouldIFire on a
 * repeating timer. When a random check passes, ShouldIFire sets PressingLaser and SelectCannons
 * picks one of three socket pairs. The first coroutine of each pair fires, plays pooled audio and
 * starts the pair's second coroutine, which clears PressingLaser so a later check can fire again.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class RandomLaserFire : MonoBehaviour
{
	/// <summary>
	/// Length of one shot in seconds: the flare stays on for half of it, and the next step waits
	/// out the other half, so 0.2 gives a 0.1 s flare and a 0.1 s gap.
	/// </summary>
	public float fireRate = 0.2f;
	
	public Transform LaserSocket1;
	public Transform LaserSocket2;
	public Transform LaserSocket3;
	public Transform LaserSocket4;
	public Transform LaserSocket5;
	public Transform LaserSocket6;

	public GameObject MuzzleFlare1;
	public GameObject MuzzleFlare2;
	public GameObject MuzzleFlare3;
	public GameObject MuzzleFlare4;
	public GameObject MuzzleFlare5;
	public GameObject MuzzleFlare6;
	
	public GameObject LaserEmitterObj;
	public ParticleSystem LaserEmitter;
	public GameObject LaserPrefab;
	
	public Transform LaserFXAudio;
	/// <summary>
	/// ShouldIFire draws a value from 0 to 2 and fires when the draw is at most TFshoot, so 1.0
	/// gives about an even chance per check, and 2 or more fires on every check while idle.
	/// </summary>
	public float TFshoot = 1.0f;
	Transform LaserXform;
	public GameObject myInstance;
	/// <summary>
	/// True while a volley is running; ShouldIFire starts nothing while it is set.
	/// </summary>
	public bool PressingLaser;
	public int CSelect;

	public virtual void Awake()
	{
		// Any scene object with this tag is reused as the emitter; only when none is found is
		// LaserPrefab instantiated at the origin.
		LaserEmitterObj = GameObject.FindGameObjectWithTag("LargeEnemyRedLaser");
		if (LaserEmitterObj == null)
		{
			myInstance = (GameObject)Instantiate(LaserPrefab, new Vector3(0, 0, 0), Quaternion.identity);
			LaserEmitterObj = myInstance;
		}
		LaserEmitter = (ParticleSystem)LaserEmitterObj.GetComponent(typeof(ParticleSystem));
		LaserXform = LaserEmitterObj.transform;
	}
	
	public virtual void Start()
	{
		// The repeat interval is drawn once here, between 1 and 3 seconds, and then stays fixed;
		// the first call comes after 1 second.
		InvokeRepeating("ShouldIFire", 1f, UnityEngine.Random.Range(1f, 3f));
	}
	
	public virtual void ShouldIFire()
	{
		if (PressingLaser == false && UnityEngine.Random.Range(0f, 2f) <= TFshoot)
		{
			PressingLaser = true;
			SelectCannons();
		}
	}
	
	public virtual void SelectCannons()
	{
		// The integer overload of Range excludes its maximum, so CSelect is 1, 2 or 3, one value
		// for each socket pair (1–2, 3–4, 5–6).
		CSelect = UnityEngine.Random.Range(1, 4);
		if (CSelect == 1)
		{
			StartCoroutine(FireLaser1());
		}
		else if (CSelect == 2)
		{
			StartCoroutine(FireLaser3());
		}
		else if (CSelect == 3)
		{
			StartCoroutine(FireLaser5());
		}
	}
	
	public virtual IEnumerator FireLaser1()
	{
		MuzzleFlare1.SetActive(true);
		// The emitter is moved and turned to the socket before Emit, so the particle leaves from
		// that cannon's position and direction.
		LaserXform.position = LaserSocket1.position;
		LaserXform.rotation = LaserSocket1.rotation;
		LaserEmitter.Emit(1);
		PlayClipAt(LaserFXAudio, MuzzleFlare1.transform.position);
		yield return new WaitForSeconds(fireRate / 2);
		MuzzleFlare1.SetActive(false);
		yield return new WaitForSeconds(fireRate / 2);
		// The second shot of the pair runs only if its socket is assigned.
		if (LaserSocket2)
		{
			StartCoroutine(FireLaser2());
		}
	}
	
	public virtual IEnumerator FireLaser2()
	{
		MuzzleFlare2.SetActive(true);
		LaserXform.position = LaserSocket2.position;
		LaserXform.rotation = LaserSocket2.rotation;
		LaserEmitter.Emit(1);
		PlayClipAt(LaserFXAudio, MuzzleFlare2.transform.position);
		yield return new WaitForSeconds(fireRate / 2);
		MuzzleFlare2.SetActive(false);
		yield return new WaitForSeconds(fireRate / 2);
		// Clearing the flag after the pair's second shot lets ShouldIFire start a new volley.
		PressingLaser = false;
	}
	
	public virtual IEnumerator FireLaser3()
	{
		MuzzleFlare3.SetActive(true);
		LaserXform.position = LaserSocket3.position;
		LaserXform.rotation = LaserSocket3.rotation;
		LaserEmitter.Emit(1);
		PlayClipAt(LaserFXAudio, MuzzleFlare3.transform.position);
		yield return new WaitForSeconds(fireRate / 2);
		MuzzleFlare3.SetActive(false);
		yield return new WaitForSeconds(fireRate / 2);
		if (LaserSocket4)
		{
			StartCoroutine(FireLaser4());
		}
	}
	
	public virtual IEnumerator FireLaser4()
	{
		MuzzleFlare4.SetActive(true);
		LaserXform.position = LaserSocket4.position;
		LaserXform.rotation = LaserSocket4.rotation;
		LaserEmitter.Emit(1);
		PlayClipAt(LaserFXAudio, MuzzleFlare4.transform.position);
		yield return new WaitForSeconds(fireRate / 2);
		MuzzleFlare4.SetActive(false);
		yield return new WaitForSeconds(fireRate / 2);
		PressingLaser = false;
	}
	
	public virtual IEnumerator FireLaser5()
	{
		MuzzleFlare5.SetActive(true);
		LaserXform.position = LaserSocket5.position;
		LaserXform.rotation = LaserSocket5.rotation;
		LaserEmitter.Emit(1);
		PlayClipAt(LaserFXAudio, MuzzleFlare5.transform.position);
		yield return new WaitForSeconds(fireRate / 2);
		MuzzleFlare5.SetActive(false);
		yield return new WaitForSeconds(fireRate / 2);
		if (LaserSocket6)
		{
			StartCoroutine(FireLaser6());
		}
	}
	
	public virtual IEnumerator FireLaser6()
	{
		MuzzleFlare6.SetActive(true);
		LaserXform.position = LaserSocket6.position;
		LaserXform.rotation = LaserSocket6.rotation;
		LaserEmitter.Emit(1);
		PlayClipAt(LaserFXAudio, MuzzleFlare6.transform.position);
		yield return new WaitForSeconds(fireRate / 2);
		MuzzleFlare6.SetActive(false);
		yield return new WaitForSeconds(fireRate / 2);
		PressingLaser = false;
	}

	/// <summary>
	/// Spawns a copy of the given audio Transform from the "Audio" pool at pos, plays its
	/// AudioSource, and schedules the despawn after the clip's length so the object returns to the
	/// pool once the sound ends.
	/// </summary>
	public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
	{
		var tempGO = (Transform)PathologicalGames.PoolManager.Pools["Audio"].Spawn((clip).transform, pos, Quaternion.identity);
		AudioSource aSource = (AudioSource)tempGO.GetComponent(typeof(AudioSource));
		aSource.Play();
		PathologicalGames.PoolManager.Pools["Audio"].Despawn(tempGO, aSource.clip.length);
		return aSource;
	}
}
