/*
 * Turns a turret toward a target and fires lasers at random. It takes damage from laser triggers
 * and is destroyed at once if a ship collides with it. Start gathers the child renderers that
 * RendKiller later toggles. LateUpdate handles aiming, Update handles firing and OnTriggerEnter
 * handles hits.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
public class scriptDSTurboLaser : MonoBehaviour
{
	public Transform target;
	public float damping = 3;
	public bool smooth = true;

	public Transform TurboLasers;
	public Transform TurboLaserSocket;
	public Transform TurboLaserExpSocket;
	public AudioClip TurboLaserSound;

	public Transform explosion;
	public Transform damageFX;
	public Transform destroyedTurret;

	public AudioClip ExplosionAudio;
	public AudioClip DamageAudio;

	public GameObject managerObject;

	public int Life = 2;

	/// <summary>
	/// Filled in Start with every Renderer on this object and its children.
	/// </summary>
	public Component[] rendz;
	public bool rendOnOff = true;


	/// <summary>
	/// Runs after Update so the turret aims at the target's position for this frame.
	/// </summary>
	void LateUpdate ()
	{
		if(target)
		if (smooth)
		{
			// Look at and dampen the rotation
			Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			Quaternion current = transform.rotation;
			// Setting the x and then the z component to zero leaves mostly the turn about the
			// vertical axis, which keeps the turret level.
			current.x = 0;
			transform.rotation = current;
			current = transform.rotation;
			current.z = 0;
			transform.rotation = current;
		}
		else
		{
			// Just lookat
			transform.LookAt(target);
		}
	}

	void Start()
	{	
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		
		// Make the rigid body not change rotation
		if (rigidbody)
		rigidbody.freezeRotation = true;
	}

	void Update ()
	{
		// There is about a 2% chance per frame, so the rate depends on frame rate: about 1.2 shots
		// a second at 60 fps.
		if (Random.Range(0f, 100f) <= 2f)
		{
			Instantiate (TurboLasers, TurboLaserSocket.position, TurboLaserSocket.rotation);
			AudioSource.PlayClipAtPoint(TurboLaserSound, transform.position );
		}
	}

	void OnTriggerEnter (Collider other)
	{
		// A ship collision destroys the turret at once, whatever Life remains.
		if (other.gameObject.tag == "Xwing" && explosion)
		{ 
			Instantiate (destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
			Instantiate (explosion, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
			AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position );				
			Destroy (this.gameObject);
		}

		if (other.gameObject.tag == "RedLasers" && damageFX)
		{ 
			Instantiate (damageFX, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
			AudioSource.PlayClipAtPoint(DamageAudio, transform.position );
			// With Life starting at 2, the second laser hit destroys the turret.
			Life = Life-1;

			if (Life <= 0)
			{
				RendKiller();
				Instantiate (destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
				Instantiate (explosion, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
				AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position );				
				Destroy (this.gameObject);
			}
		}
	}

	/// <summary>
	/// Flips the stored flag and applies it to every gathered renderer, so calling it once hides a
	/// visible turret.
	/// </summary>
	public void RendKiller()
	{
		rendOnOff = !rendOnOff;
		foreach (Renderer rend in rendz) {
			rend.enabled = rendOnOff;
		}
	}

    public void Main() {}
}
