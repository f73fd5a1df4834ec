/*
 * Flies a fighter forward at constant speed, turning and pitching from a touch pad and firing four
 * sockets on staggered cooldowns while the fire pad is held. Shields, death and respawn work as
 * for the flat fighter: ResetXwing moves it to z -10000 and clears playerAlive, and respawnCount
 * returns it to the origin after spawnTime counts down to zero.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingLevel2_backup : MonoBehaviour
{
	public Joystick3D moveTouchPad;
	public Joystick3D fireTouchPad;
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
	public float spawnTime;
	private bool shieldOn;
	private float nextFire;
	private float nextFire2;
	private float nextFire3;
	private float nextFire4;
	public scriptXwingLevel2_backup()
	{
		float startLives = 3f;
		// Cooldowns step from 0.3 to 0.6 s, so socket one fires exactly twice as often as socket
		// four.
		fireRate = 0.3f;
		fireRate2 = 0.4f;
		fireRate3 = 0.5f;
		fireRate4 = 0.6f;
		playerAlive = true;
		lives = (int) startLives;
		playerSpeedVertical = 10f;
		playerSpeedHorizontal = 10f;
		horMin = -90;
		horMax = 90;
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
	}
	public void Update()
	{
		float headingY = transform.eulerAngles.y;
		Quaternion levelRotation = Quaternion.Euler(0, headingY, 0);
		// Pulls roll and pitch back toward level at the current heading by about deltaTime of the
		// remaining angle each frame.
		transform.rotation = Quaternion.Slerp(transform.rotation, levelRotation, Time.deltaTime * 1);
		float turn = 0;
		// Pad x above 0.1 turns right and below -0.1 turns left at 6 × 10 = 60 degrees per second;
		// the two tests can never both pass.
		if (!(moveTouchPad.position.x <= 0.1f))
		{
			turn = 6 * playerSpeedHorizontal * Time.deltaTime;
		}
		if (!(moveTouchPad.position.x >= -0.1f))
		{
			turn = - 6 * playerSpeedHorizontal * Time.deltaTime;
		}
		float pitch = 0;
		if (!(moveTouchPad.position.y <= 0.1f))
		{
			// Pitch rate also comes from playerSpeedHorizontal, giving 60 degrees per second at
			// the default.
			pitch = 6 * playerSpeedHorizontal * Time.deltaTime;
		}
		if (!(moveTouchPad.position.y >= -0.1f))
		{
			pitch = - 6 * playerSpeedHorizontal * Time.deltaTime;
		}
		// Forward motion and rotation run whether or not playerAlive is set.
		transform.Translate(Vector3.forward * playerSpeedHorizontal * Time.deltaTime);
		transform.Rotate(0, turn, - turn);
		transform.Rotate(pitch, 0, 0);
		if (playerAlive)
		{
			// Each socket fires only once Time.time passes its own nextFire, which then moves one
			// fireRate ahead.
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
		// Only the call that brings spawnTime to exactly zero restores the fighter at the origin
		// and resets the count to 600.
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
		// A green laser only plays the explosion effect and sound; no life or shield state changes
		// here.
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
