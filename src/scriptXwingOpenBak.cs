using System;
using UnityEngine;

[Serializable]
public class scriptXwingOpenBak : MonoBehaviour
{
	
	//  Allow these scripts to be accessed by other scripts.
	
	[NonSerialized]
	public static bool playerAlive = true;
	
	public Joystick3D moveTouchPad;
	public Joystick3D fireTouchPad;
	public Joystick3D BurnTouchPad;

	public bool BoundaryTurn = false;
	
	public GameObject Afterburners;
	
	public Transform LeavingCombatArea;
	public GameObject MissionFailed;
	
	private bool Burn = false;

	private float BurnTime = 1000;

//	Location X/Y/Z/YR variables for the player's spawn point.
	public float RespawnX;
	public float RespawnY = 100;
	public float RespawnZ;
	public float RespawnYR;
	
//	Respawn points for the player
	public Transform Respawn1;
	public Transform Respawn2;
	public Transform Respawn3;
	public Transform Respawn; 
	
//	Add Fire Rate so that the players can only fire at a time and cannot spam their Laser Prefab.
	public float fireRate = 0.2f;
	public float fireRate2 = 0.8f;
	public float fireRate3 = 0.4f;
	public float fireRate4 = 0.6f;
	public bool pause;
	
//	The scene manager and the enemy fighters.
	public GameObject managerObject;
	
	public GameObject TieFighter1;
	public GameObject TieFighter2;
	public GameObject TieFighter3;
	public GameObject TieFighter4;
	public GameObject TieFighter5;
	public GameObject TieFighter6;
	
	public int Lives = 5;

// Access to the ExplodedXwing prefab and objects
	
	public Transform ExplodedXwing;
	public Transform OCStarfighter;
	
// The default speed for the xwing, this can be adjusted.  If you adjust playerSpeedHorizontal you will increase forward speed.	
	public float playerSpeedVertical = 10.0f;
	private float playerSpeedHorizontal = 18.0f;
	
// Laser objects, these can be changed so that when the LASER spawns, it can be any laser we want.
	
	public Transform xwinglasers;
	public Transform xwinglasers2;
	
// Creating the 4 xwing laser fire spawn points for the game so that we can then instatiate a new Laser for each one.

	public Transform xwingLaserSocket;
	public Transform xwingLaserSocketFX;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket2FX;
	
	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;

	public Transform damagefx;
	
	public Transform deathexp;
	
	public AudioClip damagefxSound; 
	public AudioClip deathExpSound;
	public AudioClip laserSound;
	public AudioClip AfterBurnSound;
	
	public float spawnTime = 600;
	
	public Component[] rendz;
	
	public bool rendOnOff = true;
	
	//Code to enable/disable engine trails
	public GameObject Engines;
	
	
	//////////////////////////////////////////////////////
	///Stuff for turning around when boundary is crossed
	//////////////////////////////////////////////////////
	//Edge of the boundary field
	public float ForwardBoundary = 215.0f;
	public float BackwardBoundary = -215.0f;
	public float LeftBoundary = -215.0f;
	public float RightBoundary = 215.0f;
	public float TopBoundary = 215.0f;
	public float BottomBoundary = -215.0f;
	public float CornerBoundary = 210.0f;
	
	// Transform variable for the Xwing object.
	private Transform XwingTransform;
	
	private float nextFire;
	private float nextFire2;
	private float nextFire3;
	private float nextFire4;
		
	
///////////////////////////
//AWAKE METHOD
/////////////////////////
	
// Awake is called first, before Start.  This is where we locate the Xwing tranform.
	public void Awake () 
	{
		
		// location of the player
		XwingTransform = transform;
			
	}    

/////////////////////
//START METHOD
////////////////////	
	
	// Start function called when mission starts.
	public void Start () 
	{
		
		 SceneManager managerScene = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
			
		// Cached once at start; renderers added to the fighter later are not toggled by
		// RendKiller.
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
			
		playerAlive = true;
	}



/////////////////////
//UPDATE METHOD
////////////////////
	
