/*
 * Flies a shuttle forward at TFSpeed. After it enters the landing zone, it slows once per second
 * until it is at or below both stop coordinates. It then waits waitTime seconds and speeds up
 * until it climbs back to StartPositionY. Hits from the Xwing, lasers, the surface or turbolasers
 * end in ShuttleDestroyed. That method either moves the shuttle to Respawn or disables it and
 * reports to SceneManager. Leaving the Boundary in AlphaSquadronLevel4 counts as a win once.
 */
using UnityEngine;

[System.Serializable]
public class scriptCShuttle : MonoBehaviour {
	public Transform ExplodedShuttle;
	public Transform Respawn;
	public GameObject managerObject;
	public GameObject ProtectShuttleMsg;
	public GameObject MissionSuccessMsg;
	public GameObject YouDestroyedShuttleMsg;
	public GameObject OperationCompleteMsg;
	public GameObject Attacker1;
	public GameObject Attacker2;
	public float StopPositionY = 103f;
	public float StopPositionX = 5f;
	public float StartPositionY = 120f;
	public float StartPositionX;
	public bool ShuttleClear;
	public bool playerAlive = true;
	public bool exploding;
	public float TFSpeed = 14.25f;
	public int waitTime = 120;
	public int Life = 300;
	private Transform TFTransform;
	private int startWaitTime;
	public bool Landed;
	
	public virtual void Awake () {
		TFTransform = transform;
		startWaitTime = waitTime;
	}
	
	public virtual void Start () {
		ShuttleClear = false;
	}
	
	public virtual void Update () {
			if (Time.timeScale > 0) {
				TFTransform.Translate(Vector3.forward * Time.deltaTime * TFSpeed);
			}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		SceneManager sm = null;
		// Contact with the Xwing only counts while the player lives and the shuttle has not
		// cleared.
		if(playerAlive && !ShuttleClear){
			sm = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
			if(other.gameObject.tag == "Xwing" && !exploding){
				exploding = true;
				if (ExplodedShuttle) {
					Instantiate(ExplodedShuttle, TFTransform.position, TFTransform.rotation);
				}
				ShuttleDestroyed();
			}
		}
		if(other.gameObject.tag == "GreenLaser" && !exploding){
			// Each laser hit takes 10 life: from the default 300 that is 30 hits, and after a
			// respawn 3.
			Life -= 10;
			if(Life <= 0){
				exploding = true;
				if (ExplodedShuttle) {
					Instantiate(ExplodedShuttle, TFTransform.position, TFTransform.rotation);
				}
				// sm is only filled when the first check ran, so it is fetched here if still
				// null.
				if (sm == null) {
					sm = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
				}
				if (Respawn) {
					sm.RebelShuttleKilled();
				}
				ShuttleDestroyed();
			}
		}
		if(other.gameObject.tag == "DStarSurface" && !exploding){
			exploding = true;
			if (ExplodedShuttle) {
				Instantiate(ExplodedShuttle, TFTransform.position, TFTransform.rotation);
			}
			ShuttleDestroyed();
		}
		if(other.gameObject.tag == "DSTurboLaser" && !exploding){
			exploding = true;
			if (ExplodedShuttle) {
				Instantiate(ExplodedShuttle, TFTransform.position, TFTransform.rotation);
			}
			ShuttleDestroyed();
		}
		if(other.gameObject.tag == "LandingZone"){
			// SlowDown runs at once and then every second. The protect message and the two linked
			// objects switch on as the shuttle arrives.
			InvokeRepeating("SlowDown",0,1);
			ProtectShuttleMsg.SetActiveRecursively(true);
			Attacker1.SetActiveRecursively(true);
			Attacker2.SetActiveRecursively(true);
		}
	}
	
	public virtual void OnTriggerExit (Collider other) {
		SceneManager sm = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
		if(other.gameObject.tag == "LandingZone"){
			OperationCompleteMsg.SetActiveRecursively(true);
		}
		
		if(other.gameObject.tag == "Boundary" && Application.loadedLevelName == "AlphaSquadronLevel4"){
			// ShuttleClear makes the win and its message fire only once.
			if(!ShuttleClear){
				ShuttleClear = true;
				SceneManager.Level4Win();
				MissionSuccessMsg.SetActiveRecursively(true);
			}
		}
	}
	
	public virtual void SlowDown (){
		// Speed has no floor here. From 14.25 it falls to 0.25 after 14 calls, and keeps falling
		// until both position checks pass.
		TFSpeed -= 1;
		if(TFTransform.position.y <= StopPositionY){
			if(TFTransform.position.x <= StopPositionX){
				TFSpeed = 0;
				CancelInvoke("SlowDown");
				Landed = true;
				InvokeRepeating("wait",0,1);	
			}
		}
	}
	
	public virtual void wait (){
		// Counts down once per second, so the default 120 keeps the shuttle landed for two
		// minutes.
		waitTime -= 1;
		if(waitTime == 0){
			CancelInvoke("wait");
			waitTime = startWaitTime;
			InvokeRepeating("SpeedUp",0, 1);	
		}
	}
	
	public virtual void SpeedUp (){
		TFSpeed += 0.5f;
		// Takeoff ends at StartPositionY, and cruise speed is then set to 14.5.
		if(TFTransform.position.y >= StartPositionY){
				TFSpeed = 14.5f;
				Landed = false;
				CancelInvoke("SpeedUp");
		}
	}
	
	public virtual void ShuttleDestroyed (){
		SceneManager sm = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
		// With a Respawn point, the shuttle reappears there with 30 life. Without one, it is
		// disabled, moved aside and reported killed; in AlphaSquadronLevel4 it is also reported
		// through RovathLevel6Shuttle.
		if(Respawn){
			TFTransform.position = new Vector3(Respawn.transform.position.x, Respawn.transform.position.y, Respawn.transform.position.z);
			exploding = false;
			Life = 30;
		}else{
			gameObject.active = false;
			TFTransform.position = new Vector3(10000,0,0);
			sm.RebelShuttleKilled();
			if (Application.loadedLevelName == "AlphaSquadronLevel4"){
				sm.RovathLevel6Shuttle();
			}
		}
	}
}
