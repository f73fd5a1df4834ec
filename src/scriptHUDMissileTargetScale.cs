/*
 * Plays a lock-on animation. TargetLock sets the marker to scale 100 and calls Shrink every 0.01
 * s. Each call takes 5 off every axis and lowers the rotation's z, until the scale reaches zero;
 * the marker then resets to scale 1 with z at 0 and the repeat stops.
 */
using UnityEngine;
[System.Serializable]
public class scriptHUDMissileTargetScale : MonoBehaviour {
    public bool Shrinking;
    private Transform HUDTTransform;
    public void Awake () {
        HUDTTransform=transform;
    }
    public void TargetLock() {
        HUDTTransform.localScale = new Vector3(100, 100, 100);
        Shrinking=true;
        InvokeRepeating("Shrink", 0, 0.01f);
    }
    public void Shrink() {
        HUDTTransform.localScale = HUDTTransform.localScale - new Vector3(5, 5, 5);
        var rotation = HUDTTransform.localRotation;
        // This z is the quaternion component itself, not an angle in degrees.
        var newZ = HUDTTransform.localRotation.z - 0.05f;
        rotation.z = newZ;
        HUDTTransform.localRotation = rotation;
        // Starting from 100 and losing 5 per call, x reaches 0 after 20 calls.
        if (HUDTTransform.localScale.x <= 0) {
            HUDTTransform.localScale = new Vector3(1, 1, 1);
            var resetRotation = HUDTTransform.localRotation;
            var resetZ = 0;
            resetRotation.z = resetZ;
            HUDTTransform.localRotation = resetRotation;
            Shrinking=false;
            CancelInvoke("Shrink");
        }
    }

    public void Main(){}
}
