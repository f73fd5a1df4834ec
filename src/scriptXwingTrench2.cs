/*
 * Flies the player ship through a trench level, moving it from the Horizontal and Vertical input
 * axes and firing from the fire touch pad. Update levels the ship, moves and tilts it, fires, and
 * clamps its position. While the static playerAlive flag is false, Update tells the fighters and
 * schedules respawnCount. ResetXwing kills the ship by hiding its renderers. respawnCount waits
 * for spawnTime to reach zero, then loads Level5, loads the game over screen or respawns the ship,
 * depending on SceneManager.gameOver and ProtonTorp.
 */
using UnityEngine;

[System.Serializable]
public class scriptXwingTrench2 : MonoBehaviour
{
	public Joystick3D moveTouchPad;
	public Joystick3D fireTouchPad;
	/// <summary>
	/// Public, so the scene may override them; the defaults give each laser socket its own
	/// interval, and fireRate4 also paces torpedoes.
	/// </summary>
	public float fireRate = 0.3f;
	public float fireRate2 = 0.9f;
	public float fireRate3 = 1.5f;
	public float fireRate4 = 2.1f;
	static public bool gameOver;
	static public bool playerAlive = true;
	public GameObject Trench1;
	public GameObject Trench2;
	public GameObject TieFighter1;
	public GameObject TieFighter2;
	public GameObject TieFighter3;
	public bool ProtonTorp;
	public int ProtonTorpAmmo = 6;
	public GameObject managerObject;
	public float playerSpeedVertical = 10.0f;
	/// <summary>
	/// With the defaults, full stick at deltaTime 0.02 moves 0.01 * 0.02 * 6 = 0.0012 sideways but
	/// 10 * 0.02 * 6 = 1.2 vertically per frame.
	/// </summary>
	public float playerSpeedHorizontal = 0.01f;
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
	public float spawnTime = 600.0f;
	public Component[] rendz;
	public bool rendOnOff = true;
	public Light engineGlow1;
	public Light engineGlow2;
	public Light engineGlow3;
	public Light engineGlow4;
    public Transform TTransform;
	private bool shieldOn;
	/// <summary>
	/// Staggered by socket, so with the pad held from scene start the sockets first fire after 0.3,
	/// 0.9, 1.5 and 2.1 s.
	/// </summary>
	private float nextFire = 0.3f;
	private float nextFire2 = 0.9f;
	private float nextFire3 = 1.5f;
	private float nextFire4 = 2.1f;
	
	
	void  Awake ()
	{
		TTransform = transform;
	}
	
	void  Start ()
	{
		var flare1 = GameObject.Find("EngineFlare1").light;
		var flare2 = GameObject.Find("EngineFlare2").light;
		var flare3 = GameObject.Find("EngineFlare3").light;
		var flare4 = GameObject.Find("EngineFlare4").light;
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		playerAlive = true;
	}
		
