/*
 * Moves the player's fighter on a flat plane from a touch pad, keeps it inside a clamped box, and
 * fires four sockets on separate cooldowns while a finger rests on the fire pad. The shield key
 * spawns one shield child at a time, and shieldState must run before another can appear.
 * ResetXwing hides the fighter and clears playerAlive. Update then schedules respawnCount, which
 * returns the fighter to the origin once spawnTime has counted down to zero.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwing : MonoBehaviour
{
	public Joystick3D moveTouchPad;
	public Joystick3D fireTouchPad;
	/// <summary>
	/// Cooldowns in seconds, one per socket: with the fire pad held, socket one fires every 0.3 s
	/// and socket four every 1.2 s, so in 1.2 s socket one fires four times and socket four once.
	/// </summary>
	public float fireRate;
	public float fireRate2;
	public float fireRate3;
	public float fireRate4;
	public bool playerAlive;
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
	public Transform explosion;
	public Transform deathexp;
	public AudioClip explosionSound;
	public AudioClip deathExpSound;
	/// <summary>
	/// Number of respawnCount calls before the fighter comes back; each call subtracts one.
	/// </summary>
	public float spawnTime;
	/// <summary>
	/// Set when a shield is spawned and cleared only by shieldState, so the shield key does nothing
	/// until that call.
	/// </summary>
	private bool shieldOn;
	private float nextFire;
	private float nextFire2;
	private float nextFire3;
	private float nextFire4;
	public scriptXwing()
	{
		float startLives = 3f;
		fireRate = 0.3f;
		fireRate2 = 0.6f;
		fireRate3 = 0.9f;
		fireRate4 = 1.2f;
		playerAlive = true;
		lives = (int) startLives;
		playerSpeedVertical = 10f;
		playerSpeedHorizontal = 10f;
		horMin = -5;
		horMax = 5;
		verMax = 4f;
		numberOfShields = 4;
		spawnTime = 600;
		nextFire = 0.3f;
		nextFire2 = 0.3f;
		nextFire3 = 0.3f;
		nextFire4 = 0.3f;
	}
	public void Start()
	{
		Transform engines = xwingEngines;
		engines.transform.parent = gameObject.transform;
	}
	public void Update()
	{
		// Each direction needs more than 0.1 on the pad axis, so readings from -0.1 to 0.1 leave
		// the fighter still.
		if (!(moveTouchPad.position.x <= 0.1f))
		{
			transform.Translate(playerSpeedHorizontal * Time.deltaTime, 0, 0);
		}
		if (!(moveTouchPad.position.x >= -0.1f))
		{
			transform.Translate(- playerSpeedHorizontal * Time.deltaTime, 0, 0);
		}
		if (!(moveTouchPad.position.y <= 0.1f))
		{
			transform.Translate(0, playerSpeedVertical * Time.deltaTime, 0);
		}
		if (!(moveTouchPad.position.y >= -0.1f))
		{
			transform.Translate(0, - playerSpeedVertical * Time.deltaTime, 0);
		}
		Transform shield;
		// Clamps x to horMin..horMax (-5..5) and y to verMin..verMax; verMin is not set in the
		// constructor, so it is 0 unless given in the inspector, which keeps y in 0..4.
		float clampedX = Mathf.Clamp(transform.position.x, horMin, horMax);
		Vector3 positionX = transform.position;
		positionX.x = clampedX;
		Vector3 newPositionX;
		transform.position = newPositionX = positionX;
		float clampedY = Mathf.Clamp(transform.position.y, verMin, verMax);
		Vector3 positionY = transform.position;
		positionY.y = clampedY;
		Vector3 newPositionY;
		transform.position = newPositionY = positionY;
		if (playerAlive)
		{
			if (fireTouchPad.IsFingerDown() && !(Time.time <= nextFire))
			{
				nextFire = Time.time + fireRate;
				Instantiate(xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
				audio.Play();
			}
			if (fireTouchPad.IsFingerDown() && !(Time.time <= nextFire2))
			{
				nextFire2 = Time.time + fireRate2;
				Instantiate(xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
				audio.Play();
			}
			if (fireTouchPad.IsFingerDown() && !(Time.time <= nextFire3))
			{
				nextFire3 = Time.time + fireRate3;
				Instantiate(xwinglasers, xwingLaserSocket3.position, xwingLaserSocket3.rotation);
				audio.Play();
			}
			if (fireTouchPad.IsFingerDown() && !(Time.time <= nextFire4))
			{
				nextFire4 = Time.time + fireRate4;
				Instantiate(xwinglasers, xwingLaserSocket4.position, xwingLaserSocket4.rotation);
				audio.Play();
			}
		}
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
	/// <summary>
	/// Only the call that brings spawnTime to exactly zero moves the fighter to the origin, marks
	/// it alive, stops the repeating call and restores the count of 600.
	/// </summary>
	public void respawnCount()
	{
		if ((spawnTime -= 1) == 0)
		{
			CancelInvoke("respawnCount");
			transform.position = new Vector3(0, 0, 0);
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
		transform.position = new Vector3(0, 0, -10000);
		playerAlive = false;
	}
	public void RespawnXwing()
	{
		print("Respawn");
	}
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "GreenLaser")
		{
			if (explosion)
			{
				Instantiate(explosion, transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			}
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
