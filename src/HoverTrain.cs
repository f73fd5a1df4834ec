/*
 * Moves a train forward every frame and runs a stop-and-go cycle. Touching a LandingZone starts
 * SlowDown once per second, SlowDown hands off to wait, and wait hands off to SpeedUp; each one
 * cancels its own repeat before it starts the next. OutOfControl hands the body to physics with
 * gravity and sets NoPower, and after that a Ground or DStarSurface hit starts TrainDestroyed.
 * KillBoxCars passes OutOfControl on to every listed car. The Stopped and exploding flags keep a
 * cycle or an explosion from starting twice.
 */
using UnityEngine;
using System;
using System.Collections;
using PathologicalGames;

[Serializable]
public class HoverTrain : MonoBehaviour {
	public bool exploding;
	public float TFSpeed = 25;
	public int waitTime = 60;
	public bool Stopped;
	public bool NoPower;
	public scriptXwingOpen PlayerCMD;
	public Transform[] Explosion;
	public float[] Times;
	public Transform[] ExplosionAudio;

	public GameObject[] Boxcars;

	private Transform TFTransform;
	private int startWaitTime;

	public virtual void Awake () {
		TFTransform = transform;
		startWaitTime = waitTime;
	}

	public virtual void Start () {
		PlayerCMD = GameObject.FindGameObjectWithTag("Player").GetComponent<scriptXwingOpen>();
	}

	public virtual void LateUpdate() {
		// At a TFSpeed of 25 the train moves 25 units per second along its facing, and at 0 it
		// holds still.
		TFTransform.position = TFTransform.position + TFTransform.forward * TFSpeed * Time.deltaTime;
	}

	public virtual void OnCollisionEnter(Collision other){
		//Check the Time 
		if(Time.timeScale <= 0) return; 

		//These are the comparisons.
		if (other.gameObject.tag == "Ground" && !exploding && NoPower
		||  other.gameObject.tag == "DStarSurface" && !exploding && NoPower)
		{
			exploding = true;
			StartCoroutine(TrainDestroyed());
		}

		if(other.gameObject.tag == "LandingZone" && !Stopped && !exploding){
			// With no start delay, SlowDown runs at once and then every second, so going from 25
			// to 0 takes 25 calls.
			InvokeRepeating("SlowDown",0,1);
			Stopped = true;
		}
	}

	public virtual void SlowDown(){
		TFSpeed -= 1;

		if(TFSpeed <= 0 && Stopped){
			TFSpeed = 0;
			CancelInvoke("SlowDown");
			InvokeRepeating ("wait",0,1);
		}
	}

	public virtual void wait(){
		// With the default of 60, the wait lasts about a minute, and only an exact 0 ends it.
		waitTime -= 1;
		if (waitTime == 0){
			CancelInvoke("wait");
			waitTime = startWaitTime;
			InvokeRepeating ("SpeedUp",0,1);
		}
	}

	public virtual void SpeedUp(){
		// At 0.5 per second, getting back from 0 to 25 takes 50 calls.
		TFSpeed += 0.5f;

		if(TFSpeed >= 25 && Stopped){
			TFSpeed = 25;
			Stopped = false;
			CancelInvoke("SpeedUp");
		}
	}

	public virtual IEnumerator TrainDestroyed(){
		// The chosen index also picks the matching entry in Times, so Times needs at least as many
		// entries as Explosion.
		int WhichFX = UnityEngine.Random.Range(0, Explosion.Length);
		Transform myInstance = PoolManager.Pools["Explosion"].Spawn(Explosion[WhichFX].transform, transform.position, transform.rotation);
		PlayClipAt(ExplosionAudio[UnityEngine.Random.Range(0, ExplosionAudio.Length)], transform.position);

		PlayerCMD.CamScript.rumble = 0.25f;

		tag = "Untagged";

		// The train is moved between 100000 and 200000 units along x, and y and z are set to zero,
		// while the pooled explosion plays on at the old spot.
		TFTransform.position = new Vector3((TFTransform.position.x + UnityEngine.Random.Range(100000, 200000)), 0, 0);

		yield return new WaitForSeconds(Times[WhichFX]);

		PoolManager.Pools["Explosion"].Despawn(myInstance);

		active = false;
	}

	public virtual void OutOfControl(){
		NoPower = true;
		rigidbody.isKinematic = false;
		rigidbody.useGravity = true;
	}

	public virtual void KillBoxCars(){
		foreach (GameObject ship in Boxcars){
			HoverTrain TheScript5 = ship.GetComponent<HoverTrain>();
			TheScript5.OutOfControl();
		}
	}

	public virtual AudioSource PlayClipAt (Transform clip, Vector3 pos) {
		// The clip prefab is spawned from the Audio pool and played, then despawned after its clip
		// length, and the source is returned.
		Transform t = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
		AudioSource aSource = t.GetComponent<AudioSource>();
		aSource.Play();
		PoolManager.Pools["Audio"].Despawn(t, aSource.clip.length);
		return aSource;
	}
}
