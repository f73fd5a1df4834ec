/*
 * Flies an AI wingman forward every frame and steers it through a seek-steer component, whose
 * first waypoint is switched between a formation point beside the player, an enemy, a point beside
 * the other wingman, or random holding waypoints. Update keeps station by changing Speed in 0.5
 * steps against the player's speed (or the left wingman's) and fires laser bursts while
 * PressingLaser is set. Combat runs on repeating invokes (CheckForTargets, MissileLock,
 * ShouldIFire): GetTarget and ProtectWingLeader start them and ReturnToFormation cancels them,
 * each paired with a Checking flag. Left and right wingmen share this class and branch on
 * WingManLeft/WingManRight, and the right one reads the left one's target and speed. Awake must
 * run before Start, because Start uses managerObject, which Awake finds.
 */
using UnityEngine; 
using System.Collections; 
using System.Collections.Generic; 
using PathologicalGames; 

[System.Serializable]
public class scriptWingMan : MonoBehaviour
{	
	public GameObject MyHUD;
	/// <summary>
	/// Distance threshold for station keeping, always compared squared: 17 becomes 289 against
	/// sqrMagnitude.
	/// </summary>
	public int WDist = 17;
	public string Name = "Wingman";
	public GameObject Afterburners;
	public Transform GraveYard;
	/// <summary>
	/// Fire chance threshold compared with an integer roll. Missiles roll Random.Range(0, 5),
	/// giving 0..4, so 2.5 lets 0, 1 and 2 pass, a 60% chance. Lasers roll 0..5, so the same value
	/// gives 50%.
	/// </summary>
	public float TFshoot = 2.5f;
	public Transform target; 
	public int FireDistance = 75;
	public int FireAngle = 15;
	public int MissileFireDistance = 150;
	public int MissileFireAngle = 25;
	/// <summary>
	/// Countdown used by MsgDelay, which resets it to 3 when it reaches zero.
	/// </summary>
	public int MsgWaitTime = 3; 
	public bool Speaking = false;
	bool Burn = false; 
	float BurnTime = 1000;	
	public float RespawnX = 0;
	public float RespawnY = 100;
	public float RespawnZ = 0;
	public float RespawnYR = 0;
	/// <summary>
	/// Per-socket timing in the FireLaser chain: each shot holds its muzzle flare for fireRate/2,
	/// and the next socket waits a further fireRate before it fires.
	/// </summary>
	public float fireRate = 0.2f;
	/// <summary>
	/// Minimum gap between the starts of two bursts in Update, measured from nextFire.
	/// </summary>
	public float fireRate4 = 0.6f;
	public bool pause;
	public GameObject managerObject;
	public OBJButtonTouch CommandCMD;
	public int Lives = 5;
	/// <summary>
	/// Current forward speed. Update translates by it every frame, and it is mirrored into
	/// MySteering.Speed whenever it changes.
	/// </summary>
	public float Speed = 25f; 
	public float HighSpeed = 50f; 
	public float MediumSpeed = 25f;
	public float PlayerSpeed = 25f; 
	public Transform ExplodedXwing; 
	public GameObject MuzzleFlare1;
	public GameObject MuzzleFlare2;
	public GameObject MuzzleFlare3;
	public GameObject MuzzleFlare4;
	public GameObject LaserEmitterObj;
	public ParticleSystem LaserEmitter;
	public GameObject LaserPrefab;
	public GameObject myInstance;
	public Transform xwinglasers;
	public Transform xwinglasers2;
	public Transform Missle1;
	public bool HasMissiles = true;
	public Transform xwingLaserSocket;
	public Transform xwingLaserSocketFX;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket2FX;
	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;
	public Transform damagefx;
	public Transform deathexp;
	public Transform damagefxSound;
	public Transform deathExpSound;
	public Transform laserSound;
	public Transform MissileSound;
	public Transform AfterBurnSound;
	public Transform ICouldUseSomeHelp;
    public Transform ImUnderHeavyFire;
    public Transform ThisGuysAllOverMe; 
    public GameObject WingmanKilledMsg;
    public float spawnTime = 600;
    [System.NonSerialized]
    public static bool playerAlive = true;
    public float Life = 1; 
    /// <summary>
    /// Child renderers collected in Start. RendKiller switches them all on or off together.
    /// </summary>
    public Component[] rendz;
	public bool rendOnOff = true;
    public bool isDestructible;
	public bool PressingLaser;
	public GameObject Engines;
	/// <summary>
	/// Holding, Formation and WingmanFormation are the mode flags that the targeting methods test
	/// and set. ReturnToFormation, HoldingPattern and FormOnWingman each switch to one mode.
	/// </summary>
	public bool Holding = false; 
	public bool Formation = false; 
	public bool FormedHigh = false;  
	public bool WingmanFormation = false; 
	/// <summary>
	/// HighSpeedOn and MediumSpeedOn track which afterburner tier is shown. At most one is true,
	/// and NoHighSpeed clears both.
	/// </summary>
	public bool HighSpeedOn = false; 
	public bool MediumSpeedOn = true;
	[System.NonSerialized]
	public static bool Medium = true;
	/// <summary>
	/// Each Checking flag is set when its InvokeRepeating is scheduled and cleared when that invoke
	/// is cancelled, so the same invoke is not scheduled twice.
	/// </summary>
	public bool CheckingTargets = false;
	public bool CheckingAltitude = true;
	public bool CheckingMissileLock = false;
	public bool CheckingLaserLock = false;
	public int FlightFloor = 160;	 		 	 	
	public RaycastHit hit;
	public GameObject MyIndicator;
	public GameObject IndicatorPanel;	
	public GameObject IndicatorClone;
	public HUDIndicator HUDIndicatorCMD;	 		   		
	Transform XwingTransform; 
	/// <summary>
	/// Time.time at the last burst start. Update compares it with fireRate4.
	/// </summary>
	float nextFire = 0; 
	float nextFire4 = 0;
	public GameObject PlayerOBJ; 
	public scriptXwingOpen PlayerCMD; 
	public scriptSeekSteer MySteering; 
	public bool WingManLeft = false; 
	public bool WingManRight = false; 
	public bool Protecting = false; 
	public GameObject FormationWaypointLeft; 
	public GameObject FormationWaypointRight; 
	public GameObject FormationWaypointLeftHigh;
    public GameObject FormationWaypointRightHigh;
	public GameObject FormationWaypointWingman; 
	/// <summary>
	/// Low and high formation points for this side, chosen in Start. FormLow and FormHigh swap
	/// waypoint 0 between them.
	/// </summary>
	public Transform FormationWaypoint; 
	public Transform FormationWaypoint2; 
	public GameObject WingManLeftOBJ; 
	public GameObject WingManRightOBJ; 
	public scriptWingMan WingManLeftCMD; 
	public scriptWingMan WingManRightCMD; 
	public Targeting TargetingScript; 		
	public GameObject[] gos; 
	public int ActiveEnemies; 	
	public bool E15 = true;
	public bool EB2 = false;
	public bool E17 = false;
	public bool E22 = false;
	public bool Red = false;
	public bool Yellow = false;
	public bool Blue = false;
	public bool Green = false;
	public bool White = false;
	public bool HadianWarbird = false; 
	public bool HadianBomber = false; 
	public bool HadianInterceptor = false; 
	public bool EC4Shuttle = false;
	public bool Grey = false; 
	public bool Desert = false; 
	public bool Forest = false; 
	public bool Snow = false; 		
	public bool Hadian = false; 
	[System.NonSerialized]
	public static bool Easy = false; 
	[System.NonSerialized]
	public static bool Hard = false; 	
	Transform LaserXform;
	Vector3 forward;
	
