/*
 * Moves an enemy bolt forward along its own axis and removes it after a set lifetime. On trigger
 * contact with the player, surface, turbolaser or Xwing tags it spawns a hit effect, plays a sound
 * and destroys itself. A player hit counts only while the ship script for the current level
 * reports the player alive, so otherwise the bolt flies on through. Setting the time scale to zero
 * freezes both movement and collision handling.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainGreenLaser : MonoBehaviour {
	public Transform damageFX;
	public Transform damageFXPos;
	public AudioClip damageFXSound;
	
	/// <summary>
	/// Seconds until the bolt is removed if it hits nothing.
	/// </summary>
	public float greenlaserAliveTime = 4.0f;
	/// <summary>
	/// Overwritten from the level's ship script on every player contact.
	/// </summary>
	public bool playerAlive = true;

	private Transform ILaserTransform;
	public float LaserSpeed = 90;

	// Use this for initialization
	public virtual void Awake () {
		ILaserTransform = this.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		// Translate works in local space, so at 90 units per second and 60 frames per second the
		// bolt advances about 1.5 units per frame along its forward axis.
		ILaserTransform.Translate (0, 0, LaserSpeed * Time.deltaTime);
		Destroy (gameObject, greenlaserAliveTime);
	}
	
	public virtual void OnTriggerEnter (Collider other){
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		if(other.gameObject.tag == "Player")
		{
			// Level4 and Level5 read scriptXwingTrench.playerAlive, and every other scene reads
			// scriptXwingOpen.playerAlive.
			if (Application.loadedLevelName == "Level4")
				playerAlive = scriptXwingTrench.playerAlive;
			else if  (Application.loadedLevelName == "Level5")
				playerAlive = scriptXwingTrench.playerAlive;
			else
				playerAlive = scriptXwingOpen.playerAlive;
				
			if (playerAlive)
			{
				// damageFXPos must be assigned whenever damageFX is, because its position and
				// rotation place the effect.
				if(damageFX)
			 {
					//instantiate object at position and rotation of emit point
					Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
					AudioSource.PlayClipAtPoint(damageFXSound, ILaserTransform.position);
					
			 }
			  Destroy(gameObject);
			}

		}
		
		if(other.gameObject.tag == "DStarSurface")
		{
			if(damageFX)
				 {
						//instantiate object at position and rotation of emit point
						Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
						AudioSource.PlayClipAtPoint(damageFXSound, ILaserTransform.position);
						
				 }
				  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "DSTurboLaser")
		{
			if(damageFX)
				 {
						//instantiate object at position and rotation of emit point
						Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
						AudioSource.PlayClipAtPoint(damageFXSound, ILaserTransform.position);
						
				 }
				  Destroy(gameObject);
		}
		
		if(other.gameObject.tag == "Xwing")
		{
			if(damageFX)
				 {
						//instantiate object at position and rotation of emit point
						Instantiate(damageFX, damageFXPos.position, damageFXPos.rotation);
						AudioSource.PlayClipAtPoint(damageFXSound, ILaserTransform.position);
						
				 }
				  Destroy(gameObject);
		}
	}
}
