/*
 * After a start delay, fires laser bursts for a set time. Start picks one shared particle emitter,
 * by tag from the model and colour flags, or the wingman's emitter, or a new copy of the prefab,
 * then hides the flares and turns PressingLaser on for HowLong seconds. While it is on, Update
 * starts FireLaser1 at intervals, and each FireLaser step moves that single emitter to its socket,
 * emits one particle, flashes its flare, plays a pooled sound and starts the next step if the next
 * socket is assigned.
 */
using UnityEngine;
using System;
using System.Collections;
using PathologicalGames;

[Serializable]
public class LaserCannon : MonoBehaviour {
	public GameObject MuzzleFlare1;
	public GameObject MuzzleFlare2;
	public GameObject MuzzleFlare3;
	public GameObject MuzzleFlare4;

	public GameObject LaserEmitterObj;
	public ParticleSystem LaserEmitter;
	public GameObject LaserPrefab;
	public GameObject myInstance;

	public Transform xwingLaserSocket;
	public Transform xwingLaserSocketFX;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket2FX;

	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;

	public Transform laserSound;
	/// <summary>
	/// Holds the time the last burst started.
	/// </summary>
	private float nextFire = 0.0f;
	private float nextFire4 = 0.0f;
	public float fireRate = 0.2f;
	public float fireRate4 = 0.6f;

	public bool E15 = true;
	public bool EB2;
	public bool E17;
	public bool E22;
	public bool Red;
	public bool Yellow;
	public bool Blue;
	public bool Green;
	public bool White;
	public bool HadianWarbird;
	public bool HadianBomber;
	public bool HadianInterceptor;
	public bool EC4Shuttle;
	public bool Grey;
	public bool Desert;
	public bool Forest;
	public bool Snow;
	public bool Hadian;
	public bool PressingLaser;
	public int delay;
	public int HowLong;
	public scriptWingMan Aries;
	public MissionManager MissionCMD;
	public bool IsAries;

	private Transform LaserXform;

	public virtual IEnumerator Start () {
		// Each model block maps a colour flag to a tag, with Yellow checked first and Red last,
		// and the blocks run in order, so when several model flags are set the last one with a
		// matching colour wins.
		if (E15) {
		if (Yellow) { 
			LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
		}
		else if (Green){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
		}
		else if (Blue){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
		}
		else if (White){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
		}
		else if (Red){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
		}
	}
		if (EB2) {
		if (Yellow) { 
			LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
		}
		else if (Green){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
		}
		else if (Blue){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
		}
		else if (White){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
		}
		else if (Red){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
		}
	}
		if (E17) {
		if (Yellow) { 
			LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
		}
		else if (Green){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
		}
		else if (Blue){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
		}
		else if (White){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
		}
		else if (Red){
			// Under E17, Red picks the YellowLaser tag.
			LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
		}
	}
		if (E22) {
		if (Yellow) { 
			LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
		}
		else if (Green){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
		}
		else if (Blue){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
		}
		else if (White){
			LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
		}
		else if (Red){
			// Under E22, Red picks the RedLaser tag.
			LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
		}
	}
		// IsAries replaces any colour choice with the left wingman's emitter, and it needs an
		// object named MissionManager.
		if (IsAries){
			 MissionCMD = GameObject.Find("MissionManager").GetComponent<MissionManager>();
			 Aries = MissionCMD.LeftWingmanClone.GetComponent<scriptWingMan>();
			 LaserEmitterObj = Aries.LaserEmitterObj;
		}

		// FindGameObjectWithTag returns null when nothing carries the tag, and then a copy of the
		// prefab placed at the origin becomes the emitter.
		if (LaserEmitterObj == null) {
			myInstance = (GameObject)Instantiate(LaserPrefab, new Vector3(0, 0, 0), Quaternion.identity);
			LaserEmitterObj = myInstance;
		}
		LaserEmitter = LaserEmitterObj.GetComponent<ParticleSystem>();

		// All sockets share this one transform, which is moved to each socket just before it
		// emits.
		LaserXform = LaserEmitterObj.transform;

		// Flares 1 and 2 must be assigned, while 3 and 4 are optional.
		MuzzleFlare1.SetActive (false);
		MuzzleFlare2.SetActive (false);

		if (MuzzleFlare3)
		MuzzleFlare3.SetActive (false);

		if (MuzzleFlare4)
		MuzzleFlare4.SetActive (false);

		// Both delay and HowLong are whole seconds.
		yield return new WaitForSeconds(delay);
		PressingLaser = true;
		yield return new WaitForSeconds(HowLong);
		PressingLaser = false;
	}

