/*
 * Rolls 5 degrees per second. It switches on MainCam at 3.2 seconds and destroys itself 0.4
 * seconds later, so both views briefly run together.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptCamMoveLevel4Intro1 : MonoBehaviour {
	public GameObject MainCam;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(3.2f);
		MainCam.active = true;
		yield return new WaitForSeconds(0.4f);
		Destroy(gameObject);
	}
	
	public virtual void Update () {
		transform.Rotate(0, 0, (5 * Time.deltaTime));
	}
}
