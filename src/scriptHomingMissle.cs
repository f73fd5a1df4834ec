/*
 * The player's homing missile. Once activated it flies forward at Speed and, while its Target is
 * active, turns toward it. It explodes on entering any collider whose tag is not in IgnoreTags (the
 * target takes the damage on its own trigger), or when its lifetime runs out. Like the bomb, the
 * explosion spawns a random pooled effect and sound and moves the missile away; after that
 * effect's time it despawns the effect, reports with MissileDone (here: the player may fire
 * again) and deactivates itself. The wingman and enemy missiles are the same missile with their
 * own report and ignore list.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class scriptHomingMissle : MonoBehaviour {
	public GameObject Target;
	public float Speed = 60;
	/// <summary>
	/// Share of the remaining heading error turned per second.
	/// </summary>
	public float TurnSpeed = 3;
	public GameObject[] Explosion;
	public Transform[] ExplosionSound;
	public float[] Times;
	public float CurrentLife;
	public int LifeSpan = 6;
	public bool exploding;
	/// <summary>
	/// The launcher, its own sensors and other missiles never set the missile off.
	/// </summary>
	public String[] IgnoreTags = new String[]{"HomingMissile", "Bomb", "Player", "Cockpit", "WingManLeft", "WingManRight", "PlayerProximity", "WLeftProximity", "WRightProximity", "TransportProximity", "ShuttleProximity", "CapShipProximity", "ProximityActivationSensor", "LandingZone", "StopZone", "Boundary"};
	public GameObject PlayerObject;
	public scriptXwingOpen Playerscript;
	protected Transform MissileTransform;

	public virtual void Awake () {
		MissileTransform = transform;
	}

	public virtual void OnEnable () {
		CurrentLife = 0;
	}

	public virtual void Update () {
		if (Time.timeScale <= 0 || exploding)
			return;
		CurrentLife += Time.deltaTime;
		if (CurrentLife >= LifeSpan) {
			StartCoroutine(Reset());
			return;
		}
		if (Target != null && Target.activeInHierarchy) {
			Vector3 heading = Target.transform.position - MissileTransform.position;
			if (heading.sqrMagnitude > 0)
				MissileTransform.rotation = Quaternion.Slerp(MissileTransform.rotation, Quaternion.LookRotation(heading), TurnSpeed * Time.deltaTime);
		}
		MissileTransform.Translate(Vector3.forward * Speed * Time.deltaTime);
	}

	public virtual void OnTriggerEnter (Collider other) {
		if (exploding || Array.IndexOf(IgnoreTags, other.gameObject.tag) >= 0)
			return;
		StartCoroutine(Reset());
	}

	public virtual IEnumerator Reset () {
		exploding = true;
		Transform myInstance = null;
		float wait = 0;
		if (Explosion != null && Explosion.Length > 0) {
			// One index picks both the effect and its wait in Times.
			int WhichFX = UnityEngine.Random.Range(0, Explosion.Length);
			myInstance = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(Explosion[WhichFX].transform, MissileTransform.position, MissileTransform.rotation);
			if (ExplosionSound != null && ExplosionSound.Length > 0)
				PlayClipAt(ExplosionSound[UnityEngine.Random.Range(0, ExplosionSound.Length)], MissileTransform.position);
			wait = Times[WhichFX];
		}
		// Moves the missile out of play while the effect runs.
		MissileTransform.position = new Vector3(0, 0, -10000);
		yield return new WaitForSeconds(wait);
		if (myInstance != null)
			PathologicalGames.PoolManager.Pools["Explosion"].Despawn(myInstance);
		CurrentLife = 0;
		exploding = false;
		MissileDone();
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Tells the player script a missile is available again, and releases its lock so that the
	/// next press scans and locks anew.
	/// </summary>
	public virtual void MissileDone () {
		if (Playerscript == null) {
			PlayerObject = GameObject.FindWithTag("Player");
			if (PlayerObject != null)
				Playerscript = (scriptXwingOpen) PlayerObject.GetComponent(typeof(scriptXwingOpen));
		}
		if (Playerscript != null) {
			Playerscript.MissileAvailable();
			Playerscript.CancelInvoke("TargetLocked");
			Playerscript.CancelMissileLock();
		}
	}

	public virtual AudioSource PlayClipAt (Transform clip, Vector3 pos) {
		Transform instance = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource source = (AudioSource) instance.GetComponent(typeof(AudioSource));
		source.Play();
		PathologicalGames.PoolManager.Pools["Audio"].Despawn(instance, source.clip.length);
		return source;
	}
}
