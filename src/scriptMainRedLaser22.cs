/*
 * Flies like the player bolt, at 120 units per second, and is removed after 3 seconds. It reacts
 * to the same seven target tags but only destroys itself, with no effect or sound. A zero time
 * scale stops both movement and collision handling.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainRedLaser22 : MonoBehaviour {

	private Transform RLaserTransform;
	
	// Use this for initialization
	public virtual void Awake () {
		RLaserTransform = this.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		RLaserTransform.Translate (0, 0, 120 * Time.deltaTime);
		Destroy (gameObject, 3);
	}
	
	public virtual void OnTriggerEnter (Collider other){
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		  // Each check stands alone, and any listed tag ends the bolt.
		  if(other.gameObject.tag == "Enemy")
			  Destroy(gameObject);
			
		 if(other.gameObject.tag == "TieFighter")
		   Destroy(gameObject);
		   
		  if(other.gameObject.tag == "DSTurboLaser")
			  Destroy(gameObject);
			
		 if(other.gameObject.tag == "DeflectionTower")
		   Destroy(gameObject);
		   
		   if(other.gameObject.tag == "DStarSurface")
			  Destroy(gameObject);
			
		 if(other.gameObject.tag == "TrenchBar")
		   Destroy(gameObject);
		   
		   if(other.gameObject.tag == "Mine")
			  Destroy(gameObject);
	}
}
