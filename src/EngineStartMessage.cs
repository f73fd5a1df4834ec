/*
 * Hides the text label on load and shows it for three seconds while another collider stays inside
 * this trigger.
 */
using UnityEngine;
using System.Collections;

public class EngineStartMessage : MonoBehaviour {
	public GUIText message;
	public void Awake () {
		message.enabled = false;
	}
	
	public IEnumerator OnTriggerStay (Collider other) {
		
		message.enabled = true;
		yield return new WaitForSeconds (3);
		message.enabled = false; 
	}
}
