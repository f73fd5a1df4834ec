/*
 * Moves a dropped bomb forward while it sinks and slowly turns. It explodes once its lifetime runs
 * out, or when it enters or leaves any collider whose tag is not on an ignore list. The explosion
 * spawns a random pooled effect and sound, sets the player camera's rumble, and moves the bomb
 * away. It then waits out that effect's time, despawns the effect, tells the player script a bomb
 * is available and deactivates itself. The exploding flag keeps overlapping triggers from starting
 * a second explosion.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptBomb : MonoBehaviour {
	public float Speed;
	public Transform Respawn;
	public GameObject[] Explosion;
	public Transform[] ExplosionSound;
	public float[] Times;
	public float CurrentLife;
	public int LifeSpan = 10;
	public bool exploding;
	private Transform MissileTransform;
	public GameObject PlayerObject;
	public scriptXwingOpen Playerscript;
	
	public virtual void Awake () {
		MissileTransform = transform;
		// Needs an object tagged Player that carries scriptXwingOpen; without one, PlayerObject is
		// null and the next line throws.
		PlayerObject = GameObject.FindWithTag("Player");
		Playerscript = (scriptXwingOpen) PlayerObject.GetComponent(typeof(scriptXwingOpen));
	}
	
	/// <summary>
	/// Every enable resets speed to 25 and starts Drag at a 0.01 s rate. OnDisable cancels it, so a
	/// reused bomb does not stack repeats.
	/// </summary>
	public virtual void OnEnable (){
		Speed = 25;
		InvokeRepeating("Drag", 0, 0.01f);
	}
	
	public virtual void OnDisable (){
		CancelInvoke("Drag");
	}
	
	public virtual void Update () {
		CurrentLife += Time.deltaTime;
		if(CurrentLife >= LifeSpan){
			if(!exploding){
				StartCoroutine(Reset());
			}
		}
		// Forward speed is doubled, 25 × 2 = 50 units per second at first, while Y drops a fixed
		// 45 per second.
		MissileTransform.Translate((Vector3.forward * (Speed*2)) * Time.deltaTime);
		Vector3 missilePosition = MissileTransform.position;
		missilePosition.y = MissileTransform.position.y - (45 * Time.deltaTime);
		MissileTransform.position = missilePosition;
		Quaternion missileRotation = MissileTransform.rotation;
		missileRotation.z = MissileTransform.rotation.z + (0.5f * Time.deltaTime);
		MissileTransform.rotation = missileRotation;
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		// These tags never set the bomb off; any other collider does.
		if(other.gameObject.CompareTag("Bomb") || other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Cockpit") || other.gameObject.CompareTag("ProximityActivationSensor") || other.gameObject.CompareTag("LandingZone") || other.gameObject.CompareTag("StopZone") || other.gameObject.CompareTag("Boundary"))
		{
			return;
		}
		else
		{
			if(!exploding){
				StartCoroutine(Reset());
			}
		}
	}
	
	public virtual void OnTriggerExit (Collider other) {
		if(other.gameObject.CompareTag("Bomb") || other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("Cockpit") || other.gameObject.CompareTag("ProximityActivationSensor") || other.gameObject.CompareTag("LandingZone") || other.gameObject.CompareTag("StopZone") || other.gameObject.CompareTag("Boundary"))
		{
			return;
		}
		else
		{
			if(!exploding){
				StartCoroutine(Reset());
			}
		}
	}
	
	public virtual IEnumerator  Reset (){
		exploding = true;
		// One index picks both the effect and its wait in Times, so Times needs at least as many
		// entries as Explosion.
		var WhichFX = Random.Range(0,Explosion.Length);
        Transform myInstance = PathologicalGames.PoolManager.Pools["Explosion"].Spawn(Explosion[WhichFX].transform,MissileTransform.position,MissileTransform.rotation);
		PlayClipAt(ExplosionSound[Random.Range(0,ExplosionSound.Length)],MissileTransform.position);
		Playerscript.CamScript.rumble = 0.5f;
		// Moves the bomb out of play while the effect runs.
		MissileTransform.position = new Vector3(0,0,-10000);
		yield return new WaitForSeconds (Times[WhichFX]);
        PathologicalGames.PoolManager.Pools["Explosion"].Despawn(myInstance);
		CurrentLife = 0;
		exploding = false;
		Playerscript.BombAvailable();
		// Deactivating runs OnDisable, which stops Drag until the next enable.
		active = false;
	}
	
	public virtual void Drag (){
		// Speed drops 0.05 per call. At the nominal 0.01 s rate, 25 reaches zero after 500 calls,
		// about 5 s.
		if(Speed > 0){
			Speed -= 0.05f;
		}
	}
	
	/// <summary>
	/// Spawns the sound prefab from the Audio pool and plays it. The despawn is scheduled for the
	/// clip's length, so the pooled source returns on its own.
	/// </summary>
	public virtual UnityEngine.AudioSource PlayClipAt (Transform clip, Vector3 pos){
        Transform instance = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        UnityEngine.AudioSource source = (UnityEngine.AudioSource)instance.GetComponent(typeof(UnityEngine.AudioSource));
        source.Play();
        PathologicalGames.PoolManager.Pools["Audio"].Despawn(instance,source.clip.length);
        return source;
	}
}
