/*
 * Draws a speed dial and an altimeter, each with a needle. Update samples the rigidbody's speed in
 * miles per hour and its world height. OnGUI maps each value linearly between its stop and top
 * angles, rotates only the needle about the dial centre, then restores the GUI matrix so later
 * drawing stays upright.
 */
using UnityEngine;

public class Instruments : MonoBehaviour {
	
	public Texture2D dialTex;
	public Texture2D needleTex;
	public Vector2 dialPos;
	
	public float topSpeed;	// the speed at the top of the dial
	public float stopAngle;	// the direction the needle points at speed = 0
	public float topSpeedAngle;	// the angle the needle points at the top of the the dial
	
	public float speed;
	
	public Texture2D altDialTex;
	public Texture2D altNeedleTex;
	public Vector2 altDialPos;
	
	public float topAltitude;	// the Altitude at the top of the dial
	public float altStopAngle;	// the direction the needle points at Altitude = 0
	public float topAltitudeAngle;	// the angle the needle points at the top of the the dial
	
	public float altitude;
	public RaycastHit hit;

	
	public void  Update () {
	
	// 2.237 converts metres per second to miles per hour.
	speed = ( rigidbody.velocity.magnitude * 2.237f);
	// Altitude is world y, not the height above the ground under the plane.
	altitude = rigidbody.transform.position.y;
	}
	
	
	public void OnGUI () {

	    // draw the speedo dial
		GUI.DrawTexture (new Rect(dialPos.x, dialPos.y, dialTex.width, dialTex.height), dialTex);
		
		// remember the dial center
		var dialPosCenter = new Vector2(dialPos.x + dialTex.width/2, dialPos.y + dialTex.height/2);

		var matrixBackup = GUI.matrix;

		// set the speed needle according to speed
		var frac = speed / topSpeed;
		// Example: stopAngle -90, topSpeedAngle 90 and topSpeed 200 put a speed of 100 at 0
		// degrees; Mathf.Lerp clamps, so faster speeds pin the needle at the top angle.
		var currentAngle = Mathf.Lerp (stopAngle, topSpeedAngle, frac);
		// The needle's left edge sits on the dial centre, so it swings from its base.
		GUIUtility.RotateAroundPivot(currentAngle, dialPosCenter);
		// draw the speed needle
		GUI.DrawTexture(
			new Rect(dialPosCenter.x, dialPosCenter.y - needleTex.height/2, needleTex.width, needleTex.height),
			needleTex);
			
		// restore matrix before returning
		GUI.matrix = matrixBackup;	


	    // draw the Altimeter dial
		GUI.DrawTexture (new Rect(altDialPos.x, altDialPos.y, altDialTex.width, altDialTex.height), altDialTex);
		
		// remember the dial center
		var dialAltPosCenter = new Vector2(altDialPos.x + altDialTex.width/2, altDialPos.y + altDialTex.height/2);

		matrixBackup = GUI.matrix;

		// set the altitude needle according to altitude
		var fracAlt = altitude / topAltitude;
		
		// Heights below zero hold the needle at the stop angle, and heights above topAltitude hold
		// it at the top angle.
		var currentAngle2 = Mathf.Lerp (altStopAngle, topAltitudeAngle, fracAlt);
		GUIUtility.RotateAroundPivot(currentAngle2, dialAltPosCenter);
		// draw the altitude needle
		GUI.DrawTexture(
			new Rect(dialAltPosCenter.x, dialAltPosCenter.y - altNeedleTex.height/2, altNeedleTex.width, altNeedleTex.height),
			altNeedleTex);
			
		// restore matrix before returning
		GUI.matrix = matrixBackup;		
	}
}