	public virtual void Update () {
		// A burst starts once more than fireRate4 seconds have passed since the last one. With the
		// defaults, sockets fire at 0, 0.4, 0.8 and 1.2 seconds into a burst, so the next burst
		// starts at about 0.6 seconds, while the current one is still running.
		if (PressingLaser && Time.time > nextFire + fireRate4 ){
			StartCoroutine(FireLaser1());
			nextFire = Time.time;
		}
	}

	public virtual IEnumerator FireLaser1 () {
		MuzzleFlare1.SetActive (true);

		LaserXform.position = xwingLaserSocket.position;
		LaserXform.rotation = xwingLaserSocket.rotation;
		LaserEmitter.Emit(1);

		PlayClipAt(laserSound, xwingLaserSocketFX.position);
		// The flare shows for half of fireRate, and then comes a gap of another half.
		yield return new WaitForSeconds(fireRate/2);
		MuzzleFlare1.SetActive (false);
		yield return new WaitForSeconds(fireRate/2);

		if (xwingLaserSocket2)
		StartCoroutine(FireLaser2());
	}

	public virtual IEnumerator FireLaser2 () {
		// The wait adds a gap of fireRate after the step before.
		yield return new WaitForSeconds(fireRate);
		MuzzleFlare2.SetActive (true);

		LaserXform.position = xwingLaserSocket2.position;
		LaserXform.rotation = xwingLaserSocket2.rotation;
		LaserEmitter.Emit(1);

		PlayClipAt(laserSound, xwingLaserSocket2FX.position);
		yield return new WaitForSeconds(fireRate/2);
		MuzzleFlare2.SetActive (false);
		yield return new WaitForSeconds(fireRate/2);
		if (xwingLaserSocket3)
		StartCoroutine(FireLaser3());
	}

	public virtual IEnumerator FireLaser3 () {
		yield return new WaitForSeconds(fireRate);
		if (MuzzleFlare3)
		MuzzleFlare3.SetActive (true);

		LaserXform.position = xwingLaserSocket3.position;
		LaserXform.rotation = xwingLaserSocket3.rotation;
		LaserEmitter.Emit(1);

		// This sound plays at the first socket's FX point.
		PlayClipAt(laserSound, xwingLaserSocketFX.position);
		yield return new WaitForSeconds(fireRate/2);

		if (MuzzleFlare3)
		MuzzleFlare3.SetActive (false);

		yield return new WaitForSeconds(fireRate/2);

		if (xwingLaserSocket4)
		StartCoroutine(FireLaser4());
	}

	public virtual IEnumerator FireLaser4 () {
		yield return new WaitForSeconds(fireRate);
		if (MuzzleFlare4)
		MuzzleFlare4.SetActive (true);

		LaserXform.position = xwingLaserSocket4.position;
		LaserXform.rotation = xwingLaserSocket4.rotation;
		LaserEmitter.Emit(1);

		// This sound plays at the second socket's FX point.
		PlayClipAt(laserSound, xwingLaserSocket2FX.position);
		yield return new WaitForSeconds(fireRate/2);

		if (MuzzleFlare4)
		MuzzleFlare4.SetActive (false);
		yield return new WaitForSeconds(fireRate/2);
	}

	public virtual AudioSource PlayClipAt (Transform clip, Vector3 pos) {
		Transform t = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource aSource = t.GetComponent<AudioSource>();
		aSource.Play();
		PoolManager.Pools["Audio"].Despawn(t, aSource.clip.length);
		return aSource;
	}
}
