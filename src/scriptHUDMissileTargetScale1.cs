/*
 * Keeps a target marker sized to its camera distance on each unpaused frame, except while the
 * TargetLock animation runs. During the animation the marker starts at (100, 1, 100), and Shrink
 * removes 1 from x and z every 0.01 s until the scale equals (1, 1, 1).
 */
using UnityEngine;
[System.Serializable]
public class scriptHUDMissileTargetScale1 : MonoBehaviour {
    public Transform MCamera;
    public bool Shrinking;
    private Transform HUDTTransform;
    public void Awake () {
        HUDTTransform=transform;
    }
    public void Start () {
        if (MCamera == null) { MCamera=Camera.main.transform; }
    }
    public void Update () {
        if(Time.timeScale > 0 && MCamera){
            var distance= Vector3.Distance(HUDTTransform.position, MCamera.position);	
            // Example: at 50 units, Distance is 2 and the marker is scaled 2 on every axis.
            var Distance= 0.04f*distance;	
            if (Shrinking == false) {
                HUDTTransform.localScale = new Vector3(1 * Distance, 1 * Distance, 1 * Distance);
            }
        }
    }
    public void TargetLock() {
        HUDTTransform.localScale = new Vector3(100, 1, 100);
        Shrinking=true;
        InvokeRepeating("Shrink", 0, 0.01f);
    }
    public void Shrink() {
        HUDTTransform.localScale = HUDTTransform.localScale - new Vector3(1, 0, 1);
        // Starting from (100, 1, 100), x and z reach 1 after 99 calls while y stays 1; this meets
        // the equality and ends the animation.
        if (HUDTTransform.localScale == new Vector3(1, 1, 1)) {
            Shrinking=false;
            CancelInvoke("Shrink");
        }
    }

    public void Main(){}
}
