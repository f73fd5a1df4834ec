/*
 * Backs the camera along its local Z at 60.25 units per second while slowly rolling. Three clips
 * play at 2, 6 and 10 seconds, and Level2 loads at 14 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel2IntroB : MonoBehaviour {
	public AudioClip TieFlyby;
	public AudioClip PickUp;
	public AudioClip FightersComing;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(2);
		// PlayClipAtPoint leaves each sound at the camera's position at that moment, so it stays
		// behind as the camera moves.
		AudioSource.PlayClipAtPoint(PickUp, transform.position);
		yield return new WaitForSeconds(4);
		AudioSource.PlayClipAtPoint(FightersComing, transform.position);
		yield return new WaitForSeconds(4);
		AudioSource.PlayClipAtPoint(TieFlyby, transform.position);
		yield return new WaitForSeconds(4);
		Application.LoadLevel("Level2");
	}
	
	public virtual void Update () {
		transform.Translate(0, 0, (-60.25f * Time.deltaTime));
		transform.Rotate(0, 0, (2.25f * Time.deltaTime));
		if(transform.position.y <= -1.1f){
			Vector3 pos = transform.position;
			pos.y = -1.1f;
			transform.position = pos;
		}
	}
}
