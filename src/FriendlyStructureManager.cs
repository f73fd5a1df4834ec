/*
 * Tracks the life of a friendly target structure and destroys it when enemy fire brings that life
 * to zero. Laser particles hit through OnParticleCollision, and bombs and missiles hit through
 * OnTriggerEnter. Each hit subtracts a multiple of DamageIncrement from Life and from the HUD life
 * bar, but only while IsTarget is set, the game is not paused and the mission is not complete.
 * KillStructure spawns a pooled wreck, clears the HUD markers, moves the object and its
 * accessories far away and starts the mission events chosen by the inspector flags. Start must
 * find the scene manager, mission manager and player before any damage counts.
 */
using UnityEngine;
using PathologicalGames;

[System.Serializable]
public class FriendlyStructureManager : MonoBehaviour {

	// Initial Variables
	public string Name = "";
	/// <summary>
	/// Gates all damage; when it is set, Start also enables the HUD indicator.
	/// </summary>
	public bool IsTarget;
	/// <summary>
	/// Set just before KillStructure is called, so later hits are rejected by the !exploding checks
	/// and cannot kill the structure twice.
	/// </summary>
	public bool exploding;
	public bool IsTrain;
	
	// Indicator Related
	public GameObject MyIndicator; // For Spawn Position Assignment
	public GameObject IndicatorClone; // For arrows off screen
	public GameObject HUDTargetLock; // For red brackets
	public GameObject HUDTarget; // For white brackets	
	
	// Life
	public float Life = 1;	// full life
	public GameObject LifeBar;
	public UISlider LifeBarCMD;
	
	public SceneManager manager;
	
	// Get Player Settings from Script
	public scriptXwingOpen PlayerCMD;	
	
	// Spawn for Exploded Structure
	public Transform ExplodedStructure;
	public int ExplosionY = 60;
	
	// Smoke prop if necessary
	public bool Smoke;
	public Transform SmokeSocket;
	public ParticleEmitter SmokeEmitter;
	/// <summary>
	/// Transform of the shared WhiteSmoke emitter, moved onto SmokeSocket before each emission.
	/// </summary>
	private Transform SmokeEmitterX;
	
	// Associated Props controlled by this script
	public GameObject[] Accessories;
	
	// Get command script if train
	public HoverTrain HoverCMD;
	
	// Get MissionManagerCMD
	public MissionManager MissionManagerCMD;
	
	// squadron
	public bool ActivateSquadron;
	/// <summary>
	/// Values 1 to 4 pick a MissionManager squadron coroutine on destruction; any other value
	/// starts none.
	/// </summary>
	public int WhichSquadron;
	
	// structure
	public bool ActivateStructure;
	/// <summary>
	/// Values 1 to 4 pick a MissionManager structure coroutine on destruction; any other value
	/// starts none.
	/// </summary>
	public int WhichStructure;
	
	// Navpoint
	public bool NavComplete;

	// Mission Critical
	public bool IsSecondaryObjective;
	public bool IsMissionCritical;
	
	// Damage Settings
	public float DamageIncrement = 0.01f;

	public HUDIndicator HUDIndicatorCMD;

