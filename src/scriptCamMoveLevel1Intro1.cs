/*
 * Moves the camera down 0.25 units per second, holding it at y = -1.1. Level1 loads after 14
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel1Intro1 : MonoBehaviour {
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(14);
		Application.LoadLevel("Level1");
	}
	
	public virtual void Update () {
		transform.Translate(0, (-0.25f * Time.deltaTime),0);
		// The clamp runs after the move, so any frame that overshoots is pulled back to -1.1.
		if(transform.position.y <= -1.1f){
			Vector3 pos = transform.position;
			pos.y = -1.1f;
			transform.position = pos;
		}
	}
}
