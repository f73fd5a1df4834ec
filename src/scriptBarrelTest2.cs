/*
 * Runs the same E/R barrel roll as a coroutine. Update claims the shared scriptXwingOpen roll
 * flags and starts Roll. Roll slerps toward a fixed target for about a tenth of a second, then
 * clears both flags so another roll can start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptBarrelTest2 : MonoBehaviour {
	private float startRotZ;
	private float endRotZ;
    private bool Rolling = false;
	public float currentRotZ;
    public float currentRotationAngleX;
    public float currentRotationAngleY;

    public float degrees;
    public float t = 0.5f;
	
	public virtual void Update () {
		// Both flags must be clear, so a held key starts only one coroutine until Roll finishes.
		if (Input.GetKey("e") && !scriptXwingOpen.RollR && !scriptXwingOpen.RollL)
        {
            scriptXwingOpen.RollL = true;
            scriptXwingOpen.RollR = false;
			StartCoroutine( Roll());
        }
        else if (Input.GetKey("r") && !scriptXwingOpen.RollR && !scriptXwingOpen.RollL)
        {
            scriptXwingOpen.RollR = true;
            scriptXwingOpen.RollL = false;
			StartCoroutine( Roll());
        }
	}
	
	public virtual IEnumerator Roll (){
		bool fs = true;
		Rolling = true;
		currentRotZ = 0;
		startRotZ = 0;
		endRotZ = 360;
		currentRotationAngleX = transform.rotation.eulerAngles.x;
		currentRotationAngleY = transform.rotation.eulerAngles.y;
		transform.rotation = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, 0);
		// The target is worked out once: 0 + 1 clamped to 0–360 gives 1, so Roll aims at a Z of 1
		// degree, or -1 for R.
		currentRotZ += 1;
		currentRotZ = Mathf.Clamp(currentRotZ, startRotZ, endRotZ);
		Quaternion RotTarget = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, currentRotZ);
        if(scriptXwingOpen.RollR == fs){
			RotTarget = Quaternion.Euler(currentRotationAngleX, currentRotationAngleY, -currentRotZ);
		}
        t = 0;
        while (t <= 1.0f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, RotTarget, t);
            yield return null;
            // t grows by 10 per second, so the loop lasts about 0.1 s, roughly six or seven frames
            // at 60 fps.
            t += 10 * Time.deltaTime;
        }
		Rolling = false;
		// Clearing both flags releases the lock that Update checks.
		scriptXwingOpen.RollL = false;
		scriptXwingOpen.RollR = false;
	}
}
