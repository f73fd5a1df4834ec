/*
 * Moves the hangar camera between preset views with a tween, or with a frame-by-frame
 * interpolation that re-enables hovering when it ends.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class HangarCamera: MonoBehaviour {	
	
	public virtual void Start() {
		this.HoverScript = ((scriptHover)(this.GetComponent(typeof(scriptHover))));
		this.audio.ignoreListenerVolume = true;
	}
	
	public virtual void ViewShuttle() {
		TweenPosition.Begin(this.gameObject, 0.25f, new UnityEngine.Vector3(-483.7067f, -46.76079f, 338.2145f));
	}
	
	public virtual void ViewFighters() {
		TweenPosition.Begin(this.gameObject, 0.25f, new UnityEngine.Vector3(-467.95f, -48.25f, 340.75f));
	}
	
	public virtual IEnumerator MoveToPosition(UnityEngine.Vector3 newPosition, float time) {
		float elapsedTime = 0;
		UnityEngine.Vector3 startingPos = this.transform.localPosition;
		while (elapsedTime < time) {
			// With time 2 and 0.5 s elapsed, the lerp factor is 0.25, a quarter of the way from
			// the start position.
			this.transform.localPosition = UnityEngine.Vector3.Lerp(startingPos, newPosition, (elapsedTime / time));
			elapsedTime += UnityEngine.Time.deltaTime;
			yield return null;
		}
		// Hovering is re-enabled only after the loop ends, so it stays off while the camera moves.
		this.Moving = false;
		this.HoverScript.enabled = true;
	}
	
	public virtual void Main() {
	}
	
	public bool Moving;
	
	public scriptHover HoverScript;
}
