/*
 * Destroys its object 7 seconds after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel3IntroA : MonoBehaviour {
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(7);
		Destroy(gameObject);
	}
}
