/*
 * Turns this object slowly about its own axes, degreesPerSecond on each, while enabled. A
 * cutscene switches it on to set a hit ship tumbling.
 */
using UnityEngine;

[System.Serializable]
public class SlowRotate : MonoBehaviour {
	public Vector3 degreesPerSecond = new Vector3(0, 0, 15);

	public virtual void Update () {
		transform.Rotate(degreesPerSecond * Time.deltaTime);
	}
}
