/*
 * Flies the player ship through a trench level using on-screen touch pads. Each frame, Update
 * eases the ship back to level, moves and tilts it from the move pad, fires lasers or proton
 * torpedoes from the fire pad, and clamps its position into a box. ResetXwing marks the ship dead
 * by hiding its renderers and toggling its engine lights. While the ship is dead, Update stops the
 * trench bars and the fighters and schedules respawnCount. respawnCount counts spawnTime down and
 * at zero either loads another scene or puts the ship back. The static playerAlive flag links
 * these steps, and Start sets it back to true in each scene.
 */
using UnityEngine;

[System.Serializable]
public class scriptXwingTrench : MonoBehaviour
{
	public Joystick3D moveTouchPad;
	public Joystick3D fireTouchPad;
	/// <summary>
	/// Fire intervals in seconds, one per laser socket; fireRate4 also paces torpedoes.
	/// </summary>
	float fireRate = 0.2f;
	float fireRate2 = 0.8f;
	float fireRate3 = 0.6f;
	float fireRate4 = 0.4f;
	static public bool gameOver;
	/// <summary>
	/// Static, so every instance and other scripts share one flag, and it keeps its value across
	/// scene loads; Start resets it to true.
	/// </summary>
	static public bool playerAlive = true;
	public GameObject Trench1;
	public GameObject Trench2;
	public GameObject TieFighter1;
	public GameObject TieFighter2;
	public GameObject TieFighter3;
	public bool pause;
	public bool ProtonTorp;
	public int ProtonTorpAmmo = 6;
	public GameObject managerObject;
	public float playerSpeedVertical = 10.0f;
	float playerSpeedHorizontal = 16.0f;
	public Transform ExplodedXwing;
	public Transform xwinglasers;
	public Transform xwingLaserSocket;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;
	public Transform ProtonTorpedo;
	public Transform ProtonTorpedoSocket1;
	public Transform ProtonTorpedoSocket2;
	public Transform damagefx;
	public Transform deathexp;
	public AudioClip damagefxSound;
	public AudioClip deathExpSound;
	public AudioClip laserSound;
	/// <summary>
	/// Lowered by 1 on each respawnCount call; a scene change or respawn happens only when it
	/// reaches exactly 0, after which it goes back to 600.
	/// </summary>
	public float spawnTime = 600.0f;
	/// <summary>
	/// Every Renderer under this object, filled in Start; RendKiller switches them all together.
	/// </summary>
	public Component[] rendz;
	/// <summary>
	/// Holds the opposite of the state RendKiller will apply, because RendKiller flips it before
	/// use.
	/// </summary>
	public bool rendOnOff = true;
	public Light engineGlow1;
	public Light engineGlow2;
	public Light engineGlow3;
	public Light engineGlow4;
	private Transform TTransform;
	/// <summary>
	/// Earliest Time.time at which each socket may fire again; each one's first shot comes once
	/// Time.time passes 0.3.
	/// </summary>
	private float nextFire = 0.3f;
	private float nextFire2 = 0.3f;
	private float nextFire3 = 0.3f;
	private float nextFire4 = 0.3f;
	void  Awake ()
	{
		TTransform = transform;
	}
	
	void  Start ()
	{
		var light = GameObject.Find("EngineFlare1").light;
		var light2 = GameObject.Find("EngineFlare2").light;
		var light3 = GameObject.Find("EngineFlare3").light;
		var light4 = GameObject.Find("EngineFlare4").light;
		// Collected once here, so renderers added to the ship later are not shown or hidden by
		// RendKiller.
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		playerAlive = true;
	}
		
