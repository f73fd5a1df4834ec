/*
 * Plays the flyby clip once, then sweeps sideways at 65.4 units per second while pitching 2.25
 * degrees per second. It keeps y at or above -1.1 and destroys itself after 7 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel2IntroA : MonoBehaviour {
	public AudioClip XwingFlyby;
	
	public virtual IEnumerator Start () {
		AudioSource.PlayClipAtPoint(XwingFlyby, transform.position);
		yield return new WaitForSeconds(7);
		Destroy(gameObject);
	}
	
	public virtual void Update () {
		transform.Translate((65.4f * Time.deltaTime), 0, 0);
		transform.Rotate((2.25f * Time.deltaTime), 0, 0);
		if(transform.position.y <= -1.1f){
			Vector3 pos = transform.position;
			pos.y = -1.1f;
			transform.position = pos;
		}
	}
}