	public virtual void Awake () 
	{		
		// Caches the transform and sibling components that the rest of the class uses every frame.
		XwingTransform = transform;		
		MySteering = GetComponent(typeof(scriptSeekSteer)) as scriptSeekSteer;		
		TargetingScript = GetComponent(typeof(Targeting)) as Targeting;
		
		CommandCMD = GameObject.FindGameObjectWithTag("ControlCam").GetComponent(typeof(OBJButtonTouch)) as OBJButtonTouch;
		// The missile is hidden and unparented, so it flies independently of the ship once
		// FireMissile activates it.
		if (Missle1) 
		{
			Missle1.gameObject.SetActive(false);
			Missle1.transform.parent = null;
		}	
		Afterburners.SetActive(true); 
		// 1.1 is the same z scale that GoMediumSpeed sets, matching MediumSpeedOn starting as
		// true.
		float s = 1.1f;
		Vector3 newScale1 = Afterburners.transform.localScale;
		newScale1.z = s;
		Afterburners.transform.localScale = newScale1;		
		
		managerObject = GameObject.FindGameObjectWithTag("sceneManager");
		// Picks a shared laser emitter in the scene by tag, from the E-flag and colour flag. If
		// several E flags are set, the last matching block wins. If no colour flag matches, the
		// field keeps its Inspector value.
		if (E15)
		{
			if (Yellow) LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
			else if (Green) LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
			else if (Blue) LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
			else if (White) LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
			else if (Red) LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
		}
		
		if (EB2)
		{
			if (Yellow) LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
			else if (Green) LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
			else if (Blue) LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
			else if (White) LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
			else if (Red) LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
		}	
		
		if (E17)
		{
			if (Yellow) LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
			else if (Green) LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
			else if (Blue) LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
			else if (White) LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
			else if (Red) LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
		}	
		
		if (E22)
		{
			if (Yellow) LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
			else if (Green) LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
			else if (Blue) LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
			else if (White) LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
			else if (Red) LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
		}						
		
		// Falls back to an emitter of its own, made from LaserPrefab, when no tagged emitter was
		// found. Either way, one emitter is moved to each socket before it emits.
		if (LaserEmitterObj == null)
		{
			myInstance = Instantiate(LaserPrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject; 
			LaserEmitterObj = myInstance; 
		}
				
		LaserEmitter = LaserEmitterObj.GetComponent(typeof(ParticleSystem)) as ParticleSystem; 		
		LaserXform = LaserEmitterObj.transform;	
	}
	
	public virtual void Start () 
	{			
		// Snapshot of active enemies at startup. This class writes ActiveEnemies only here, and
		// the targeting logic reads it as the enemy count.
		gos = GameObject.FindGameObjectsWithTag("Enemy");
		ActiveEnemies = gos.Length;
		
		// Each wingman looks up its partner by tag. FindWithTag returns null when no object has
		// the tag, so the GetComponent call would then throw.
		if (WingManRight)
		{				
			WingManLeftOBJ = GameObject.FindWithTag("WingManLeft"); 
			WingManLeftCMD = WingManLeftOBJ.GetComponent(typeof(scriptWingMan)) as scriptWingMan; 
			FormationWaypointWingman = GameObject.FindWithTag("WingManLeftFormPoint");			
		}
		
		if (WingManLeft)
		{			
			WingManRightOBJ = GameObject.FindWithTag("WingManRight"); 
			WingManRightCMD = WingManRightOBJ.GetComponent(typeof(scriptWingMan)) as scriptWingMan; 
		}
				
		SceneManager manager = managerObject.GetComponent(typeof(SceneManager)) as SceneManager;	
		
		FormationWaypointLeft = GameObject.FindWithTag("WingManPositionLeft");
		FormationWaypointLeftHigh = GameObject.FindWithTag("WingManPositionLeftHigh");
		FormationWaypointRight = GameObject.FindWithTag("WingManPositionRight");
		FormationWaypointRightHigh = GameObject.FindWithTag("WingManPositionRightHigh");
		
		if (WingManLeft) 
		{
			FormationWaypoint = FormationWaypointLeft.transform; 
			FormationWaypoint2 = FormationWaypointLeftHigh.transform;
		}
		
		if (WingManRight) 
		{
			FormationWaypoint = FormationWaypointRight.transform; 
			FormationWaypoint2 = FormationWaypointRightHigh.transform;
		}
		
		// A wingman that starts in formation steers to its low formation point and begins the
		// once-per-second CheckAltitude invoke.
		if (Formation)
		{
			MySteering.waypoints[0] = FormationWaypoint; 
			MySteering.targetwaypoint = 0; 
			InvokeRepeating("CheckAltitude", 1, 1);	
			CheckingAltitude = true; 
		}
		
		PlayerOBJ = GameObject.FindWithTag("Player"); 				
		PlayerCMD = PlayerOBJ.GetComponent(typeof(scriptXwingOpen)) as scriptXwingOpen; 
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		playerAlive = true;
		
		// Outside attract mode, an NGUI indicator is cloned that follows this transform between
		// the main and UI cameras and shows Name and Life.
		if (!manager.AttractMode)
		{
			IndicatorClone = Instantiate(
			MyIndicator, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;	
			(IndicatorClone.GetComponent(typeof(UIFollowTarget)) as UIFollowTarget).target = gameObject.transform;
			(IndicatorClone.GetComponent(typeof(UIFollowTarget)) as UIFollowTarget).gameCamera = Camera.main;
			GameObject uicamobj = GameObject.FindGameObjectWithTag("UI Camera");
			(IndicatorClone.GetComponent(typeof(UIFollowTarget)) as UIFollowTarget).uiCamera = uicamobj.GetComponent(typeof(Camera)) as Camera;
			(IndicatorClone.GetComponentInChildren(typeof(UILabel)) as UILabel).text = Name; 
			(IndicatorClone.GetComponentInChildren(typeof(UISlider)) as UISlider).value = Life;
		}
						
		MuzzleFlare1.SetActive(false); 
		MuzzleFlare2.SetActive(false);
		
		if (MuzzleFlare3) MuzzleFlare3.SetActive(false);
		if (MuzzleFlare4) MuzzleFlare4.SetActive(false);
	}
	
	public virtual void Update() 
	{
		// A paused game (timeScale 0) skips movement, station keeping and firing.
		if (Time.timeScale <= 0 ) 
		{
			return;
		}
		
		// Moves along the ship's own forward axis at Speed units per second, while the steering
		// component handles rotation.
		XwingTransform.Translate(Vector3.forward * Speed * Time.deltaTime); 
		
		// Picks the afterburner tier from the player's speed. With the defaults (Medium 25, High
		// 50), a player at 60 gets GoHighSpeed, at 30 GoMediumSpeed, and at 20 NoHighSpeed, each
		// only when that tier is not already on.
		if (Formation)
		{
			if (PlayerCMD.playerSpeed >= HighSpeed && !HighSpeedOn) {GoHighSpeed();}
						
			else if (PlayerCMD.playerSpeed >= MediumSpeed && PlayerCMD.playerSpeed < HighSpeed && !MediumSpeedOn) {GoMediumSpeed();}
						
			else if (PlayerCMD.playerSpeed < MediumSpeed && MediumSpeedOn || PlayerCMD.playerSpeed < MediumSpeed  && HighSpeedOn) {NoHighSpeed();}
			
			// Station keeping applies only while waypoint 0 is one of this side's formation
			// points, so chasing an enemy turns it off.
			if (MySteering.waypoints[0] == FormationWaypoint || MySteering.waypoints[0] == FormationWaypoint2) 
			{
				if (Time.timeScale <= 0) return;	
				{
					// Inside WDist of the waypoint, speed rises by 0.5 per frame up to the
					// player's speed plus 12. With the player at 25, it climbs to 37. Engine pitch
					// follows as 0.75 + Speed/75, so 1.08 at speed 25.
					if ((XwingTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude < WDist * WDist) 
					{
						if (Speed < PlayerCMD.playerSpeed + 12)
						{
							Speed += 0.5f; 
							MySteering.Speed = Speed;
							audio.pitch = 0.75f + Speed/75;
						}
					}
				}
			}
			
			if (MySteering.waypoints[0] == FormationWaypoint || MySteering.waypoints[0] == FormationWaypoint2) 
			{
				if (Time.timeScale <= 0) return;	
				{
					// Outside WDist, speed falls by 0.5 per frame, but never below the player's
					// current speed.
					if ((XwingTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude > WDist * WDist) 
					{
						if (Speed > PlayerCMD.playerSpeed)
						{
							Speed -= 0.5f; 
							MySteering.Speed = Speed;
							audio.pitch = 0.75f + Speed/75;
						}
					}
				}
			}
		}
		
		// The same station keeping for the right wingman flying on the left wingman, with a margin
		// of 8 over the leader's speed instead of 12.
		if (WingManRight && WingmanFormation)
		{				
			if (MySteering.waypoints[0] == FormationWaypointWingman.transform) 
			{
				if (Time.timeScale <= 0) return;	
				
				if ((XwingTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude < WDist * WDist) 
				{
					if (Speed < WingManLeftCMD.Speed + 8)
					{
						Speed += 0.5f; 
						MySteering.Speed = Speed;
						audio.pitch = 0.75f + Speed/75;
					}
				}
			}
			
			if (MySteering.waypoints[0] == FormationWaypointWingman.transform) 
			{
				if (Time.timeScale <= 0) return;	
				
				if ((XwingTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude > WDist * WDist) 
				{
					if (Speed > WingManLeftCMD.Speed)
					{
						Speed -= 0.5f; 
						MySteering.Speed = Speed;
						audio.pitch = 0.75f + Speed/75;
					}
				}
			}
		}
		
		// While PressingLaser holds, a new burst starts whenever more than fireRate4 seconds have
		// passed since the last one began. A full four-socket burst runs about 1.4 s with the
		// defaults, so bursts can overlap on the shared emitter.
		if (PressingLaser && Time.time > nextFire + fireRate4)
		{
			StartCoroutine(FireLaser1()); 
			nextFire = Time.time; 
		}
	}
	
	public virtual void ResetXwing() 
	{
		// Explosion effects, the wreck, the death sound and the killed message are produced only
		// when deathexp is assigned.
		if (deathexp)
		{
			Instantiate(deathexp, XwingTransform.position, XwingTransform.rotation);
			Instantiate(ExplodedXwing, XwingTransform.position, XwingTransform.rotation);
			PlayClipAt(deathExpSound, XwingTransform.position);	
			WingmanKilledMsg.SetActiveRecursively(true); 
			audio.mute = true; 
		}
		
		Engines.SetActiveRecursively(false);
		// rendOnOff is forced to true so that RendKiller's toggle always ends with every renderer
		// disabled.
		rendOnOff = true;
		RendKiller();
		playerAlive = false;
		gameObject.active = false;
		// The object is deactivated and parked at GraveYard. Nothing in this class brings it back.
		XwingTransform.position = GraveYard.position;				
	}
		
	public virtual void OnParticleCollision(GameObject other)
	{
		// Hits are ignored while paused or after any wingman has died, because playerAlive is
		// shared.
		if (Time.timeScale <= 0 || !playerAlive) 
		{
			return;
		}
		
		SceneManager manager = managerObject.GetComponent(typeof(SceneManager)) as SceneManager;
		
		if(other.gameObject.CompareTag("EnemyRedLaser"))
		{
			if (damagefx)
			{
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other) 
	{	
		if (Time.timeScale <= 0 || !playerAlive) 
		{
			return;
		}
		
		SceneManager manager = managerObject.GetComponent(typeof(SceneManager)) as SceneManager;
		
		if(other.gameObject.CompareTag("EnemyRedLaser")) 
		{
			if (damagefx && Life <= 0 && isDestructible)
			{
				ResetXwing();
			}	
		}
	}
	
	public virtual void RendKiller()
	{
		// A toggle rather than a setter, so two calls restore the previous visibility.
		rendOnOff = !rendOnOff; 
		
		foreach (Renderer rend in rendz)
		{
			rend.enabled = rendOnOff;
		}
	}
	
	public virtual void MsgDelay()
	{
		// Meant to run as a repeating invoke: it decrements on each call and, on the call that
		// reaches zero, stops itself, clears Speaking and re-arms the count. The default of 3
		// gives three calls.
		if ( (MsgWaitTime -= 1) == 0)
		{
			CancelInvoke("MsgDelay");
			Speaking = false; 
			MsgWaitTime = 3;
		}
	}
	
	/// <summary>
	/// First link of a chained burst. Each link moves the shared emitter onto its socket, emits one
	/// particle, plays a pooled sound and flashes its flare. It starts the next link only if the
	/// next socket is assigned. With fireRate 0.2, shots land at 0, 0.4, 0.8 and 1.2 s.
	/// </summary>
	public virtual IEnumerator FireLaser1()
	{  
		MuzzleFlare1.SetActive(true); 
		LaserXform.position = xwingLaserSocket.position; 
		LaserXform.rotation = xwingLaserSocket.rotation; 
		LaserEmitter.Emit(1); 
		PlayClipAt(laserSound, xwingLaserSocketFX.position);
		yield return new WaitForSeconds(fireRate/2);
		MuzzleFlare1.SetActive(false);
		yield return new WaitForSeconds(fireRate/2);
		if (xwingLaserSocket2) StartCoroutine(FireLaser2());
	}
	
	public virtual IEnumerator FireLaser2()
	{  
		// Waits fireRate on top of the previous link's full fireRate, giving a 0.4 s gap between
		// shots.
		yield return new WaitForSeconds(fireRate);	
		MuzzleFlare2.SetActive(true); 
		LaserXform.position = xwingLaserSocket2.position; 
		LaserXform.rotation = xwingLaserSocket2.rotation; 
		LaserEmitter.Emit(1); 
		PlayClipAt(laserSound, xwingLaserSocket2FX.position);
		yield return new WaitForSeconds(fireRate/2);
		MuzzleFlare2.SetActive(false);
		yield return new WaitForSeconds(fireRate/2);
		if (xwingLaserSocket3) StartCoroutine(FireLaser3());
	}
	
	public virtual IEnumerator FireLaser3()
	{  
		yield return new WaitForSeconds(fireRate);	
		// Flares 3 and 4 are optional, so ships with fewer sockets work. The socket transform
		// itself is still required once its link runs.
		if (MuzzleFlare3) MuzzleFlare3.SetActive(true); 
		LaserXform.position = xwingLaserSocket3.position; 
		LaserXform.rotation = xwingLaserSocket3.rotation; 
		LaserEmitter.Emit(1); 
		PlayClipAt(laserSound, xwingLaserSocketFX.position);
		yield return new WaitForSeconds(fireRate/2);
		if (MuzzleFlare3) MuzzleFlare3.SetActive(false);
		yield return new WaitForSeconds(fireRate/2);
		if (xwingLaserSocket4) StartCoroutine(FireLaser4());
	}
	
	public virtual IEnumerator FireLaser4()
	{  
		yield return new WaitForSeconds(fireRate);	
		if (MuzzleFlare4) MuzzleFlare4.SetActive(true); 
		LaserXform.position = xwingLaserSocket4.position; 
		LaserXform.rotation = xwingLaserSocket4.rotation; 
		LaserEmitter.Emit(1); 
		PlayClipAt(laserSound, xwingLaserSocket2FX.position);
		yield return new WaitForSeconds(fireRate/2);
		if (MuzzleFlare4) MuzzleFlare4.SetActive(false);
		yield return new WaitForSeconds(fireRate/2);
	}
	
	public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
	{		
		// Spawns a pooled audio prefab at pos, starts it, and schedules its despawn after the
		// clip's length, so the returned source is valid only until then.
		Transform tempGo = PoolManager.Pools["Audio"].Spawn(clip,pos,Quaternion.identity);
		AudioSource aSource = tempGo.GetComponent(typeof(AudioSource)) as AudioSource;
		aSource.Play();		
		PoolManager.Pools["Audio"].Despawn(tempGo,aSource.clip.length);
		return aSource; 
	}	
	
	public virtual GameObject FindClosestEnemyAttackingMe()
	{
		// Finds the nearest enemy whose scriptTiefighter target is this wingman. Enemies without
		// that component are skipped. Returns null when no one is attacking it.
		var active = true;
		GameObject[] gos; 
		gos = GameObject.FindGameObjectsWithTag("Enemy");		
		
		GameObject closest = null; 
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos)
		{			
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			scriptTiefighter DistanceCheck = go.GetComponent(typeof(scriptTiefighter)) as scriptTiefighter; 						
			
			if (DistanceCheck != null)
			{
				if (DistanceCheck.target == gameObject && go.activeInHierarchy == active)
				{				
					if (curDistance < distance)
					{
						closest = go; 
						distance = curDistance; 
					}
				}
			}	
		}				
		
		return closest; 
	}
	
	/// <summary>
	/// Builds a list by appending each enemy that is nearer than every one scanned before it, so
	/// the last entry is the closest. Scanning enemies at distances 100, 50, 80, 20 gives [100, 50,
	/// 20]: the last is 20, and Count-2 is 50, which is the previous record rather than the true
	/// second closest (80). With no enemies the list is empty and the indexing below throws. The
	/// method always returns null; its effect is on target and waypoints.
	/// </summary>
	public virtual GameObject FindClosestEnemies(int Place)
	{
		GameObject[] gos; 
		List<GameObject> closestEnemies = new List<GameObject>(); 
		gos = GameObject.FindGameObjectsWithTag("Enemy");		
		
		float distance = Mathf.Infinity; 
		Vector3 position = transform.position; 
		foreach (GameObject go in gos)
		{			
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance < distance)
			{
				closestEnemies.Add(go);
				distance = curDistance; 
			}	
		}		
		
		// Cleared first. Only the out-of-range branches set it back to true.
		Formation = false; 
		
		if (WingManLeft) 
		{
			// The left wingman takes the closest enemy if it lies within 5000 units, and otherwise
			// returns to its formation point.
			if (Time.timeScale > 0 && Vector3.Distance(XwingTransform.position, closestEnemies[closestEnemies.Count-1].transform.position) < 5000)
			{
				target = closestEnemies[closestEnemies.Count-1].transform; 
				MySteering.waypoints[0] = closestEnemies[closestEnemies.Count-1].transform; 	
			}
			else
			{
				target = null; 
				Formation = true; 
				MySteering.waypoints[0] = FormationWaypoint; 
			}
		}
		
		if (WingManRight)
		{
			// The right wingman takes the entry Place from the end. When Place exceeds the list
			// length it uses the second-to-last entry instead, and in that case it does not fall
			// back to formation if that enemy is out of range.
			if (Place > closestEnemies.Count)
			{
				if (Time.timeScale > 0 && Vector3.Distance(XwingTransform.position, closestEnemies[closestEnemies.Count-2].transform.position) < 5000)
				{
					target = closestEnemies[closestEnemies.Count-2].transform; 
					MySteering.waypoints[0] = closestEnemies[closestEnemies.Count-2].transform; 	
				}	
			}
			else 
			{
				if (Time.timeScale > 0 && Vector3.Distance(XwingTransform.position, closestEnemies[closestEnemies.Count - Place].transform.position) < 5000)
				{
					target = closestEnemies[closestEnemies.Count - Place].transform; 
					MySteering.waypoints[0] = closestEnemies[closestEnemies.Count - Place].transform; 	
				}
				else
				{		
					target = null; 
					Formation = true; 
					MySteering.waypoints[0] = FormationWaypoint; 
				}			
			}
		}
		
		// Restarts the steering at waypoint 0 so the new target or formation point is sought at
		// once.
		MySteering.targetwaypoint = 0; 
		
		return null; 
	}
	
	/// <summary>
	/// Runs every second once combat starts. For the left wingman, it acts only when the target is
	/// farther than 5000 units (squared, 25,000,000): it retargets, and if the new target is
	/// inactive and no enemies remain, it holds over the ground or rejoins formation.
	/// </summary>
	public virtual void CheckForTargets()
	{
		var active = true;
		
		if (WingManLeft && Formation == false && Holding == false)
		{
			// MatchTargetSpeed reads target directly, so this call expects a target to be set.
			MatchTargetSpeed();	
			if (target)
			{
				if (Time.timeScale <= 0) return;
				
				if ((XwingTransform.position - target.position).sqrMagnitude > 5000 * 5000) 
				{
				 	if (!Protecting) GetTarget(); 
					else ProtectWingLeader(); 
				
					if (target)
					{
						if (target.gameObject.activeInHierarchy == false)
						{
							if (ActiveEnemies <= 0 && PlayerCMD.AttackingGround == active)
							{
								HoldingPattern(); 
							}
							
							else if (ActiveEnemies <= 0 && PlayerCMD.AttackingGround == false)
							{
								ReturnToFormation(); 
							}
						}
					}
				}
			}
			
		}
		
		if (WingManRight && Formation == false && Holding == false)
		{
			MatchTargetSpeed();
		
			// Stops the right wingman from sharing the left wingman's target unless it is
			// deliberately flying on the left wingman.
			if (target && target == WingManLeftCMD.target && WingmanFormation == false)
			{				
				if (!Protecting) GetTarget(); 
				else ProtectWingLeader(); 
			}
			
			if (target)
			{
				if (Time.timeScale <= 0) return;
				
				if ((XwingTransform.position - target.position).sqrMagnitude > 5000 * 5000) 
				{
					if (WingmanFormation == false) 
					{
						if (!Protecting) GetTarget(); 
						else ProtectWingLeader(); 
					}
					
					if (target)
					{
						if (target.gameObject.activeInHierarchy == false)
						{							
							// With one enemy left, the right wingman flies on the left wingman
							// instead of chasing the same enemy separately.
							if (ActiveEnemies == 1 && WingmanFormation == false) {FormOnWingman();}	
							
							else if (ActiveEnemies <= 0 && PlayerCMD.AttackingGround == false) 
							{
								WingmanFormation = false; 
								ReturnToFormation();
							}
							
							else if (ActiveEnemies <= 0 && PlayerCMD.AttackingGround == active)
							{
								WingmanFormation = false; 
								HoldingPattern();
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Picks the nearest enemy that is strictly farther than closer. With closer at 40 and others
	/// at 30, 60 and 90, it chooses 60. If none is farther, it goes back to the formation point.
	/// closer must not be null, because its position is read first. The method always returns null.
	/// </summary>
	public virtual GameObject FindSecondClosestAttacker(GameObject closer)
	{				
		GameObject[] gos; 	
		gos = GameObject.FindGameObjectsWithTag("Enemy");		
		
		GameObject closest = null; 
		float distance = Mathf.Infinity; 
		float distance2 = Mathf.Infinity; 
		Vector3 position = transform.position; 
		
		distance2 = (closer.transform.position - position).sqrMagnitude; 
		
		foreach (GameObject go in gos)
		{			
			Vector3 diff = go.transform.position - position; 
			float curDistance = diff.sqrMagnitude; 
			if (curDistance <= distance)
			{
				if (curDistance > distance2)
				{
					closest = go; 
					distance = curDistance; 
				}
			}	
		}
		
		if (closest != null) 
		{
			Formation = false; 
			target = closest.transform; 
			MySteering.waypoints[0] = closest.transform; 
			MySteering.targetwaypoint = 0; 			
		}
		else 
		{
			target = null; 
			Formation = true; 
			MySteering.waypoints[0] = FormationWaypoint; 
		}
		
		return null; 
	}
	
	/// <summary>
	/// Acquires a target from the Targeting component, starts the repeating combat checks, and
	/// tunes steering and firing to the kind of target. With no enemies it holds over the ground or
	/// rejoins formation and clears the command's Attacking flag.
	/// </summary>
	public virtual void GetTarget()
	{
		var active = true; 
		
		if (ActiveEnemies > 0) 
		{
			if (WingManLeft) 
			{
				TargetingScript.TargetEnemy(); 
				Formation = false; 
				Holding = false; 
				target = TargetingScript.selectedTarget;				
				
				if (!CheckingTargets)					 
				{
					InvokeRepeating("CheckForTargets", 1, 1);
					CheckingTargets = true;
				}	
				
				if (CheckingAltitude)
				{
					CancelInvoke("CheckAltitude");
					CheckingAltitude = false; 
				}	
				
				if (HasMissiles && !CheckingMissileLock)					 				
				{
					InvokeRepeating("MissileLock", 1, UnityEngine.Random.Range(2f, 4f));	
					CheckingMissileLock = true; 
				}	

				if (!CheckingLaserLock)					 
				{
					InvokeRepeating("ShouldIFire", .5f, .5f);					
					CheckingLaserLock = true; 
				}	
				
				// Targets with these names get two steering waypoints, a 100-unit arrival radius
				// and a longer, wider fire envelope (300 units, 30 degrees).
				if (target.name == "WarTransport"
					|| target.name == "Dish_Socket"
					|| target.name == "PrefabOrrimarTrain" 
					|| target.name == "Generator1"
					|| target.name == "Generator2"
					|| target.name == "Generator3"
					|| target.name == "Generator4")
				{
					MySteering.HowManyPoints = 2; 
					MySteering.GetRandomWaypoints();  
					MySteering.targetwaypoint = 0; 
					MySteering.waypointRadius = 100; 
					FireDistance = 300;
					FireAngle = 30;
				}
				else if (target.name == "Mine(Clone)"
					|| target.name == "Mine(Clone)"
					|| target.name == "Mine(Clone)")
				{					
					MySteering.HowManyPoints = 2; 
					MySteering.GetRandomWaypoints();  
					MySteering.targetwaypoint = 0; 
					MySteering.waypointRadius = 50; 
					FireDistance = 150;
					FireAngle = 30;
				}	
				else
				{
					// Ordinary targets get a single-slot waypoint array, a tight 13.5-unit radius,
					// and an 85-unit, 25-degree fire envelope.
					MySteering.waypoints = new Transform[1]; 
					MySteering.HowManyPoints = 1; 
					MySteering.GetRandomWaypoints();  
					MySteering.targetwaypoint = 0; 
					MySteering.waypointRadius = 13.5f; 
					FireDistance = 85;
					FireAngle = 25;
				}
				
				// Overwrites whatever GetRandomWaypoints put in slot 0, so the first waypoint is
				// always the enemy itself.
				MySteering.waypoints[0] = TargetingScript.selectedTarget; 				
				MySteering.actualSensitivity = 0.65f; 		
				
				MatchTargetSpeed();	
			}
			
			// The right wingman picks its own target only while more than one enemy is active. It
			// keeps its current waypoint array rather than replacing it.
			if (WingManRight && ActiveEnemies > 1) 
			{
				TargetingScript.TargetEnemy(); 
				Formation = false; 
				Holding = false; 
				WingmanFormation = false; 
				target = TargetingScript.selectedTarget;				
				
				if (!CheckingTargets)					 
				{
					InvokeRepeating("CheckForTargets", 1, 1);
					CheckingTargets = true;
				}	
				
				if (CheckingAltitude)
				{
					CancelInvoke("CheckAltitude");
					CheckingAltitude = false; 
				}	
				
				if (HasMissiles && !CheckingMissileLock)					 				
				{
					InvokeRepeating("MissileLock", 1, UnityEngine.Random.Range(2f, 4f));	
					CheckingMissileLock = true; 
				}	

				if (!CheckingLaserLock)					 
				{
					InvokeRepeating("ShouldIFire", .5f, .5f);
					CheckingLaserLock = true; 
				}
				
				if (target.name == "WarTransport"
					|| target.name == "Dish_Socket"
					|| target.name == "PrefabOrrimarTrain" 
					|| target.name == "Generator1"
					|| target.name == "Generator2"
					|| target.name == "Generator3"
					|| target.name == "Generator4")
				{
					MySteering.HowManyPoints = 2; 
					MySteering.GetRandomWaypoints();  
					MySteering.targetwaypoint = 0; 
					MySteering.waypointRadius = 100; 
					FireDistance = 300;
					FireAngle = 30;
				}
				else if (target.name == "Mine(Clone)"
					|| target.name == "Mine(Clone)"
					|| target.name == "Mine(Clone)")
				{					
					MySteering.HowManyPoints = 2; 
					MySteering.GetRandomWaypoints();  
					MySteering.targetwaypoint = 0; 
					MySteering.waypointRadius = 50; 
					FireDistance = 150;
					FireAngle = 30;
				}	
				else
				{
					MySteering.waypointRadius = 13.5f; 
					FireDistance = 85;
					FireAngle = 25;
				}
				
				MySteering.waypoints[0] = TargetingScript.selectedTarget; 				
				MySteering.actualSensitivity = 0.65f; 				
				
				MatchTargetSpeed();	
			}
			
			else if (WingManRight && ActiveEnemies == 1) 
			{
				Formation = false; 
				FormOnWingman(); 
				target = WingManLeftCMD.target; 	
				
				if (!CheckingTargets)					 
				{
					InvokeRepeating("CheckForTargets", 1, 1);
					CheckingTargets = true;
				}	
				
				if (CheckingAltitude)
				{
					CancelInvoke("CheckAltitude");
					CheckingAltitude = false; 
				}	
				
				if (HasMissiles && !CheckingMissileLock)					 				
				{
					InvokeRepeating("MissileLock", 1, UnityEngine.Random.Range(2f, 4f));	
					CheckingMissileLock = true; 
				}	

				if (!CheckingLaserLock)					 
				{
					InvokeRepeating("ShouldIFire", .5f, .5f);
					CheckingLaserLock = true; 
				}
			}
		}
		
		else if (PlayerCMD.AttackingGround == active)
		{
			CommandCMD.Attacking = false;
			HoldingPattern(); 			
		}
		else						
		{
			CommandCMD.Attacking = false;
			ReturnToFormation(); 
		}
	}
	
	/// <summary>
	/// When no enemies remain, sends either wingman straight to its formation point. Unlike
	/// ReturnToFormation, it leaves the repeating combat invokes running.
	/// </summary>
	public virtual void CheckIfTargetActive()
	{
		if (WingManRight && Formation == false)
		{
			if (ActiveEnemies <= 0)
			{
				target = null; 
				Formation = true; 
				Holding = false; 
				MySteering.waypoints[0] = FormationWaypoint; 
			}
		}
		
		if (WingManLeft && Formation == false)
		{
			if (ActiveEnemies <= 0)
			{
				target = null; 
				Formation = true; 
				WingmanFormation = false; 
				MySteering.waypoints[0] = FormationWaypoint; 
			}
		}
	}
	
	/// <summary>
	/// The command button sprites are reset on every call, but the flight state changes only when
	/// the wingman is out of formation, so calling it again has no further effect.
	/// </summary>
	public virtual void ReturnToFormation()
	{
		CommandCMD.CommandButton.spriteName = "Wingman1_CMDT";
		CommandCMD.CommandButtonShadow.spriteName = "Wingman1_CMDT"; 
		CommandCMD.Formation = true; 		
		
		if (WingManLeft && Formation == false)
		{
			// Replacing the array drops any random holding or attack waypoints, leaving the
			// formation point as the only destination.
			MySteering.waypoints = new Transform[1]; 
			MySteering.targetwaypoint = 0; 
			target = null; 
			Holding = false; 
			Protecting = false; 
			Formation = true; 
			FormedHigh = false; 
			MySteering.waypoints[0] = FormationWaypoint; 
			MySteering.actualSensitivity = 0.65f; 
			
			if (CheckingTargets)
			{
				CancelInvoke("CheckForTargets"); 
				CheckingTargets = false; 
			}
			
			if (!CheckingAltitude)					 
			{
				InvokeRepeating("CheckAltitude", 1, 1);
				CheckingAltitude = true;
			}	
			
			if (CheckingMissileLock)
			{
				CancelInvoke("MissileLock"); 
				CheckingMissileLock = false; 
			}				
			
			if (CheckingLaserLock)
			{
				CancelInvoke("ShouldIFire"); 
				CheckingLaserLock = false; 
			}	
		}
		
		if (WingManRight && Formation == false)
		{
			target = null;  
			WingmanFormation = false; 
			Protecting = false; 
			Formation = true;
			FormedHigh = false;
			MySteering.waypoints = new Transform[1]; 
			MySteering.targetwaypoint = 0; 
			MySteering.waypoints[0] = FormationWaypoint; 
			MySteering.actualSensitivity = 0.65f; 
			
			if (CheckingTargets)
			{
				CancelInvoke("CheckForTargets"); 
				CheckingTargets = false; 
			}
			
			if (!CheckingAltitude)					 
			{
				InvokeRepeating("CheckAltitude", 1, 1);
				CheckingAltitude = true;
			}	
			
			if (CheckingMissileLock)
			{
				CancelInvoke("MissileLock"); 
				CheckingMissileLock = false; 
			}				
			
			if (CheckingLaserLock)
			{
				CancelInvoke("ShouldIFire"); 
				CheckingLaserLock = false; 
			}	
		}
	}
	
	/// <summary>
	/// Ramps Speed from start to end over time seconds: t grows by deltaTime/time each frame, so
	/// time 2 takes about two seconds. Mathf.Lerp clamps t, so the final frame lands exactly on end
	/// even if t passes 1. Several of these can run at once, each writing Speed.
	/// </summary>
	public virtual IEnumerator LerpSpeed(float start, float end, float time)
	{
		float t = 0.0f;
		float rate = (1.0f/time);
		while (t < 1.0)
		{      
			t += Time.deltaTime * rate;
			Speed = Mathf.Lerp(start, end, t);
			MySteering.Speed = Mathf.Lerp(start, end, t);	
			audio.pitch = 0.75f + Speed/75;			
			yield return null;
		}				
	}
	
	public virtual void MissileLock()
	{
		if (target)
		{
			if (Time.timeScale <= 0) return;
			
			// Requires the target within MissileFireDistance (150, compared squared) and within
			// MissileFireAngle of the nose before rolling the TFshoot chance.
			if ((XwingTransform.position - target.position).sqrMagnitude < MissileFireDistance * MissileFireDistance)
			{			
				Vector3 targetDir = target.position - XwingTransform.position;
				forward = XwingTransform.forward;
				float tAngle = Vector3.Angle(targetDir, forward);
			
				if (tAngle < MissileFireAngle) 
				{
					if (UnityEngine.Random.Range(0, 5) <= TFshoot) {FireMissile();}
				}
			}
		}	
	}
	
	public virtual void FireMissile()
	{
		// A single missile object is reused, so a new launch happens only once the previous one is
		// inactive again.
		if (Missle1.active == false)
		{
			scriptHomingMissleWingman MissleCMD = Missle1.GetComponent(typeof(scriptHomingMissleWingman)) as scriptHomingMissleWingman;
			MissleCMD.Target = target.gameObject;
			Missle1.transform.position = XwingTransform.position; 
			Missle1.transform.rotation = XwingTransform.rotation;
			Missle1.active = true;	
			PlayClipAt(MissileSound, XwingTransform.position);
		}
	}
	
	/// <summary>
	/// Only for the right wingman out of formation and not already on the wing. It adopts the left
	/// wingman's target if there is one, ramps to the left wingman's speed over 2 s, matches its
	/// afterburner tier and steers to the point beside it.
	/// </summary>
	public virtual void FormOnWingman()
	{
		if (WingManRight && Formation == false && WingmanFormation == false) 
		{			
			if (WingManLeftCMD.target != null) target = WingManLeftCMD.target; 			
			
			StartCoroutine(LerpSpeed(Speed, WingManLeftCMD.Speed, 2)); 
			
			if (WingManLeftCMD.Speed >= HighSpeed && !HighSpeedOn) 
			{
				GoHighSpeed(); 
			}
			
			else if (WingManLeftCMD.Speed >= MediumSpeed && WingManLeftCMD.Speed < HighSpeed && !MediumSpeedOn) {GoMediumSpeed();}
						
			WingmanFormation = true; 			
			MySteering.waypoints[0] = FormationWaypointWingman.transform; 
			MySteering.actualSensitivity = 0.65f; 
		}
	}
		
	public virtual void GoHighSpeed()
	{
		Afterburners.SetActive(true); 
		// High tier stretches the afterburner to z scale 2, against 1.1 for medium. Only the high
		// tier plays the afterburner sound.
		int scammo = 2;
		Vector3 newScale1 = Afterburners.transform.localScale;
		newScale1.z = scammo;
		Afterburners.transform.localScale = newScale1;
		PlayClipAt(AfterBurnSound, XwingTransform.position);	
		HighSpeedOn = true;
		MediumSpeedOn = false;
	}
	
	public virtual void GoMediumSpeed()
	{
		Afterburners.SetActive(true); 
		float scamm  = 1.1f;
		Vector3 newScale3 = Afterburners.transform.localScale;
		newScale3.z = scamm;
		Afterburners.transform.localScale = newScale3;
		MediumSpeedOn = true;
		HighSpeedOn = false; 
	}
	
	public virtual void NoHighSpeed()
	{
		// Hides the afterburner and clears both tier flags, so the next tier change in Update or
		// MatchTargetSpeed reapplies its scale.
		Afterburners.SetActive(false);  
		HighSpeedOn = false; 
		MediumSpeedOn = false;
	}	
	
	public virtual void CheckAltitude()
	{
	}	
	
	/// <summary>
	/// Effective only in formation. It swaps waypoint 0 to the high point, and Update's station
	/// keeping accepts either point.
	/// </summary>
	public virtual void FormHigh()
	{
		if (WingManLeft && Formation)
		{
			FormedHigh = true; 
			MySteering.waypoints[0] = FormationWaypoint2;
			MySteering.actualSensitivity = 0.65f; 
		}			
		
		if (WingManRight && Formation)
		{
			FormedHigh = true; 
			MySteering.waypoints[0] = FormationWaypoint2;
			MySteering.actualSensitivity = 0.65f; 
		}
	}
		
	public virtual void FormLow()
	{
		if (WingManLeft && Formation)
		{
			FormedHigh = false; 
			MySteering.waypoints[0] = FormationWaypoint;
			MySteering.actualSensitivity = 0.65f; 
		}			
		
		if (WingManRight && Formation)
		{
			FormedHigh = false; 
			MySteering.waypoints[0] = FormationWaypoint;
			MySteering.actualSensitivity = 0.65f; 
		}
	}
	
	/// <summary>
	/// Holds the trigger for a random 1 to 2 seconds. Update fires bursts while it is held, and
	/// ShouldIFire will not start another hold until it ends.
	/// </summary>
	public virtual IEnumerator PressLaser()
	{
		PressingLaser = true; 
		yield return new WaitForSeconds (UnityEngine.Random.Range(1f, 2f)); 
		PressingLaser = false; 
	}
	
	/// <summary>
	/// Chases whoever is attacking the player. The left wingman takes the player's closest attacker
	/// and the right takes the second closest, so the two go after different enemies. With no
	/// attacker found, it drops protection and falls back to GetTarget.
	/// </summary>
	public virtual void ProtectWingLeader()
	{
		var active = true;
		if (ActiveEnemies > 0)
		{
			Formation = false; 
			Protecting = true; 
			CancelInvoke("CheckAltitude");
			CheckingAltitude = false;
			GameObject attacker = null; 
			if (WingManLeft) 
			{				
				attacker = PlayerCMD.FindClosestEnemyAttackingMe(); 
				if (attacker == null) 
				{
					Protecting = false;  
					CommandCMD.Protecting = false;
					CommandCMD.Attacking = true;
					GetTarget(); 
				}
				else if (attacker != null && attacker.activeInHierarchy == active)
				{
					target = attacker.transform; 
					MySteering.waypoints[0] = target; 
					MySteering.actualSensitivity = 0.65f; 
					if (!CheckingTargets)					 
					{
						InvokeRepeating("CheckForTargets", 1, 1);
						CheckingTargets = true;
					}	
					
					if (CheckingAltitude)
					{
						CancelInvoke("CheckAltitude");
						CheckingAltitude = false; 
					}	
					
					if (HasMissiles && !CheckingMissileLock)					 				
					{
						InvokeRepeating("MissileLock", 1, UnityEngine.Random.Range(2f, 4f));	
						CheckingMissileLock = true; 
					}	

					if (!CheckingLaserLock)					 
					{
						InvokeRepeating("ShouldIFire", .5f, .5f);					
						CheckingLaserLock = true; 
					}	
					MatchTargetSpeed(); 
				}
			}
			else if (WingManRight) 
			{
				// A right wingman already flying on the left wingman gives up protecting and
				// retargets normally.
				if (WingmanFormation == false) 
				{
					attacker = PlayerCMD.FindSecondClosestAttacker(); 
					if (attacker == null) 
					{								
						Protecting = false;  
						GetTarget(); 
					}
					else if (attacker != null && attacker.activeInHierarchy == active)
					{
						target = attacker.transform; 
						MySteering.waypoints[0] = target; 
						MySteering.actualSensitivity = 0.65f; 
						if (!CheckingTargets)					 
						{
							InvokeRepeating("CheckForTargets", 1, 1);
							CheckingTargets = true;
						}	
							
						if (CheckingAltitude)
						{
							CancelInvoke("CheckAltitude");
							CheckingAltitude = false; 
						}	
						
						if (HasMissiles && !CheckingMissileLock)					 				
						{
							InvokeRepeating("MissileLock", 1, UnityEngine.Random.Range(2f, 4f));	
							CheckingMissileLock = true; 
						}	

						if (!CheckingLaserLock)					 
						{
							InvokeRepeating("ShouldIFire", .5f, .5f);
							CheckingLaserLock = true; 
						}	
						MatchTargetSpeed(); 
					}
				}	
				else 
				{
					Protecting = false;  
					CommandCMD.Protecting = false;
					GetTarget(); 
				}
			}
		}	
	}	
	
	/// <summary>
	/// Sets speed from the target's tier. With Medium 25 and High 50: an enemy at 18 is matched
	/// exactly with the afterburner off, an enemy at 40 gives 25, and one at 70 gives 50, each
	/// ramped over 2 s. Targets without scriptTiefighter give medium speed. target must be set.
	/// </summary>
	public virtual void MatchTargetSpeed()
	{
		scriptTiefighter EnemyCMD = null; 
		EnemyCMD = target.GetComponent(typeof(scriptTiefighter)) as scriptTiefighter; 
		if (EnemyCMD != null) 
		{
			if (EnemyCMD.Speed != Speed)
			{
				if (EnemyCMD.Speed < MediumSpeed)
				{
					StartCoroutine(LerpSpeed(Speed, EnemyCMD.Speed, 2)); 	
					if (MediumSpeedOn || HighSpeedOn) NoHighSpeed();
				}
				
				else if (EnemyCMD.Speed >= MediumSpeed && EnemyCMD.Speed < HighSpeed) 
				{
					StartCoroutine(LerpSpeed(Speed, MediumSpeed, 2)); 					
					if (!MediumSpeedOn) GoMediumSpeed();
				}	
				
				else if (EnemyCMD.Speed >= HighSpeed) 
				{
					StartCoroutine(LerpSpeed(Speed, HighSpeed, 2)); 
					if (!HighSpeedOn) GoHighSpeed(); 
				}
			}
		}
		
		else 
		{
			if (!MediumSpeedOn) 
			{
				StartCoroutine(LerpSpeed(Speed, MediumSpeed, 2));
				GoMediumSpeed();
			}
		}
	}	
	
	/// <summary>
	/// The left wingman circles four random steering waypoints. The right wingman instead joins the
	/// left wingman, which works only while WingmanFormation is false.
	/// </summary>
	public virtual void HoldingPattern()
	{
		CommandCMD.CommandButton.spriteName = "Wingman1_CMDT";
		CommandCMD.CommandButtonShadow.spriteName = "Wingman1_CMDT"; 
		
		if (WingManLeft) 
		{	
			FormedHigh = false; 			
			Formation = false;
			Holding = true; 
			MySteering.HowManyPoints = 4; 
			MySteering.GetRandomWaypoints(); 
			MySteering.actualSensitivity = 0.65f; 
			MySteering.targetwaypoint = 0; 
		}			
		
		if (WingManRight) 
		{
			FormedHigh = false; 			
			Formation = false;
			FormOnWingman(); 		
		}
	}	
	
	/// <summary>
	/// Runs every half second. It presses the trigger when the target is within FireDistance
	/// (compared squared) and FireAngle and no hold is already running, with a 50% chance at the
	/// default TFshoot.
	/// </summary>
	public virtual void ShouldIFire()
	{
		if (target)
		{
			if (Time.timeScale <= 0) return;
			
			if ((XwingTransform.position - target.position).sqrMagnitude < FireDistance * FireDistance)
			{			
				Vector3 targetDir = target.position - XwingTransform.position;
				forward = XwingTransform.forward;
				float tAngle = Vector3.Angle(targetDir, forward);
			
				if (PressingLaser == false)
				{
					if (tAngle < FireAngle) 
					{
						if (UnityEngine.Random.Range(0, 6) <= TFshoot) {StartCoroutine(PressLaser());}
					}
				}
			}
		}	
	}	
	
	public virtual void DeActivateHUD()
	{
	}
	
	public virtual void Main(){}
}
