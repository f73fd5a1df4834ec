/*
 * Turns the object -2 degrees per second around both Y and Z and destroys it after 14 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel5Ending : MonoBehaviour {
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(14);
		Destroy(gameObject);
	}
	
	public virtual void Update () {
		transform.Rotate(0, (-2 * Time.deltaTime), (-2 * Time.deltaTime));
	}
}
