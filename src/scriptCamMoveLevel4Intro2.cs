/*
 * Plays XwingBy three times, one second apart starting at 1 second. Level4 loads at 1 + 1 + 1 +
 * 5.1 = 8.1 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel4Intro2 : MonoBehaviour {
	public AudioClip XwingBy;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(XwingBy, transform.position);
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(XwingBy, transform.position);
		yield return new WaitForSeconds(1);
		AudioSource.PlayClipAtPoint(XwingBy, transform.position);
		yield return new WaitForSeconds(5.1f);
		Application.LoadLevel("Level4");
	}
}
