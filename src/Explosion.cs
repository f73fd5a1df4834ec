/*
 * On spawn, finds every collider within the radius, pushes those with rigidbodies outward with an
 * upward bias and sends each an ApplyDamage message.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	public float radius = 5.0F;
	public float power = 10.0F;
	public int damage = 40;
	public void Start () {
		Vector3 explosionPos = transform.position;
		Collider[] nearbyObjects = Physics.OverlapSphere (explosionPos, radius);
		for (int i = 0, len = nearbyObjects.Length; i < len; i++) {
			
			Collider nearbyObject = nearbyObjects[i];
			
			if (!nearbyObject) continue;
			
			if (nearbyObject.rigidbody){
				nearbyObject.rigidbody.AddExplosionForce (power, explosionPos, radius, 3.0F);
			}
			// Objects without an ApplyDamage receiver are passed over silently, so scenery can sit
			// inside the blast.
			nearbyObject.collider.SendMessage("ApplyDamage", (float)damage, SendMessageOptions.DontRequireReceiver);
		}
	}
}