	// Update is called once per frame
	public void Update () 
	{
		
		
		// When the game is paused (timeScale zero) nothing moves, fires or turns, and no respawn
		// or burn countdown is started this frame.
		if(Time.timeScale <= 0)
			return;
	
		 
		// The code below is used for the scripted boundaries turing of the player
		//current Y value (rotation )
		float y = XwingTransform.eulerAngles.y;
 		//create new quaternions player is going to be rotated on
		Quaternion qt = Quaternion.Euler(0,y,0);
		//apply the inital rotation to the player
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt,Time.deltaTime *1);

		
		if (playerAlive == true && !Burn)
		{
			// The afterburner triples cruise speed from 18 to 54 until BurnCount runs out or the
			// player fires or dies.
			if(Input.GetKey("0"))
			{
			Burn = true;
				playerSpeedHorizontal = 54.0f;
			Afterburners.SetActiveRecursively(true);
			AudioSource.PlayClipAtPoint(AfterBurnSound, XwingTransform.position);
			}
		}
		
		if(playerAlive == true)
		{	
		XwingTransform.Translate(Vector3.forward * playerSpeedHorizontal * Time.deltaTime);					
		}
		
// Define where the left stick is, access it
		
		float vertical=XwingTransform.eulerAngles.z;
		float horizontal=XwingTransform.eulerAngles.x;	
			
// The player will rotate left and right and up and down
		if (playerAlive == true)
		{
			// Steering is 45 degrees per second at full axis; while dead the values read above are
			// not used because the rotate is skipped too.
			vertical=Input.GetAxis("Vertical") * Time.deltaTime*45.0f;	
			horizontal=Input.GetAxis("Horizontal") * Time.deltaTime*45.0f;
		}
		
		
		if (playerAlive == true)
		{
			// Horizontal input yaws and rolls opposite at once, so turning banks the fighter.
			XwingTransform.Rotate (vertical,horizontal,-horizontal);
		}
		
// The following code action the LASERS, what each Socket will instantiate and how often.
		
// Code for xwinglasersocket2		
// define if a game is running and that the firebutton is presed
		if(playerAlive == true && !(Time.timeScale <= 0))
		{
			if(xwingLaserSocket)
			{
				// A mount fires when more than fireRate seconds have passed since its last shot;
				// the first two mounts both use fireRate 0.2, so fireRate2 is never read.
				if(Input.GetKey("space") && !(Time.time <= this.nextFire + this.fireRate))
				{
					// Firing ends the afterburner early and restores cruise speed 18 and a full
					// BurnTime.
					if (Burn == true)
					{
						CancelInvoke("BurnCount");
						Afterburners.SetActiveRecursively(false);
						Burn = false;
						playerSpeedHorizontal = 18.0f;
						BurnTime = 1000;
					}
					//instantiate (spawn) the laser the player wants to fire.
					Instantiate(xwinglasers,xwingLaserSocket.position,xwingLaserSocket.rotation);
					
					Instantiate(xwinglasers2,xwingLaserSocket.position,xwingLaserSocket.rotation);
					
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocketFX.position);
					this.nextFire = Time.time;
				}
			}
			
// Code for xwinglasersocket3
// define if a game is running and that the firebutton is presed			
			if(xwingLaserSocket2)
			{
				if(Input.GetKey("space") && !(Time.time <= this.nextFire2 + this.fireRate))
				{	
					//instantiate (spawn) the laser the player wants to fire.
					Instantiate(xwinglasers,xwingLaserSocket2.position,xwingLaserSocket2.rotation);
					
					Instantiate(xwinglasers2,xwingLaserSocket2.position,xwingLaserSocket2.rotation);
					
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket2FX.position);
					this.nextFire2 = Time.time;	
				}
			}
			
			// The third and fourth mounts fire from each other's sockets and play sound at their
			// own, at 0.4 and 0.6 second intervals.
			if (xwingLaserSocket3)
			{
				if(Input.GetKey("space") && !(Time.time <= this.nextFire3 + this.fireRate3))
				{	
					//instantiate (spawn) the laser the player wants to fire.
					Instantiate(xwinglasers,xwingLaserSocket4.position,xwingLaserSocket4.rotation);
					
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket3.position);
					this.nextFire3 = Time.time;	
				}
			}
			if (xwingLaserSocket4)
			{
				if(Input.GetKey("space") &&!(Time.time <= this.nextFire4 + this.fireRate4))
				{	
					//instantiate (spawn) the laser the player wants to fire.
					Instantiate(xwinglasers,xwingLaserSocket3.position,xwingLaserSocket3.rotation);
					
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket4.position);
					this.nextFire4 = Time.time;	
				}
			}		
			
			
		}
		
		 
		// The code below is used for the scripted boundaries turing of the player
		// TOP BOTTOM CORNERS
		
		if(XwingTransform.position.x > CornerBoundary)
			if(XwingTransform.position.z > CornerBoundary)
			{
				//current Y value (rotation )
 				float y1 = XwingTransform.eulerAngles.y , x1 = XwingTransform.eulerAngles.x , z1 = XwingTransform.eulerAngles.z;
 				//create new quaternions player is going to be rotated on
				Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
				// deltaTime * 5000 is far above 1 at normal frame rates and Slerp clamps t, so the
				// boundary turn snaps to the target rotation in one frame.
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
			}
			
		if(XwingTransform.position.x < -CornerBoundary)
			if(XwingTransform.position.z > CornerBoundary)
			{
				//current Y value (rotation )
 				float y1 = XwingTransform.eulerAngles.y , x1 = XwingTransform.eulerAngles.x , z1 = XwingTransform.eulerAngles.z;
 				//create new quaternions player is going to be rotated on
				Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
			}
			
		if(XwingTransform.position.x < -CornerBoundary)
			if(XwingTransform.position.z < -CornerBoundary)
			{
				//current Y value (rotation )
 				float y1 = XwingTransform.eulerAngles.y , x1 = XwingTransform.eulerAngles.x , z1 = XwingTransform.eulerAngles.z;
 				//create new quaternions player is going to be rotated on
				Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
			}
			
		if(XwingTransform.position.x > CornerBoundary)
			if(XwingTransform.position.z < -CornerBoundary)
			{
				//current Y value (rotation )
 				float y1 = XwingTransform.eulerAngles.y , x1 = XwingTransform.eulerAngles.x , z1 = XwingTransform.eulerAngles.z;
 				//create new quaternions player is going to be rotated on
				Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
			}
		
		
		//target RightBoundary
		if(XwingTransform.position.x > RightBoundary)
		{
		//current Y value (rotation )
 		float y1 = XwingTransform.eulerAngles.y ,
 		      x1 = XwingTransform.eulerAngles.x ,
		      z1 = XwingTransform.eulerAngles.z;
 		//create new quaternions player is going to be rotated on
		Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
		
		}
		
		//target LeftBoundary
 		
		if(XwingTransform.position.x < LeftBoundary)
		{
		//current Y value (rotation )
		float y1 = XwingTransform.eulerAngles.y ,
		       x1 = XwingTransform.eulerAngles.x ,
		       z1 = XwingTransform.eulerAngles.z;
		//create new quaternions player is going to be rotated on
		Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
		XwingTransform.rotation = Quaternion.Slerp(transform.rotation,qt1,Time.deltaTime *5000);
		
		}
		
		
		//target ForwardBoundary
 		
		if(XwingTransform.position.z > ForwardBoundary)
		{
		//current Y value (rotation )
		float y1 = XwingTransform.eulerAngles.y ,
		       x1 = XwingTransform.eulerAngles.x ,
		       z1 = XwingTransform.eulerAngles.z;
		//create new quaternions player is going to be rotated on
		Quaternion qt1 = Quaternion.Euler(-x1,y1-180,-z1);
		// At the forward and backward edges the heading is turned by 180 degrees to fly back into
		// the area; the other edges negate the angles instead.
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
		
		}
		
		//target BackwardBoundary
		
		if(XwingTransform.position.z < BackwardBoundary)
		{
		//current Y value (rotation )
		float y1 = XwingTransform.eulerAngles.y ,
		       x1 = XwingTransform.eulerAngles.x ,
		       z1 = XwingTransform.eulerAngles.z;
		//create new quaternions player is going to be rotated on
		Quaternion qt1 = Quaternion.Euler(x1,y1-180,z1);
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
		}
			
		//target TopBoundary

		if(XwingTransform.position.y > TopBoundary)
		{
		//current Y value (rotation )
		
		float y1 = XwingTransform.eulerAngles.y ,
		       x1 = XwingTransform.eulerAngles.x ,
		       z1 = XwingTransform.eulerAngles.z;
		
		//create new quaternions player is going to be rotated on
		Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
		
		}	
		
		//target BottomBoundary
		
		if(XwingTransform.position.y < BottomBoundary)
		{
		//current Y value (rotation )
		float y1 = XwingTransform.eulerAngles.y ,
		      x1 = XwingTransform.eulerAngles.x ,
		      z1 = XwingTransform.eulerAngles.z;
		//create new quaternions player is going to be rotated on
		Quaternion qt1 = Quaternion.Euler(-x1,-y1,-z1);
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation,qt1,Time.deltaTime *5000);
		
		}
		
		// InvokeRepeating is called again on every frame while Burn is set, so several BurnCount
		// timers stack up; BurnTime then falls by more than one per second and the 1000 start
		// value does not mean 1000 seconds.
		if (Burn)
			InvokeRepeating("BurnCount", 1.0f, 1.0f);
			
	if (!playerAlive)
	{

		// Like BurnCount, this is called every frame while the player is dead, so respawnCount
		// timers stack and spawnTime 600 runs down faster than one per second.
		InvokeRepeating("respawnCount", 1.0f, 1.0f);
	// While dead, enemies are told the player is down so they hold fire; Level3 uses a different
	// enemy script on the first two fighters only.
	if(TieFighter1)
	{
		if(Application.loadedLevelName == "Level3")
		{
			scriptTiefighterYwing TeikanScript = (scriptTiefighterYwing)TieFighter1.GetComponent(typeof(scriptTiefighterYwing));	
			TeikanScript.playerAlive = false;
		}
		else
		{
			scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter1.GetComponent(typeof(scriptTiefighter));	
			TeikanScript.playerAlive = false;	
		}
	}
	if(TieFighter2)
	{
		if(Application.loadedLevelName == "Level3")
		{
			scriptTiefighterYwing TeikanScript = (scriptTiefighterYwing)TieFighter2.GetComponent(typeof(scriptTiefighterYwing));	
			TeikanScript.playerAlive = false;	
		}
		else
		{
			scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter2.GetComponent(typeof(scriptTiefighter));	
			TeikanScript.playerAlive = false;	
		}
	}
	if(TieFighter3)
	{
		scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter3.GetComponent(typeof(scriptTiefighter));	
		TeikanScript.playerAlive = false;		
	}
	if(TieFighter4)
	{
		scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter4.GetComponent(typeof(scriptTiefighter));	
		TeikanScript.playerAlive = false;		
	}
	if(TieFighter5)
	{
		scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter5.GetComponent(typeof(scriptTiefighter));	
		TeikanScript.playerAlive = false;		
	}
	if(TieFighter6)
	{
		scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter6.GetComponent(typeof(scriptTiefighter));	
		TeikanScript.playerAlive = false;		
	}	
	}
	}

	


