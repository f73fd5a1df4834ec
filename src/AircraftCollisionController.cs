/*
 * Passes the aircraft's physics contacts to the shared game-logic object reached through
 * ControllerXCode's static fields. Every contact is ignored once ControllerXCode.isGameFinished is
 * true. Touching a Corridor-tagged collider makes wall sparks. Entering a trigger grants a coin,
 * weapon, time or shield, crashes at a gate, or moves on to the next sector, chosen by tag.
 */
using UnityEngine;

[System.Serializable]		// To make this script be shown on instpector of unity
public class AircraftCollisionController : MonoBehaviour 
{	
	// OnCollisionEnter is called when this collider/rigidbody has begun touching another rigidbody/collider.
	public virtual void OnCollisionEnter (Collision collisionInfo)
	{
		// Sparks fire on the first contact here, and OnCollisionStay repeats them on every frame
		// the aircraft keeps scraping the wall.
		if(!ControllerXCode.isGameFinished && collisionInfo.collider.transform.CompareTag("Corridor")) 
			ControllerXCode.sciptGameLogic.SparkOnWall(collisionInfo);
   	}
	
	// OnCollisionStay is called once per frame for every collider/rigidbody that is touching rigidbody/collider.
	public virtual void OnCollisionStay (Collision collisionInfo)
	{
		// Runs once per physics step for each corridor collider still touching, so a long scrape
		// produces a continuous run of sparks.
		if(!ControllerXCode.isGameFinished && collisionInfo.collider.transform.CompareTag("Corridor")) 
			ControllerXCode.sciptGameLogic.SparkOnWall(collisionInfo);
   	}
	
	// OnTriggerEnter is called when the Collider other enters the trigger.
	public virtual void OnTriggerEnter (Collider other)
	{
		// In this case, tag of Coins/Bonus is checked using tag of parent gameObject (main gameObject)
		if(ControllerXCode.isGameFinished) return;
		
		// Parent tags are checked first, and the parent test keeps root-level triggers out of
		// these branches. Coin, weapon and time pass the parent object, and shield passes the
		// parent of its tagged child. Gate and sector entrance pass the trigger's own transform.
		// Any other tag is only logged.
		if(other.transform.parent && other.transform.parent.CompareTag("Coin"))
			ControllerXCode.sciptGameLogic.EarnCoin(other.transform.parent);
		else if(other.transform.parent && other.transform.parent.CompareTag("BonusWeapon"))
			ControllerXCode.sciptGameLogic.EarnWeapon(other.transform.parent);
		else if(other.transform.parent && other.transform.parent.CompareTag("BonusTime"))
			ControllerXCode.sciptGameLogic.EarnTime(other.transform.parent);
		
		// In this case, tag is checked using tag of child gameObject (gameObject from the parent)
		else if(other.transform.CompareTag("BonusShield"))
			ControllerXCode.sciptGameLogic.EarnShield(other.transform.parent);	// Because the parent is the Bonus gameObject
		else if(other.transform.CompareTag("Gate"))
			ControllerXCode.sciptGameLogic.Crash(other.transform);
		else if(other.transform.CompareTag("SectorEnterance"))
			ControllerXCode.sciptGameLogic.EnterNextSector(other.transform);
		else Debug.Log("Error - Trigger Entered with unknown tag");
   	}
}
