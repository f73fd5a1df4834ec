/*
 * Spins the object through a barrel roll about its Z axis while E or R is held. The static RollL
 * and RollR flags on scriptXwingOpen act as a lock, so only one roll starts at a time. Each frame,
 * the Z angle rises toward 360 and the rotation slerps toward it. For R the angle is negated.
 */
using UnityEngine;

[System.Serializable]
public class scriptBarrelTest : MonoBehaviour {
	private float startRotZ;
	private float endRotZ;
    public float smooth = 20.0f;
	public float currentRotZ;
    public float currentRotationAngleX;
    public float currentRotationAngleY;

    public float degrees;
	
	
	public virtual void Update () {
        bool fs = true;
        // Both flags must be clear, so a key held during a roll does not restart it.
        if (Input.GetKey("e") && !scriptXwingOpen.RollR && !scriptXwingOpen.RollL)
        {
            scriptXwingOpen.RollL = true;
            scriptXwingOpen.RollR = false;	
			// Each roll restarts its count at zero and levels Z while keeping pitch and yaw.
			currentRotZ = 0;
			startRotZ = 0;
			endRotZ = 360;
			currentRotationAngleX = transform.rotation.eulerAngles.x;
			currentRotationAngleY = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, 0);
        }
        else if (Input.GetKey("r") && !scriptXwingOpen.RollR && !scriptXwingOpen.RollL)
        {
            scriptXwingOpen.RollR = true;
            scriptXwingOpen.RollL = false;
			currentRotZ = 0;
			startRotZ = 0;
			endRotZ = 360;
			currentRotationAngleX = transform.rotation.eulerAngles.x;
			currentRotationAngleY = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, 0);
        }
		// This adds one degree per frame, not per second. Outside a roll the clamp holds it at
		// 360, which aims at the same orientation as zero Z.
		currentRotZ += 1;
		currentRotZ = Mathf.Clamp(currentRotZ, startRotZ, endRotZ);
		currentRotationAngleX = transform.eulerAngles.x;
		currentRotationAngleY = transform.eulerAngles.y;
		Quaternion target = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, currentRotZ);
        if(scriptXwingOpen.RollR == fs){
			target = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, -currentRotZ);
		}
		// The slerp factor is deltaTime times smooth, e.g. 0.016 × 20 = 0.32, so each frame covers
		// about a third of the remaining turn.
		transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * smooth);
		degrees = transform.rotation.eulerAngles.z;
		if(scriptXwingOpen.RollL && currentRotZ >= endRotZ){
			scriptXwingOpen.RollL = false;
		}
		if(scriptXwingOpen.RollR && currentRotZ >= endRotZ){
			scriptXwingOpen.RollR = false;
		}
	}
}
