/*
 * Moves a trench turret toward the player and recycles it. Once past a rear limit it waits a
 * random time, then jumps back to the far end of the trench. Ship collisions and laser hits count
 * as kills: they add score and a turret count and send the turret to the rear limit to await
 * reuse.
 */
using UnityEngine;

public class scriptDSTurretTrench : MonoBehaviour
{
	public Transform TurboLaserExpSocket;

	public Transform damageFX;
	public Transform destroyedTurret;

	public AudioClip DamageAudio;

	public int Life = 2;
	private int startLife;

	public bool playerAlive = true;
	public Transform TTransform;
	/// <summary>
	/// This is a threshold on a roll from 0 to 10, so 0.03 gives about a 0.3% chance per frame.
	/// </summary>
	public float reset = 0.03f;

	void Awake()
	{
		// Cache a reference to the turret's transform 
		TTransform = transform;
		startLife = Life;
	}

	void Update()
	{
		// At 20 units per second, the run from z 96 to z -36 covers 132 units, which takes about
		// 6.6 s.
		TTransform.Translate(Vector3.back * Time.deltaTime *20);
		// While the turret sits at or past -36 it stays there and rolls for a reset each frame,
		// about 333 frames or 5.6 s at 60 fps on average.
		if (!(TTransform.position.z > -36)) {ResetTrenchTurret();}
	}

	public void ResetTrenchTurret()
	{
		if (Random.Range(0f, 10f) <= reset)
		{
			Vector3 pos = TTransform.position;
			pos.z = 96;
			TTransform.position = pos;
			Life = startLife;
		}
	}

	void OnTriggerEnter (Collider other)
	{
		// A ship collision scores only while the static player-alive flag is set and a destroyed
		// prefab is assigned.
		if (other.gameObject.tag == "Xwing" && scriptXwingTrench.playerAlive && destroyedTurret)
		{ 
			Instantiate (destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
			SceneManager.turrets++;
			SceneManager.score += 100;
			Vector3 pos = transform.position;
			// Setting z to -36 puts the turret at the rear limit, so the next Update starts its
			// reset rolls.
			pos.z = -36;
			transform.position = pos;
		}

		if (other.gameObject.tag == "RedLasers" && damageFX)
		{ 
			Instantiate (damageFX, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
			AudioSource.PlayClipAtPoint(DamageAudio, TTransform.position );
			Life = Life-1;

			if (Life <= 0)
			{
				if (destroyedTurret)
				Instantiate (destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
				SceneManager.score += 100;
				SceneManager.turrets++;
				Vector3 pos = TTransform.position;
				pos.z = -36;
				TTransform.position = pos;
			}
		}
	}

    public void Main() {}
}
