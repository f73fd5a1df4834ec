/*
 * On Start, spawns one explosion and plays its sound at the first explosion socket of a destroyed
 * tower.
 */
using UnityEngine;

public class scriptDestroyedTower : MonoBehaviour
{
	public Transform explosion;
	public Transform explosionSocket1;
	public Transform explosionSocket2;
	public Transform explosionSocket3;
	public Transform explosionSocket4;
	public Transform explosionSocket5;

	public AudioClip ExplosionAudio;

	void Start()
	{
		Instantiate (explosion, explosionSocket1.position, explosionSocket1.rotation);
		AudioSource.PlayClipAtPoint(ExplosionAudio, explosionSocket1.position );
	}

    public void Main() {}
}