	void  Update ()
	{
		float hor2 = 0;
		float ver2 = 0;
		// With timeScale at 0 the whole frame is skipped: no movement, firing, clamping or death
		// handling.
		if(Time.timeScale>0)
		{
			float a = TTransform.eulerAngles.y;
			Quaternion rotation2 = Quaternion.Euler(0, 0, 0);
			// Moves a Time.deltaTime share of the remaining angle back toward level each frame, so
			// the tilt added below fades once input stops; at deltaTime 0.02 that is 2% per frame.
			TTransform.rotation = Quaternion.Slerp (TTransform.rotation, rotation2, Time.deltaTime * 1);
			if(playerAlive)
			{
				// Input within 0.1 of zero on either side counts as zero. Example: x = 0.05 and
				// x = -0.05 both give no move.
				if(moveTouchPad.position.x > 0.1f){
					// Example: x = 0.5 at deltaTime 0.02 gives 16 * 0.5 * 0.02 * 0.4 = 0.064 units
					// this frame.
					hor2 = playerSpeedHorizontal * moveTouchPad.position.x * Time.deltaTime * 0.4f;
				}
				if(moveTouchPad.position.x < -0.1f){
					hor2 = playerSpeedHorizontal * moveTouchPad.position.x * Time.deltaTime * 0.4f;
				}
				if(moveTouchPad.position.y > 0.1f){
					ver2 = playerSpeedVertical * moveTouchPad.position.y * Time.deltaTime * 0.4f;
				}
				if(moveTouchPad.position.y < -0.1f){
					ver2 = playerSpeedVertical * moveTouchPad.position.y * Time.deltaTime * 0.4f;
				}
			}
			
			if(playerAlive)
			{
				// hor2 and ver2 already include the speed and deltaTime, so they are applied
				// directly.
				TTransform.Translate (hor2,	-ver2, 0);
				// Pitch follows the vertical move, and yaw and roll follow the horizontal one,
				// each by that many degrees; the Slerp above pulls this back out.
				TTransform.Rotate (-ver2 * 1,  hor2 * 1,  - hor2 * 1);
			}
			// Torpedo mode fires only from the first socket, one shot per fireRate4 interval, and
			// stops once ProtonTorpAmmo reaches 0.
			if (playerAlive && ProtonTorp && ProtonTorpAmmo >0)
			{
				if (Time.timeScale>0)
				{
					if(fireTouchPad.IsFingerDown() && Time.time > nextFire4)
					{
						nextFire4 = Time.time + fireRate4;
						Instantiate(ProtonTorpedo, ProtonTorpedoSocket1.position, ProtonTorpedoSocket1.rotation);
						ProtonTorpAmmo--;
					}
				}
			}
			if (playerAlive && !ProtonTorp)
			{
				if (Time.timeScale>0)
				{
					// Each socket keeps its own timer, so a held pad fires them out of step: at
					// 0.2 s and 0.8 s, socket one fires four times for each shot of socket two.
					if(fireTouchPad.IsFingerDown() && Time.time > nextFire)
					{
						nextFire = Time.time + fireRate;
						Instantiate(xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
						AudioSource.PlayClipAtPoint(laserSound, transform.position);
					}
					if(fireTouchPad.IsFingerDown() && Time.time > nextFire2)
					{
						nextFire2 = Time.time + fireRate2;
						Instantiate(xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
						AudioSource.PlayClipAtPoint(laserSound, transform.position);
					}
					if(fireTouchPad.IsFingerDown() && Time.time > nextFire3)
					{
						nextFire3 = Time.time + fireRate3;
						Instantiate(xwinglasers, xwingLaserSocket3.position, xwingLaserSocket3.rotation);
						AudioSource.PlayClipAtPoint(laserSound, transform.position);
					}
					if(fireTouchPad.IsFingerDown() && Time.time > nextFire4)
					{
						nextFire4 = Time.time + fireRate4;
						Instantiate(xwinglasers, xwingLaserSocket4.position, xwingLaserSocket4.rotation);
						AudioSource.PlayClipAtPoint(laserSound, transform.position);
					}
				}
			}
						
			// Clamps the world position into x -2..2, y -1.9..5, z -0.1..0.1, after the move, so
			// this frame's translation cannot leave the box.
			if (TTransform.position.x > 2)
			{
				Vector3 pos = TTransform.position;
				pos.x = 2;
				TTransform.position = pos;
			}
			if (TTransform.position.x < -2)
			{
				Vector3 pos = TTransform.position;
				pos.x = -2;
				TTransform.position = pos;
			}
			if (TTransform.position.y < -1.9f)
			{
				Vector3 pos = TTransform.position;
				pos.y = -1.9f;
				TTransform.position = pos;
			}
			if (TTransform.position.z >= 0.1f)
			{
				Vector3 pos = TTransform.position;
				pos.z = 0.1f;
				TTransform.position = pos;
			}
			if (TTransform.position.z <= -0.1f)
			{
				Vector3 pos = TTransform.position;
				pos.z = -0.1f;
				TTransform.position = pos;
			}
			if (TTransform.position.y > 5)
			{
				Vector3 pos = TTransform.position;
				pos.y = 5;
				TTransform.position = pos;
			}
			// Runs on every frame while dead; the scene name picks which object stops the trench
			// bars, and fighters left unassigned are skipped.
			if (!playerAlive)
			{
				if (Application.loadedLevelName == "Level4")
				{
					var timeObject = GameObject.FindWithTag("TimeManager"); 
					var timeScript = (scriptTrenchTime)timeObject.GetComponent(typeof(scriptTrenchTime));
					timeScript.StopTrenchBars();
				}
				if (Application.loadedLevelName == "Level5")
				{
					var controlObject = GameObject.FindWithTag("TrenchBarControl"); 
					var controlScript = (scriptTrenchBarControl)controlObject.GetComponent(typeof(scriptTrenchBarControl));
					controlScript.StopTrenchBars();
				}
				if (TieFighter1)
				{
					var tiescript1 = (scriptTrenchTie)TieFighter1.GetComponent(typeof(scriptTrenchTie));
					tiescript1.playerAlive = false;
				}
				if (TieFighter2)
				{
					var tiescript2 = (scriptTrenchTie)TieFighter2.GetComponent(typeof(scriptTrenchTie));
					tiescript2.playerAlive = false;
				}
				if (TieFighter3)
				{
					var tiescript3 = (scriptTrenchTieAdvanced)TieFighter3.GetComponent(typeof(scriptTrenchTieAdvanced));
					tiescript3.playerAlive = false;
				}			
				InvokeRepeating("respawnCount",1,1);
			}
		}
	}
	
	void  respawnCount()
	{
		// Decrements inside the test: starting from 600, the 600th call brings it to 0 and picks
		// the outcome below.
		if ((spawnTime -= 1) == 0)
		{
			CancelInvoke("respawnCount");
			// With lives left in torpedo mode, Level5 is loaded instead of respawning here.
			if(SceneManager.lives >0 && ProtonTorp)
			{
				Application.LoadLevel("Level5");
			}
			else if (SceneManager.lives <= 0)
			{
				// HIGHSCORE, read as an int, is compared with the five stored scores in turn;
				// beating any one of them leads to name entry, and beating none leads to the game
				// over screen.
				if (PlayerPrefs.GetInt("HIGHSCORE") > PlayerPrefs.GetFloat("Score1"))
				{
					Application.LoadLevel ("ScreenEnterName");
				}
				else if (PlayerPrefs.GetInt("HIGHSCORE") > PlayerPrefs.GetFloat("Score2"))
				{
					Application.LoadLevel ("ScreenEnterName");
				}
				else if (PlayerPrefs.GetInt("HIGHSCORE") > PlayerPrefs.GetFloat("Score3"))
				{
					Application.LoadLevel ("ScreenEnterName");
				}
				else if (PlayerPrefs.GetInt("HIGHSCORE") > PlayerPrefs.GetFloat("Score4"))
				{
					Application.LoadLevel ("ScreenEnterName");
				}
				else if (PlayerPrefs.GetInt("HIGHSCORE") > PlayerPrefs.GetFloat("Score5"))
				{
					Application.LoadLevel ("ScreenEnterName");
				}
				else
				{
					Application.LoadLevel ("ScreenGameOver");
				}
			}
			else
			{
				// Respawn: the ship returns to (0, 3, 0), the engine lights toggle back, and
				// setting rendOnOff to false makes RendKiller flip it to true and show every
				// renderer.
				TTransform.position = new Vector3(0,3,0);
				engineGlow1.enabled = !engineGlow1.enabled;
				engineGlow2.enabled = !engineGlow2.enabled;
				engineGlow3.enabled = !engineGlow3.enabled;
				engineGlow4.enabled = !engineGlow4.enabled;
				rendOnOff = false;
				RendKiller();
				playerAlive = true;
				spawnTime = 600;
				audio.mute=false;
				// Only Level4 restarts its bars here; every assigned fighter is told the player is
				// alive again.
				if (Application.loadedLevelName == "Level4")
				{
						var timeObject = GameObject.FindWithTag("TimeManager"); 
						var timeScript = (scriptTrenchTime)timeObject.GetComponent(typeof(scriptTrenchTime));
						timeScript.StartTrenchBars();
				}
					if (TieFighter1)
					{
						var tiescript1 = (scriptTrenchTie)TieFighter1.GetComponent(typeof(scriptTrenchTie));
						tiescript1.playerAlive = true;
					}
					if (TieFighter2)
					{
						var tiescript2 = (scriptTrenchTie)TieFighter2.GetComponent(typeof(scriptTrenchTie));
						tiescript2.playerAlive = true;
					}
					if (TieFighter3)
					{
						var tiescript3 = (scriptTrenchTieAdvanced)TieFighter3.GetComponent(typeof(scriptTrenchTieAdvanced));
						tiescript3.playerAlive = true;
					}
			}
		}
	}
	
	/// <summary>
	/// Marks the ship dead. The explosion and wreck spawn only when deathexp is assigned, the
	/// engine lights toggle, rendOnOff = true lets RendKiller hide the renderers, and audio stays
	/// muted until respawn.
	/// </summary>
	public void  ResetXwing ()
	{
		if (deathexp)
		{
			Instantiate(deathexp, TTransform.position, TTransform.rotation);
			Instantiate (ExplodedXwing, TTransform.position, TTransform.rotation);
			AudioSource.PlayClipAtPoint(deathExpSound, TTransform.position);
		}
		engineGlow1.enabled = !engineGlow1.enabled;
		engineGlow2.enabled = !engineGlow2.enabled;
		engineGlow3.enabled = !engineGlow3.enabled;
		engineGlow4.enabled = !engineGlow4.enabled;
		rendOnOff = true;
		RendKiller();
		audio.mute=true;
		playerAlive = false;
	}
	
	/// <summary>
	/// Hits count only while alive. Laser tags damage the shield through SceneManager and show
	/// damagefx when it is assigned. The turbolaser, trench bar and exhaust port tags cost a life,
	/// and the exhaust port also stops both trench scripts.
	/// </summary>
	void  OnTriggerEnter ( Collider other  )
	{
		if (playerAlive)
		{
			var managerScript = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
			if (other.gameObject.tag == "GreenLaser")
			{
				managerScript.TrenchTieLaserHitShield();
				if (damagefx)
				{
					Instantiate(damagefx, TTransform.position, TTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, TTransform.position);
				}
			}
			if (other.gameObject.tag == "TurboGreenLaser")
			{
				managerScript.TrenchLaserHitShield();
				if (damagefx)
				{
					Instantiate(damagefx, TTransform.position, TTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, TTransform.position);
				}
			}
			if (other.gameObject.tag == "DSTurboLaser")
			{
				managerScript.L3SubtractLife();
			}
			if (other.gameObject.tag == "TrenchBar")
			{
				managerScript.L3SubtractLife();
			}
			if (other.gameObject.tag == "ExhaustPort")
			{
				managerScript.L3SubtractLife();
				var trenchScript = (scriptTrench)Trench1.GetComponent(typeof(scriptTrench));
				trenchScript.stop = true;
				var backScript = (scriptTrenchBack)Trench2.GetComponent(typeof(scriptTrenchBack));
				backScript.stop = true;
			}
		}
	}
	
	/// <summary>
	/// Flips rendOnOff first and then applies it to every renderer in rendz, so callers set the
	/// opposite of the state they want.
	/// </summary>
	void  RendKiller ()
	{
		rendOnOff = !rendOnOff;
		foreach(Renderer re in rendz)
		{
			re.enabled =rendOnOff;
		}
	}
}
