/*
 * A turret's guns. While enabled they check every FireCheckRate seconds ("ShouldIFire", which
 * TurretProximityActivationScript cancels when it puts the turret to sleep) whether the target of
 * the turret's scriptLaserTurret1 lies within FireDistance and FireAngle of the guns; a roll of 0
 * to 5 at or below TFshoot then fires one volley. A volley moves the shared laser emitter to each
 * socket in turn, emits one bolt and flashes that socket's flare for half of fireRate. Like the
 * fighters, the emitter is the scene's object tagged LaserTag, or one made from LaserPrefab.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptLaserTurretGuns1 : MonoBehaviour {
	public scriptLaserTurret1 TargetingControl;
	public Transform[] LaserSockets = new Transform[0];
	public GameObject[] MuzzleFlares = new GameObject[0];
	public String LaserTag = "EnemyGreenLaser";
	public GameObject LaserPrefab;
	public GameObject LaserEmitterObj;
	public ParticleSystem LaserEmitter;
	public Transform LaserFXAudio;
	public float fireRate = 0.2f;
	public float FireCheckRate = 0.5f;
	public int FireDistance = 200;
	public int FireAngle = 15;
	public float TFshoot = 2.5f;
	public bool PressingLaser;
	private Transform LaserXform;
	private Transform GunTransform;

	public virtual void Awake () {
		GunTransform = transform;
		if (TargetingControl == null)
			TargetingControl = (scriptLaserTurret1) GetComponentInParent(typeof(scriptLaserTurret1));
		LaserEmitterObj = GameObject.FindGameObjectWithTag(LaserTag);
		if (LaserEmitterObj == null)
			LaserEmitterObj = (GameObject) Instantiate(LaserPrefab, Vector3.zero, Quaternion.identity);
		LaserEmitter = (ParticleSystem) LaserEmitterObj.GetComponent(typeof(ParticleSystem));
		LaserXform = LaserEmitterObj.transform;
		foreach (GameObject flare in MuzzleFlares)
			flare.SetActive(false);
	}

	public virtual void OnEnable () {
		InvokeRepeating("ShouldIFire", FireCheckRate, FireCheckRate);
	}

	/// <summary>
	/// A volley stops where it is when the guns are put to sleep.
	/// </summary>
	public virtual void OnDisable () {
		StopAllCoroutines();
		PressingLaser = false;
		foreach (GameObject flare in MuzzleFlares)
			flare.SetActive(false);
	}

	public virtual void ShouldIFire () {
		Transform target = TargetingControl.target;
		if (!target || Time.timeScale <= 0 || PressingLaser)
			return;
		Vector3 direction = target.position - GunTransform.position;
		if (direction.sqrMagnitude < FireDistance * FireDistance && Vector3.Angle(direction, GunTransform.forward) < FireAngle)
			if (UnityEngine.Random.Range(0.0f, 5.0f) <= TFshoot)
				StartCoroutine(FireVolley());
	}

	public virtual IEnumerator FireVolley () {
		PressingLaser = true;
		for (int i = 0; i < LaserSockets.Length; i++) {
			if (i < MuzzleFlares.Length)
				MuzzleFlares[i].SetActive(true);
			LaserXform.position = LaserSockets[i].position;
			LaserXform.rotation = LaserSockets[i].rotation;
			LaserEmitter.Emit(1);
			if (LaserFXAudio)
				PlayClipAt(LaserFXAudio, LaserSockets[i].position);
			yield return new WaitForSeconds(fireRate / 2);
			if (i < MuzzleFlares.Length)
				MuzzleFlares[i].SetActive(false);
			yield return new WaitForSeconds(fireRate / 2);
		}
		PressingLaser = false;
	}

	public virtual AudioSource PlayClipAt (Transform clip, Vector3 pos) {
		Transform instance = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource source = (AudioSource) instance.GetComponent(typeof(AudioSource));
		source.Play();
		PathologicalGames.PoolManager.Pools["Audio"].Despawn(instance, source.clip.length);
		return source;
	}
}