	public void Start () 
	{
		// Scene manager
		 manager = (SceneManager)GameObject.FindGameObjectWithTag("sceneManager").GetComponent(typeof(SceneManager));
		// mission manager
		MissionManagerCMD = (MissionManager)GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));
		// player settings
		PlayerCMD = (scriptXwingOpen)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(scriptXwingOpen));
		
		// Damage and HUD updates reach the life bar and markers through this component, so it must
		// sit on the same object.
		HUDIndicatorCMD = (HUDIndicator)GetComponent(typeof(HUDIndicator));
		
		if(IsTarget)
		HUDIndicatorOn();
		
		// smoke
		if(Smoke)
		{
		 GameObject smokeObject = GameObject.FindGameObjectWithTag("WhiteSmoke");
		 SmokeEmitter = (ParticleEmitter)smokeObject.GetComponent(typeof(ParticleEmitter));
		 SmokeEmitterX = smokeObject.transform;
		 // One WhiteSmoke emitter may serve many structures, since each call moves it to this
		 // structure's socket before emitting; the first call comes 0.5 seconds after Start.
		 InvokeRepeating("EmitSmoke",0.5f,1); // emit smoke once per second
		}	
		
		// get command script if train
		if (IsTrain)
		HoverCMD = (HoverTrain)GetComponent(typeof(HoverTrain));
 		
		// detach accessories if any
		if(Accessories != null)
		{
			foreach (GameObject childOBJ in Accessories)
 			{
 			// Unparenting means the accessories are not moved or deactivated with this object, so
 			// KillStructure hides them separately.
 			childOBJ.transform.parent = null;		
 			}
		}
	}
		
	public void EmitSmoke ()
	{
	SmokeEmitterX.position = SmokeSocket.position;
	SmokeEmitter.Emit(1);
	}

	
  // EXPLOSION DAMAGE HERE
  public void OnParticleCollision(GameObject other) 
  {
  // if game is paused, no damage
  if (Time.timeScale <= 0 || MissionManagerCMD == null) return;           
    if (IsTarget && !MissionManagerCMD.MissionComplete) 
    {
           // Damage per particle hit depends on the tag: red lasers remove half of
           // DamageIncrement, purple lasers one increment and green lasers two. With 0.01, a green
           // laser needs 50 hits to empty full life.
           if (other.gameObject.tag == "EnemyRedLaser" && !exploding) 
           {
           Life = Life-(DamageIncrement/2);
           // The slider is reduced by the same amount rather than set from Life, so it tracks Life
           // only if both started at the same value.
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-(DamageIncrement/2);
           // Reaching exactly zero also kills, and exploding is set first so that further hits are
           // rejected.
           if (Life <= 0) 
            {
            exploding = true;
            KillStructure();
            }
           }
           
           else if (other.gameObject.tag == "EnemyPurpleLaser" && !exploding) 
           {
           Life = Life-DamageIncrement;
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-DamageIncrement;
           if (Life <= 0) 
            {
            exploding = true;
            KillStructure();
            }
           }
           
           else if (other.gameObject.tag == "EnemyGreenLaser" && !exploding) 
           {
           Life = Life-(DamageIncrement*2);
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-(DamageIncrement*2);
           if (Life <= 0) 
            {
            exploding = true;
            KillStructure();
            }
           }
           
           else if (other.gameObject.tag == "LargeEnemyRedLaser" && !exploding) 
           {
           Life = Life-(DamageIncrement/2);
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-(DamageIncrement/2);
           if (Life <= 0) 
            {
            exploding = true;
           KillStructure();
            }
           }
    }
    
  }

  // remove off screen arrows (HUD) even when it is off screen
  public void OnTriggerExit(Collider other)
  {
    if (other.gameObject.tag == "Boundary") 
       {
            // The tag is cleared before the manager's arrow refresh is called; KillStructure keeps
            // the same order.
            tag = "Untagged";
			manager.UpdateOffScreenArrows();
            HUDIndicatorCMD.IndicatorClone.SetActive(false);
            HUDIndicatorCMD.HUDTargetLock.SetActive(false);
       }
  }
  
  // MISSILE DAMAGE HERE
  public void OnTriggerEnter(Collider other) 
  {
   // if game is paused, no damage
   if (Time.timeScale <= 0 || MissionManagerCMD == null) return; 
   
    if (IsTarget && !MissionManagerCMD.MissionComplete) 
    {
           // A bomb removes 50 increments, so with 0.01 it takes half of full life and two bombs
           // destroy the structure; either missile removes 10 increments, a tenth of full life.
           if (other.gameObject.tag == "EnemyBomb" && !exploding) 
           {
           Life = Life-(DamageIncrement*50);
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-(DamageIncrement*50);
           if (Life <= 0) 
            {
            exploding = true;
			KillStructure();
            }
           }
           
           else if (other.gameObject.tag == "EnemyMissile1" && !exploding) 
           {
           Life = Life-(DamageIncrement*10);
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-(DamageIncrement*10);
           if (Life <= 0) 
            {
            exploding = true;
            KillStructure();
            }
           }
           
          else if (other.gameObject.tag == "EnemyMissile2" && !exploding) 
           {
           Life = Life-(DamageIncrement*10);
           HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value-(DamageIncrement*10);
           if (Life <= 0) 
            {
            exploding = true;
            KillStructure();
            }
           }           
    }
    
  }

	public void KillStructure()
		{
		// switchB is always true, so the slot checks near the end only test the flags, and only
		// the first set flag among Structure1Active to Structure4Active is cleared.
		bool switchB = true;
		// The explosion point defaults to this object and is replaced by HUDIndicatorCMD.Target's
		// position when that target is assigned.
		Vector3 Explode = transform.position;	
		
        if (HUDIndicatorCMD.Target != null)
          Explode = HUDIndicatorCMD.Target.position;

        // The wreck is spawned from the pool named Enemy at the explosion point, using this
        // object's rotation.
        var spawnStructure =PoolManager.Pools["Enemy"].Spawn(ExplodedStructure.transform, Explode, transform.rotation);
		
			//rumble
		PlayerCMD.CamScript.rumble = 0.5f;
		tag = "Untagged";
		if(HUDIndicatorCMD.Target != null)
		 HUDIndicatorCMD.Target.gameObject.tag = "Untagged";
		manager.UpdateOffScreenArrows();
		HUDIndicatorCMD.IndicatorClone.SetActive(false);
		HUDIndicatorCMD.HUDTargetLock.SetActive(false);
		
		// Hide accessories
		if(Accessories != null)
		{
			foreach (GameObject childOBJ in Accessories)
 			{
				childOBJ.SetActive(false);
 				// Accessories are deactivated and shifted by 100000 to 200000 units along X, with
 				// Y and Z set to 0.
 				childOBJ.transform.position = new Vector3(childOBJ.transform.position.x+Random.Range(100000, 200000),0,0);
			}
 		}
		
		
		// checks if object is train section
		if (IsTrain)
		{
		// Kill all boxcar children.
	    HoverCMD.KillBoxCars();
		ApplyForce();
		}

		// The structure itself gets its own random X offset and zeroed Y and Z before it is
		// deactivated at the end.
		transform.position = new Vector3(transform.position.x+Random.Range(100000, 200000),0,0);

		// The mission events run on the mission manager: this object is deactivated below, which
		// would stop them at their first wait.
		// squadrons
		if (ActivateSquadron)
		{
		if (WhichSquadron == 1)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateSquadron1());
		else if (WhichSquadron == 2)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateSquadron2());
		else if (WhichSquadron == 3)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateSquadron3());
		else if (WhichSquadron == 4)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateSquadron4());
		}
		
		// structure
		if (ActivateStructure)
		{
		if (WhichStructure == 1)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateStructure1());
		else if (WhichStructure == 2)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateStructure2());
		else if (WhichStructure == 3)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateStructure3());
		else if (WhichStructure == 4)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.ActivateStructure4());
		}
		
		// Secondary Objective
		if(IsSecondaryObjective)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.SecondaryObjectiveComplete());
	
		// Navpoint
		if(NavComplete)
		MissionManagerCMD.StartCoroutine_Auto(MissionManagerCMD.NavPointCleared());
		
		// free up structure for further spawns
		if(MissionManagerCMD.Structure1Active == switchB)
		 MissionManagerCMD.Structure1Active = false;
		else if(MissionManagerCMD.Structure2Active == switchB)
		 MissionManagerCMD.Structure2Active = false;
		else if(MissionManagerCMD.Structure3Active == switchB)
		 MissionManagerCMD.Structure3Active = false;
		else if(MissionManagerCMD.Structure4Active == switchB)
		 MissionManagerCMD.Structure4Active = false;
		
		// A mission-critical structure fails the mission only after all its other events have been
		// started.
		if(IsMissionCritical)
		MissionManagerCMD.MissionFailed();
		
	    // Deactivate structure
  	 	active = false;
		
		}
		
	/// <summary>
	/// Start calls this only for targets; it enables the HUDIndicator behaviour found in Start.
	/// </summary>
	public void HUDIndicatorOn()
	{
        (HUDIndicatorCMD as Behaviour).enabled = true;
	}
	
	// add force to debris
	public void ApplyForce()
	{
		Vector3 mRexplosionPos = transform.position;
		// Every collider within 75 units that has a rigidbody gets an explosion force of 100, with
		// an upward modifier of 3 that adds lift to the push.
		Collider[] colliders = Physics.OverlapSphere(mRexplosionPos, 75);
		foreach (Collider hit in colliders) 
		{
			if (hit && hit.rigidbody)
			{
			hit.rigidbody.AddExplosionForce(100, mRexplosionPos, 75, 3.0F);
			}
		}
	}
}
