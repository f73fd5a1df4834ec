/*
 * Pulses a target marker while a target is being acquired. TargetAcquiring starts GrowShrink every
 * 0.1 s, and TargetAcquiringStop cancels it, clears both flags and restores scale 1.
 */
using UnityEngine;
[System.Serializable]
public class scriptHUDTargetScale : MonoBehaviour {
    public bool Shrinking;
    public bool Growing;
    public int LocalScale = 1;
    private Transform HUDTTransform;
    public void Awake () {
        HUDTTransform=transform;
    }
    public void TargetAcquiring() {
        Growing=true;
        InvokeRepeating("GrowShrink", 0.1f, 0.1f);
    }
    /// <summary>
    /// Starting at 1, x climbs by 0.1 per call. The call that lifts it to 1.5 also flips the flags
    /// and takes the 0.1 back off, so that call ends unchanged. Shrinking then continues until x is
    /// at or below 1, and growing starts again.
    /// </summary>
    public void GrowShrink() {
        if (Growing) HUDTTransform.localScale = HUDTTransform.localScale + new Vector3(0.1f, 0.1f, 0.1f);
        if ((Growing) && HUDTTransform.localScale.x >= 1.5f) {
            Growing=false;
            Shrinking=true;
        }
        if (!Growing) HUDTTransform.localScale = HUDTTransform.localScale - new Vector3(0.1f, 0.1f, 0.1f);
        if (Shrinking && HUDTTransform.localScale.x <= 1.0f) {
            Growing=true;
            Shrinking=false;
        }
    }
    public void TargetAcquiringStop() {
        HUDTTransform.localScale = new Vector3(1, 1, 1);
        CancelInvoke("GrowShrink");
        Shrinking=false;
        Growing=false;
    }

    public void Main(){}
}
