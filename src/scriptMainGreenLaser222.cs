/*
 * Flies and expires like the green enemy bolt but at 80 units per second, and it checks the same
 * tags. On a hit it only destroys itself, with no effect or sound. It has no time-scale check.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainGreenLaser222 : MonoBehaviour {

	public float greenlaserAliveTime = 4.0f;
	
	public bool playerAlive = true;

	private Transform ILaserTransform;
	public float LaserSpeed = 80;

	// Use this for initialization
	public virtual void Awake () {
		ILaserTransform = this.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		ILaserTransform.Translate (0, 0, LaserSpeed * Time.deltaTime);
		Destroy (gameObject, greenlaserAliveTime);
	}
	
	public virtual void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player")
		{
			if (Application.loadedLevelName == "Level4")
				playerAlive = scriptXwingTrench.playerAlive;
			else if  (Application.loadedLevelName == "Level5")
				playerAlive = scriptXwingTrench.playerAlive;
			else
				playerAlive = scriptXwingOpen.playerAlive;
			
			// While the level's ship script reports the player dead, the bolt is kept and passes
			// on.
			if (playerAlive)
			  Destroy(gameObject);

		}
		
		if(other.gameObject.tag == "DStarSurface")
		  Destroy(gameObject);
		
		if(other.gameObject.tag == "DSTurboLaser")
		  Destroy(gameObject);
		
		if(other.gameObject.tag == "Xwing")
		  Destroy(gameObject);
	}
}
