/*
 * Moves the player's bolt forward at 120 units per second and removes it after 3 seconds. It
 * destroys itself on trigger contact with any of seven target tags, first spawning a hit effect
 * and sound when damageFX is set. Enemy, DStarSurface and Mine hits place the effect at
 * damageFXPos. TieFighter, DSTurboLaser, DeflectionTower and TrenchBar hits place it at the bolt's
 * own position. A zero time scale freezes movement and collision handling.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainRedLaser : MonoBehaviour {

	public Transform damageFX;
	public Transform damageFXPos;
	
	/// <summary>
	/// Cached in Awake so Update and OnTriggerEnter reuse it.
	/// </summary>
	private Transform RLaserTransform;
	
	public AudioClip damageFXSound;
	
	// Use this for initialization
	public virtual void Awake () {
		RLaserTransform = this.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		// At 60 frames per second this is 2 units per frame along the bolt's local forward axis.
		RLaserTransform.Translate (0, 0, 120 * Time.deltaTime);
		Destroy (gameObject, 3);
	}
	
	public virtual void OnTriggerEnter (Collider other){
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		// The tag checks are separate ifs, but a collider has one tag, so at most one branch
		// matches per contact.
		if(other.gameObject.tag == "Enemy")
		{
			 // damageFXPos must be assigned whenever damageFX is, since this branch reads its
			 // position and rotation.
			 if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
					// PlayClipAtPoint plays on a temporary source, so the sound outlives the
					// destroyed bolt.
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "TieFighter")
		{
			// Here the effect appears where the bolt is at contact, so this tag does not need
			// damageFXPos.
			if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "DSTurboLaser")
		{
			if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "DeflectionTower")
		{
			if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "DStarSurface")
		{
			 if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "Mine")
		{
			 if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "TrenchBar")
		{
			if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, RLaserTransform.position, RLaserTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, RLaserTransform.position);
					
			 }
			  Destroy(gameObject);
		}
	}
}
