/*
 * Launches a rocket that inherits the aircraft's velocity plus initialRocketSpeed along its
 * forward axis and keeps being pushed forward on each physics step. Hits on gates and corridors
 * are reported to the game logic object through SendMessage.
 */
using System ;
using UnityEngine;

[Serializable]
public class ControllerRocket : MonoBehaviour
{
	public GameObject rocketLaunch;
	public GameObject rocketExpolosion;
	public float initialRocketSpeed ;
	
	public virtual  void  Start (){
		
		Debug.Log("Rocket is launced");
		rigidbody.velocity = ControllerXCode.currentAircraft.rigidbody.velocity + this.transform.forward*initialRocketSpeed;
		// Subtracting (0,0,-0.2) places the launch effect 0.2 units ahead along world z.
		Instantiate(rocketLaunch,this.transform.position-new Vector3(0.0F,0.0F,-0.2F),Quaternion.identity);
		
	}
	
	public virtual  void  FixedUpdate (){
		
		rigidbody.AddForce(this.transform.forward*0.3F); //launch force

	}
	public virtual  void  OnCollisionEnter ( Collision collisionInfo  ){
	
		CheckTagAndDecideToDestry(collisionInfo.transform);
	}
	public virtual  void  OnTriggerEnter ( Collider other  ){
	
		CheckTagAndDecideToDestry(other.transform);
	}
	public virtual  void  CheckTagAndDecideToDestry ( Transform collisionTransform  ){
		// A gate hit explodes both the gate and the rocket, a corridor hit explodes only the
		// rocket, and other tags are ignored.
		if(collisionTransform.CompareTag("Gate"))
		{
			
			ControllerXCode.sciptGameLogic.SendMessage("ExplodeGate",collisionTransform.gameObject);
			ControllerXCode.sciptGameLogic.SendMessage("ExplodeRocket",this.gameObject);
		}
		else if(collisionTransform.CompareTag("Corridor"))
		{
			ControllerXCode.sciptGameLogic.SendMessage("ExplodeRocket",this.gameObject);
		}
	}
}
