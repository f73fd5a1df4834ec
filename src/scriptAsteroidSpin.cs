/*
 * Tumbles and drifts its object at per-axis rates set in the inspector. All rates are scaled by
 * frame time, and nothing moves while the time scale is zero.
 */
using UnityEngine;

[System.Serializable]
 public class scriptAsteroidSpin : MonoBehaviour {                                       
	                                                                                          
	private Transform YavinTransform;
	
	public float XRSpeed = 48.5f;
	public float YRSpeed = 38.5f;
	public float ZRSpeed = 28.5f;

	public float XPSpeed;
	public float YPSpeed;
	public float ZPSpeed;
                                                                         
	// Use this for initialization
	public virtual void Awake () {
		YavinTransform = this.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (Time.timeScale <= 0)
			return; // Stop here, do not run any other code!

		// Rotation is in local space, so the tumble follows the object's own axes, and the negated
		// Y rate turns the opposite way to a positive YRSpeed.
		YavinTransform.Rotate (XRSpeed * Time.deltaTime, -YRSpeed * Time.deltaTime, ZRSpeed * Time.deltaTime, Space.Self);
		// Drift is in world space and defaults to zero on every axis, and a positive YPSpeed moves
		// the object down because it is negated.
		YavinTransform.Translate (XPSpeed * Time.deltaTime, -YPSpeed * Time.deltaTime, ZPSpeed * Time.deltaTime, Space.World);
	}
}
