/*
 * Flies the level-two fighter forward at constant speed, steered by the Vertical and Horizontal
 * input axes, with the space key firing all four sockets at once. playerAlive is static, so other
 * scripts see one shared value. ResetXwing hides the renderers and engine lights and clears it;
 * Update then schedules respawnCount, which later restores them at a fixed point. Hits and crashes
 * are passed to the SceneManager component on managerObject. Past ±215 on x or z, or above 70 on
 * y, the rotation is snapped to point back.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingLevel2 : MonoBehaviour
{
	public Joystick3D moveTouchPad;
	public Joystick3D fireTouchPad;
	public float fireRate;
	public float fireRate2;
	public float fireRate3;
	public float fireRate4;
	public GameObject managerObject;
	/// <summary>
	/// Static, so one value is shared by every instance and outlives a scene load; Start sets it
	/// true again so each scene begins alive.
	/// </summary>
	[NonSerialized]
	public static bool playerAlive = true;
	public int lives;
	public float playerSpeedVertical;
	public float playerSpeedHorizontal;
	public float horMin;
	public float horMax;
	public float verMin;
	public float verMax;
	public Transform xwingEngines;
	public Transform xwinglasers;
	public Transform xwingLaserSocket;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;
	public int numberOfShields;
	public Transform ShieldMesh;
	public KeyCode ShieldKeyInput;
	public Transform damagefx;
	public Transform deathexp;
	public AudioClip damagefxSound;
	public AudioClip deathExpSound;
	public AudioClip laserSound;
	public float spawnTime;
	/// <summary>
	/// Every Renderer on this object and its children, gathered in Start and switched together by
	/// RendKiller.
	/// </summary>
	public Component[] rendz;
	public bool rendOnOff;
	public Light engineGlow1;
	public Light engineGlow2;
	public Light engineGlow3;
	public Light engineGlow4;
	private bool shieldOn;
	private float nextFire;
	private float nextFire2;
	private float nextFire3;
	private float nextFire4;
	public scriptXwingLevel2()
	{
		float startLives = 3f;
		fireRate = 0.3f;
		fireRate2 = 0.5f;
		fireRate3 = 0.3f;
		fireRate4 = 0.5f;
		lives = (int) startLives;
		playerSpeedVertical = 10f;
		playerSpeedHorizontal = 18f;
		horMin = -90;
		horMax = 90;
		verMax = 4f;
		numberOfShields = 4;
		spawnTime = 600;
		rendOnOff = true;
		nextFire = 0.3f;
		nextFire2 = 0.3f;
		nextFire3 = 0.3f;
		nextFire4 = 0.3f;
	}
	public void Start()
	{
		Light flare1 = GameObject.Find("EngineFlare1").light;
		Light flare2 = GameObject.Find("EngineFlare2").light;
		Light flare3 = GameObject.Find("EngineFlare3").light;
		Light flare4 = GameObject.Find("EngineFlare4").light;
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		playerAlive = true;
	}
	public void Update()
	{
		float headingY = transform.eulerAngles.y;
		Quaternion levelRotation = Quaternion.Euler(0, headingY, 0);
		// Eases roll and pitch back to zero at the current heading, covering about deltaTime of
		// the remaining angle each frame, so the fighter levels out when input stops.
		transform.rotation = Quaternion.Slerp(transform.rotation, levelRotation, Time.deltaTime * 1);
		if (playerAlive)
		{
			transform.Translate(Vector3.forward * playerSpeedHorizontal * Time.deltaTime);
		}
		float pitch = 0;
		float turn = 0;
		if (playerAlive)
		{
			// Rates are degrees per second times six: full Horizontal input turns 18 × 6 = 108
			// degrees per second, and full Vertical pitches 10 × 6 = 60.
			pitch = Input.GetAxis("Vertical") * playerSpeedVertical * Time.deltaTime * 6;
			turn = Input.GetAxis("Horizontal") * playerSpeedHorizontal * Time.deltaTime * 6;
		}
		if (playerAlive)
		{
			// Yaw plus an equal opposite roll gives a banked turn; pitch is applied as a second
			// rotation in the new local frame.
			transform.Rotate(0, turn, -turn);
			transform.Rotate(pitch, 0, 0);
		}
		if (playerAlive)
		{
			// Each press of space spawns one laser at every socket and plays laserSound four
			// times.
			if (Input.GetKeyDown("space"))
			{
				nextFire = Time.time + fireRate;
				Instantiate(xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
				AudioSource.PlayClipAtPoint(laserSound, transform.position);
			}
			if (Input.GetKeyDown("space"))
			{
				nextFire2 = Time.time + fireRate2;
				Instantiate(xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
				AudioSource.PlayClipAtPoint(laserSound, transform.position);
			}
			if (Input.GetKeyDown("space"))
			{
				nextFire3 = Time.time + fireRate3;
				Instantiate(xwinglasers, xwingLaserSocket3.position, xwingLaserSocket3.rotation);
				AudioSource.PlayClipAtPoint(laserSound, transform.position);
			}
			if (Input.GetKeyDown("space"))
			{
				nextFire4 = Time.time + fireRate4;
				Instantiate(xwinglasers, xwingLaserSocket4.position, xwingLaserSocket4.rotation);
				AudioSource.PlayClipAtPoint(laserSound, transform.position);
			}
		}
		float angleY;
		float angleX;
		float angleZ;
		Quaternion turnBack;
		// Slerp clamps its factor to 1, so at any frame time above 0.0002 s (at 60 fps, 0.016 ×
		// 5000 = 80) the new rotation replaces the old one within a single frame.
		if (!(transform.position.x <= 215f))
		{
			angleY = transform.eulerAngles.y;
			angleX = transform.eulerAngles.x;
			angleZ = transform.eulerAngles.z;
			// Negating yaw mirrors the heading across the z axis, so a heading of 80° (toward +x)
			// becomes -80° (toward -x) and the fighter turns back from the x limit.
			turnBack = Quaternion.Euler(- angleX, - angleY, - angleZ);
			transform.rotation = Quaternion.Slerp(transform.rotation, turnBack, Time.deltaTime * 5000);
		}
		if (!(transform.position.x >= -215f))
		{
			angleY = transform.eulerAngles.y;
			angleX = transform.eulerAngles.x;
			angleZ = transform.eulerAngles.z;
			turnBack = Quaternion.Euler(- angleX, - angleY, - angleZ);
			transform.rotation = Quaternion.Slerp(transform.rotation, turnBack, Time.deltaTime * 5000);
		}
		if (!(transform.position.z <= 215f))
		{
			angleY = transform.eulerAngles.y;
			angleX = transform.eulerAngles.x;
			angleZ = transform.eulerAngles.z;
			// At the z limits yaw is shifted by 180 instead, so a heading of 30° (toward +z)
			// becomes -150° (toward -z).
			turnBack = Quaternion.Euler(- angleX, angleY - 180, - angleZ);
			transform.rotation = Quaternion.Slerp(transform.rotation, turnBack, Time.deltaTime * 5000);
		}
		if (!(transform.position.z >= -215f))
		{
			angleY = transform.eulerAngles.y;
			angleX = transform.eulerAngles.x;
			angleZ = transform.eulerAngles.z;
			turnBack = Quaternion.Euler(angleX, angleY - 180, angleZ);
			transform.rotation = Quaternion.Slerp(transform.rotation, turnBack, Time.deltaTime * 5000);
		}
		// Above y 70 the same mirrored rotation as at the x limits is used, with pitch negated
		// too.
		if (!(transform.position.y <= 70f))
		{
			angleY = transform.eulerAngles.y;
			angleX = transform.eulerAngles.x;
			angleZ = transform.eulerAngles.z;
			turnBack = Quaternion.Euler(- angleX, - angleY, - angleZ);
			transform.rotation = Quaternion.Slerp(transform.rotation, turnBack, Time.deltaTime * 5000);
		}
		Transform shield;
		if (Input.GetKeyDown(ShieldKeyInput) && !shieldOn)
		{
			shield = (Transform) Instantiate(ShieldMesh, transform.position, transform.rotation);
			shield.transform.parent = gameObject.transform;
			shieldOn = true;
		}
		if (!playerAlive)
		{
			InvokeRepeating("respawnCount", 1f, 1f);
		}
	}
	public void respawnCount()
	{
		// Only the call that reaches exactly zero moves the fighter to (-50, 10, 30), toggles the
		// engine lights back and shows its renderers before marking it alive.
		if ((spawnTime -= 1) == 0)
		{
			CancelInvoke("respawnCount");
			transform.position = new Vector3(-50, 10, 30);
			// The lights are toggled rather than set, so they stay in step only while ResetXwing
			// and this respawn alternate.
			engineGlow1.enabled = !engineGlow1.enabled;
			engineGlow2.enabled = !engineGlow2.enabled;
			engineGlow3.enabled = !engineGlow3.enabled;
			engineGlow4.enabled = !engineGlow4.enabled;
			// RendKiller inverts rendOnOff before applying it, so false here turns the renderers
			// on.
			rendOnOff = false;
			RendKiller();
			playerAlive = true;
			spawnTime = 600;
		}
	}
	public void ResetXwing()
	{
		if (deathexp)
		{
			Instantiate(deathexp, transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(deathExpSound, transform.position);
		}
		engineGlow1.enabled = !engineGlow1.enabled;
		engineGlow2.enabled = !engineGlow2.enabled;
		engineGlow3.enabled = !engineGlow3.enabled;
		engineGlow4.enabled = !engineGlow4.enabled;
		// Set to true so that RendKiller flips it to false and hides every renderer.
		rendOnOff = true;
		RendKiller();
		playerAlive = false;
	}
	public void RespawnXwing()
	{
		print("Respawn");
	}
	public void OnTriggerEnter(Collider other)
	{
		// Hits are ignored while dead; laser tags report shield hits and show damagefx, while
		// surface, turbo laser and tower tags subtract a life.
		if (playerAlive)
		{
			if (other.gameObject.tag == "GreenLaser")
			{
				SceneManager laserManager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
				laserManager.LaserHitShield();
				if (damagefx)
				{
					Instantiate(damagefx, transform.position, transform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, transform.position);
				}
			}
			if (other.gameObject.tag == "TurboGreenLaser")
			{
				SceneManager turboLaserManager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
				turboLaserManager.TLaserHitShield();
				if (damagefx)
				{
					Instantiate(damagefx, transform.position, transform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, transform.position);
				}
			}
			if (other.gameObject.tag == "DStarSurface")
			{
				SceneManager surfaceManager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
				surfaceManager.SubtractLife();
			}
			if (other.gameObject.tag == "DSTurboLaser")
			{
				SceneManager turretManager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
				turretManager.SubtractLife();
			}
			if (other.gameObject.tag == "DeflectionTower")
			{
				SceneManager towerManager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
				towerManager.SubtractLife();
			}
		}
	}
	public void RendKiller()
	{
		// Flips first and then applies the result to every cached renderer, so callers pass the
		// opposite of the state they want.
		rendOnOff = !rendOnOff;
		Renderer rend;
		int index = 0;
		Component[] renderers = rendz;
		for (int count = renderers.Length; index < count; index++)
		{
			rend = (Renderer) renderers[index];
			rend.enabled = rendOnOff;
		}
	}
	public void shieldState()
	{
		shieldOn = false;
	}
	public void Main()
	{
	}
}
