/*
 * Pushes the bomb along its own down axis with a fixed force every physics step; on first contact
 * it spawns an explosion two units off the surface and removes itself.
 */
using UnityEngine;

public class BombTrajectory : MonoBehaviour {
	public GameObject explosion;
	
	public void FixedUpdate() {
		  rigidbody.AddForce(transform.TransformDirection(Vector3.down) * 1800);
	}
	
	
	public void OnCollisionEnter (Collision collision) {
		 ContactPoint contact = collision.contacts[0];
		 var impact = Instantiate (explosion, contact.point + contact.normal * 2, Quaternion.identity);
		 
		 if (collision.gameObject.tag == "enemy") {
		 Instantiate (explosion, contact.point + contact.normal * 2, Quaternion.identity);
		 }
		 Destroy (gameObject);
	} 
} 