///////////////////////////
//BURN METHOD
///////////////////////////
	//invoke repeating method
	public void BurnCount () 

	{
		this.BurnTime -= 1;
		// BurnTime is tested only for exactly zero; it starts at 1000 and drops by one per call,
		// so it reaches zero once and then the afterburner state is restored to cruise speed 18.
		if (this.BurnTime == 0)
		{
			CancelInvoke("BurnCount");
			Afterburners.SetActiveRecursively(false);
			Burn = false;
			playerSpeedHorizontal = 18.0f;
			BurnTime = 1000;		
		}
		
	}

/////////////////////////////////
//RESPAWN
/////////////////////////////////

	public void respawnCount () 

	{	
		this.spawnTime -= 1;
		// spawnTime must hit exactly zero; it is reset to 600 only on the respawn branch, so with
		// no lives left the count keeps falling below zero and the level load is requested on that
		// single zero call.
		if (this.spawnTime == 0)
		{
			// With no lives left the game ends: the saved HIGHSCORE is compared with
			// Score1..Score5 in order and beating any of them goes to name entry, otherwise to the
			// game over scene.
			if(SceneManager.lives <= 0)
			{
				if(PlayerPrefs.GetInt("HIGHSCORE") >PlayerPrefs.GetInt("Score1"))
					Application.LoadLevel("AlphaSquadronEnterName");
				else if(PlayerPrefs.GetInt("HIGHSCORE") >PlayerPrefs.GetInt("Score2"))
					Application.LoadLevel("AlphaSquadronEnterName");
				else if(PlayerPrefs.GetInt("HIGHSCORE") >PlayerPrefs.GetInt("Score3"))
					Application.LoadLevel("AlphaSquadronEnterName");
				else if(PlayerPrefs.GetInt("HIGHSCORE") >PlayerPrefs.GetInt("Score4"))
					Application.LoadLevel("AlphaSquadronEnterName");
				else if(PlayerPrefs.GetInt("HIGHSCORE") >PlayerPrefs.GetInt("Score5"))
					Application.LoadLevel("AlphaSquadronEnterName");
				else
					Application.LoadLevel("AlphaSquadronGameOver");
			}
			else
			{
				CancelInvoke("respawnCount");
				// The fighter always returns to Respawn; Respawn1 to Respawn3 and the
				// RespawnX/Y/Z/YR values are not read here.
				XwingTransform.position = Respawn.position;
				XwingTransform.rotation = Respawn.rotation;
				
				Engines.SetActiveRecursively (true);	
				
				// RendKiller flips rendOnOff before applying it, so setting false here turns the
				// renderers back on.
				this.rendOnOff = false;
				this.RendKiller();
				playerAlive = true;
				this.spawnTime = 600;
				audio.mute = false;
				
				// Each respawn calls DamageLevel on the scene manager before enemies resume.
				SceneManager managerScene = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
				managerScene.DamageLevel();
				
				if(TieFighter1)
				{
				if(Application.loadedLevelName == "Level3")
				{
					scriptTiefighterYwing TeikanScript = (scriptTiefighterYwing)TieFighter1.GetComponent(typeof(scriptTiefighterYwing));	
					TeikanScript.playerAlive = true;
				}
				else
				{
					scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter1.GetComponent(typeof(scriptTiefighter));	
					TeikanScript.playerAlive = true;	
				}
				}
				if(TieFighter2)
				{
					if(Application.loadedLevelName == "Level3")
				{
					scriptTiefighterYwing TeikanScript = (scriptTiefighterYwing)TieFighter2.GetComponent(typeof(scriptTiefighterYwing));	
					TeikanScript.playerAlive = true;	
				}
				else
				{
					scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter2.GetComponent(typeof(scriptTiefighter));	
					TeikanScript.playerAlive = true;	
				}
				}
				if(TieFighter3)
				{
					scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter3.GetComponent(typeof(scriptTiefighter));	
					TeikanScript.playerAlive = true;		
				}
				if(TieFighter4)
				{
					scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter4.GetComponent(typeof(scriptTiefighter));	
					TeikanScript.playerAlive = true;		
				}
				if(TieFighter5)
				{
					scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter5.GetComponent(typeof(scriptTiefighter));	
					TeikanScript.playerAlive = true;		
				}
				if(TieFighter6)
				{
					scriptTiefighter TeikanScript = (scriptTiefighter)TieFighter6.GetComponent(typeof(scriptTiefighter));	
					TeikanScript.playerAlive = true;		
				}			
			}
		}
	}
	
	

