/*
 * Scrolls a trench segment toward the ship (negative z) at speed, 20 units per second like the
 * trench turrets and the exhaust port. Two segments, this one and the scriptTrenchBack one that
 * starts length units ahead of it, leapfrog: once a segment is length units behind z 0 it jumps
 * twice length ahead, so the walls never end. stop, set when the ship reaches the exhaust port,
 * halts the scroll; nothing moves while the time scale is zero.
 */
using UnityEngine;

[System.Serializable]
public class scriptTrench : MonoBehaviour {
	public bool stop;
	public float speed = 20.0f;
	public float length = 100.0f;

	public virtual void Update () {
		if (stop || Time.timeScale <= 0)
			return;
		transform.Translate(Vector3.back * speed * Time.deltaTime, Space.World);
		if (transform.position.z <= -length) {
			Vector3 pos = transform.position;
			pos.z += 2 * length;
			transform.position = pos;
		}
	}
}
