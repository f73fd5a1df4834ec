/*
 * Each frame Fire checks whether Fire1 went down; if so it spawns a bomb at the hook and sends it
 * forward at 30 units per second.
 */
using UnityEngine;

public class BombLauncher : MonoBehaviour {
	public Rigidbody projectile;
	public Transform bombHook;
	
	public void Update () { Fire(); }
	
	public void Fire () {
	   if (Input.GetButtonDown ("Fire1")) {
	   	Rigidbody rocketInstance;
	   	rocketInstance = Instantiate (projectile, bombHook.position, transform.rotation) as Rigidbody;
		rocketInstance.velocity = transform.TransformDirection (Vector3.forward * 30);
		}
	}
}