/////////////////////////////////////////
// RESET XWING
////////////////////////////////////////
	public void ResetXwing () 
	{
	// Explosion, wreck and sound only play when a death effect is assigned; the fighter is hidden
	// and marked dead either way.
	if(deathexp)
	{
		if (Burn == true)
		{
			CancelInvoke("BurnCount");
			Afterburners.SetActiveRecursively(false);
			Burn = false;
			playerSpeedHorizontal = 18.0f;
			BurnTime = 1000;
		}
	Instantiate(deathexp,XwingTransform.position,XwingTransform.rotation);
	Instantiate(ExplodedXwing,XwingTransform.position,XwingTransform.rotation);
	
	AudioSource.PlayClipAtPoint(deathExpSound, XwingTransform.position);
	audio.mute = true;
	}
	Engines.SetActiveRecursively (false);
	// Setting true before RendKiller flips it to false and hides every child renderer while the
	// player is dead.
	this.rendOnOff = true;
	this.RendKiller();
	playerAlive = false;	
  	}
	
	
	
	
	public void ResetXwing2() 
	{
	if(OCStarfighter)
	{
		if (Burn == true)
		{
			CancelInvoke("BurnCount");
			Afterburners.SetActiveRecursively(false);
			Burn = false;
			playerSpeedHorizontal = 18.0f;
			BurnTime = 1000;
		}
	Instantiate(OCStarfighter,XwingTransform.position,XwingTransform.rotation);
	
	audio.mute = true;
	}
	
	Engines.SetActiveRecursively (false);
	this.rendOnOff = true;
	this.RendKiller();
	playerAlive = false;	
  	}

  	
	// Invoke when the Xwing meets the other object's box collider and triggers a LIFE SUBTRACT
	public void OnTriggerEnter (Collider other) 
	{
		// Hits are ignored while dead, so a dying fighter cannot lose lives twice from leftover
		// collisions.
		if(playerAlive == true)
		{
			SceneManager managerScene = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
			if(other.gameObject.tag == "GreenLaser") 
			{
				managerScene.LaserHitShield();
				if(damagefx)
				{
				Instantiate(damagefx,XwingTransform.position,XwingTransform.rotation);
				AudioSource.PlayClipAtPoint(damagefxSound, XwingTransform.position);
				}
			}
			
			if(other.gameObject.tag == "TurboGreenLaser") 
			{
				managerScene.TLaserHitShield();
				if(damagefx)
				{
				Instantiate(damagefx,XwingTransform.position,XwingTransform.rotation);
				AudioSource.PlayClipAtPoint(damagefxSound, XwingTransform.position);
				}
			}			

		  
			if(other.gameObject.tag == "TieFighter") 
			{
				managerScene.CollisionShield();
				if(damagefx)
				{
				Instantiate(damagefx,XwingTransform.position,XwingTransform.rotation);
				AudioSource.PlayClipAtPoint(damagefxSound, XwingTransform.position);
				}
			}
		
			if(other.gameObject.tag == "DStarSurface") 
		  		managerScene.SubtractLife();
			if(other.gameObject.tag == "DSTurboLaser") 
		  		managerScene.SubtractLife();
			if(other.gameObject.tag == "DeflectionTower") 
		  		managerScene.SubtractLife();
			if(other.gameObject.tag == "DeflectionTowerS") 
		  		managerScene.SubtractLife(); 	 	  		
			if(other.gameObject.tag == "Xwing") 
		  		managerScene.SubtractLife();
			if(other.gameObject.tag == "Asteroid") 
		  		managerScene.SubtractLife();
			if(other.gameObject.tag == "MineBlastZone") 
		  		managerScene.SubtractLife();
			if(other.gameObject.tag == "Shield") 
		  		managerScene.SubtractLife();
			// Reaching Boundary5 wins only once PowerGens has dropped to -6 or below.
			if(other.gameObject.tag == "Boundary5")
				if(SceneManager.PowerGens <= -6)
					managerScene.Level7Win();
					
		}	

	}
	
// Invoke rendorenderer method
public void RendKiller ()
{
	// Flip first, then apply: callers set the opposite of the state they want.
	this.rendOnOff = !this.rendOnOff;
	int i = 0;
	while (i < rendz.Length)
	{
		Renderer mesh = rendz[i] as Renderer;
		mesh.enabled = this.rendOnOff;
		i++;
	}	
}
	
}
