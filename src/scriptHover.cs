/*
 * Idle hover of the hangar camera: a slow drift of up to sway units sideways and bob units up and
 * down, at speed radians per second. Only the change since the last frame is added, so the
 * camera keeps whatever the view tweens give it. HangarCamera switches it back on after a move.
 */
using UnityEngine;

[System.Serializable]
public class scriptHover : MonoBehaviour {
	public float sway = 0.05f;
	public float bob = 0.1f;
	public float speed = 1.0f;

	private float t;
	private Vector3 lastOffset;

	public virtual void Update () {
		if (Time.timeScale <= 0)
			return;
		t += Time.deltaTime * speed;
		// y bobs at twice the rate of the x sway, tracing a slow figure eight.
		Vector3 offset = new Vector3(sway * Mathf.Sin(t), bob * Mathf.Sin(2 * t), 0);
		transform.localPosition += offset - lastOffset;
		lastOffset = offset;
	}
}