	void  Update ()
	{
		float a = TTransform.eulerAngles.y;
		
		Quaternion levelRotation = Quaternion.Euler(0, 0, 0);
		// Moves a Time.deltaTime share of the way back to level each frame, undoing the tilt added
		// below.
		TTransform.rotation = Quaternion.Slerp (TTransform.rotation, levelRotation, Time.deltaTime * 1);
		float hor = 0;
		float ver = 0;
		if(playerAlive)
		{
			ver = Input.GetAxis("Vertical") * playerSpeedVertical * Time.deltaTime * 6;
			// hor and ver already include speed and frame time, and are used directly below.
			hor = Input.GetAxis("Horizontal") * playerSpeedHorizontal * Time.deltaTime * 6;
		}
		
		if(playerAlive)
		{
			// Positive Vertical moves along local +y and pitches by -ver degrees; hor yaws by +hor
			// degrees and rolls by -hor degrees.
			TTransform.Translate (hor,	ver, 0);
			TTransform.Rotate (-ver * 1, hor * 1, - hor * 1);
		}
		// Both torpedo tubes share nextFire with the fireRate4 interval, and each shot uses one
		// round of ProtonTorpAmmo.
		if (playerAlive && ProtonTorp && ProtonTorpAmmo >0)
		{
			if (fireTouchPad.IsFingerDown() && Time.time > nextFire)
			{
				nextFire = Time.time + fireRate4;
				Instantiate(ProtonTorpedo, ProtonTorpedoSocket1.position, ProtonTorpedoSocket1.rotation);
				ProtonTorpAmmo--;
			}
			if (fireTouchPad.IsFingerDown() && Time.time > nextFire)
			{
				nextFire = Time.time + fireRate4;
				Instantiate(ProtonTorpedo, ProtonTorpedoSocket2.position, ProtonTorpedoSocket2.rotation);
				ProtonTorpAmmo--;
			}
		}
		if (playerAlive && !ProtonTorp)
		{
			if (fireTouchPad.IsFingerDown() && Time.time > nextFire)
			{
				nextFire = Time.time + fireRate;
				Instantiate(xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
				AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket.position);
			}
			if (fireTouchPad.IsFingerDown() && Time.time > nextFire2)
			{
				nextFire2 = Time.time + fireRate2;
				Instantiate(xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
				AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket2.position);
			}
			if (fireTouchPad.IsFingerDown() && Time.time > nextFire3)
			{
				nextFire3 = Time.time + fireRate3;
				Instantiate(xwinglasers, xwingLaserSocket3.position, xwingLaserSocket3.rotation);
				AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket3.position);
			}
			if (fireTouchPad.IsFingerDown() && Time.time > nextFire4)
			{
				nextFire4 = Time.time + fireRate4;
				Instantiate(xwinglasers, xwingLaserSocket4.position, xwingLaserSocket4.rotation);
				AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket4.position);
			}
		}
		
		
		// Clamps the world position into x -2..2, y -1.9..5, z -0.1..0.1 after the move.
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
		// While dead, every frame tells each assigned fighter the player is gone and schedules
		// respawnCount.
		if (!playerAlive)
		{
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
	
	void  respawnCount()
	{
		// Decrements inside the test: starting from 600, the 600th call reaches 0 and picks the
		// outcome below.
		if ((spawnTime -= 1) == 0)
		{
			CancelInvoke("respawnCount");
			var managerScript = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
			// Copies SceneManager's static gameOver into this class's static field before
			// choosing.
			gameOver = SceneManager.gameOver;
			if (!gameOver && ProtonTorp)
			{
				Application.LoadLevel("Level5");
			}
			else if (gameOver)
			{
				Application.LoadLevel("ScreenGameOver");
				// These assignments still run in this call after LoadLevel, resetting lives to 5
				// and shield to 200.
				SceneManager.lives = 5;
				SceneManager.shield = 200;
			}
			else
			{
				// Respawn at (0, 3, 0): rendOnOff = false makes RendKiller flip it to true and
				// show the renderers, and spawnTime goes back to 600 for the next death.
				TTransform.position = new Vector3(0,3,0);
				engineGlow1.enabled = !engineGlow1.enabled;
				engineGlow2.enabled = !engineGlow2.enabled;
				engineGlow3.enabled = !engineGlow3.enabled;
				engineGlow4.enabled = !engineGlow4.enabled;
				rendOnOff = false;
				RendKiller();
				playerAlive = true;
				spawnTime = 600;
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
	/// Marks the ship dead. The explosion and wreck appear only when deathexp is assigned, the
	/// engine lights toggle, and rendOnOff = true makes RendKiller hide every renderer.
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
		playerAlive = false;
	}
	
	/// <summary>
	/// Hits count only while alive. Laser tags damage the shield through SceneManager and show
	/// damagefx when it is assigned. Hitting the exhaust port costs a life and stops both trench
	/// scripts.
	/// </summary>
	void  OnTriggerEnter ( Collider other  )
	{
		if (playerAlive)
		{
			if (other.gameObject.tag == "GreenLaser")
			{
				var managerScript = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
				managerScript.TrenchTieLaserHitShield2();
				if (damagefx)
				{
					Instantiate(damagefx, TTransform.position, TTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, TTransform.position);
				}
			}
			if (other.gameObject.tag == "TurboGreenLaser")
			{
				var managerScript = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
				managerScript.TrenchLaserHitShield2();
				if (damagefx)
				{
					Instantiate(damagefx, TTransform.position, TTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, TTransform.position);
				}
			}
			if (other.gameObject.tag == "ExhaustPort")
			{
				var managerScript = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
				managerScript.L5SubtractLife();
				var trenchScript = (scriptTrench)Trench1.GetComponent(typeof(scriptTrench));
				trenchScript.stop = true;
				var backScript = (scriptTrenchBack)Trench2.GetComponent(typeof(scriptTrenchBack));
				backScript.stop = true;
			}
		}
	}
		
	/// <summary>
	/// Flips rendOnOff before applying it to each renderer in rendz, so callers set the opposite of
	/// what they want shown.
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
