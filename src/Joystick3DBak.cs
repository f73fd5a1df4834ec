/*
 * Claims a touch only when it begins on the joystick collider, then drags the knob after that
 * finger and clamps it to half of bg's scale on each axis. Every frame it writes the knob offset
 * into position, scaled to roughly -1..1 and zeroed inside the deadzone. Lifting the finger, or
 * having no touches at all, calls ResetJoystick, which releases the finger and recentres the knob.
 */
using UnityEngine;
using System;

[Serializable]
public class Joystick3D : MonoBehaviour {
	public GameObject joystick;
	public GameObject bg;
	public Vector2 deadzone;
	public Camera cam;
	private Collider joyCol;
	private int lastfingerid = -1;

	public Vector2 position;
	private float xClampMin;
	private float xClampMax;
	private float yClampMin;
	private float yClampMax;

	public virtual void Awake() {
		joyCol  = joystick.GetComponent<Collider>();
		// The bounds are plus or minus half of bg's scale, so a scale of 2 lets the knob move
		// between -1 and 1 locally.
		xClampMin = -bg.transform.localScale.x/2;
		xClampMax = bg.transform.localScale.x/2;
		yClampMin = -bg.transform.localScale.y/2;
		yClampMax = bg.transform.localScale.y/2;
	}

	public virtual void Disable () {
		gameObject.active = false;
	}

	public virtual void ResetJoystick () {
		// Reset the slider control to its default state
		lastfingerid = -1;
		joystick.transform.localPosition = Vector3.zero;
	}

	public virtual bool IsFingerDown () {
		return (lastfingerid != -1);
	}

	public virtual void Update () {
		// With no touches at all, the tracked finger is released.
		if (Input.touchCount == 0) ResetJoystick();
		for (int i = 0; i < Input.touchCount; ++i) {
			Touch touch = Input.GetTouch(i);
			bool mt = false;

			//if any touchs pos is inside this 'joystick' gameobject
			if (touch.phase == TouchPhase.Began) {
				Ray ray = cam.ScreenPointToRay(touch.position);
				RaycastHit hit = new RaycastHit();
				// The ray reaches 200 units, and only the first collider it hits counts, so
				// anything in front of the knob blocks the claim.
				if (Physics.Raycast (ray, out hit, 200)) {
					if (hit.collider == joyCol)
						mt = true;
				}
			}

			if (mt) {
				// A new touch that begins on the knob takes over tracking, even while another
				// finger holds it.
				if (lastfingerid == -1 || lastfingerid != touch.fingerId)
					lastfingerid = touch.fingerId;
			}

			if (lastfingerid == touch.fingerId) {

				//only move if the finger held is the same one as we're tracking
				Vector3 joy = cam.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,1));
				joystick.transform.position= joy;
				float clampValX = Mathf.Clamp(joystick.transform.localPosition.x, xClampMin, xClampMax);
				float clampValY = Mathf.Clamp(joystick.transform.localPosition.y, yClampMin, yClampMax);

				joystick.transform.localPosition = new Vector3(clampValX, clampValY, joystick.transform.localPosition.z);

				//check for button lift, reset
				if (touch.phase   == TouchPhase.Ended   ||
					touch.phase == TouchPhase.Canceled)
				ResetJoystick();
			}
		}

		//output
		position.x = (joystick.transform.localPosition.x / bg.transform.localScale.x) *2;
		position.y = (joystick.transform.localPosition.y / bg.transform.localScale.y) *2;

		float absx = Mathf.Abs(position.x);
		float absy = Mathf.Abs(position.y);
		// The deadzone is checked against absolute values, so an x of -0.05 with deadzone.x 0.1
		// becomes 0.
		if (absx < deadzone.x)
			position.x = 0;
		if (absy < deadzone.y)
			position.y = 0;
	}
}
