/*
 * Rolls the camera -3 degrees per second about Z and plays two clips, at 1 and 6 seconds. Level3
 * loads at 15 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel3IntroB : MonoBehaviour {
	public AudioClip gotOne;
	public AudioClip Hit;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(gotOne, transform.position);
		yield return new WaitForSeconds(5);
		AudioSource.PlayClipAtPoint(Hit, transform.position);
		yield return new WaitForSeconds(9);
		Application.LoadLevel("Level3");
	}
	
	public virtual void Update () {
		transform.Rotate(0, 0, (-3 * Time.deltaTime));
	}
}
