/*
 * Moves its object forward along its local axis at a steady 8 units per second, independent of
 * frame rate.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainShield22 : MonoBehaviour {

	// Update is called once per frame
	public virtual void Update () {
		transform.Translate (Vector3.forward * Time.deltaTime * 8);	
	}
}
