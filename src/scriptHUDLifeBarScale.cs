/*
 * Scales a life bar with its distance from the camera, using Camera.main when no camera is
 * assigned, and shortens the bar in proportion to LifeBar out of 100.
 */
using UnityEngine;
[System.Serializable]
public class scriptHUDLifeBarScale : MonoBehaviour {
    public Transform MCamera;
    private Transform HUDTTransform;
    public float LifeBar = 100;
    public void Awake () {
        HUDTTransform=transform;
    }
    public void Start () {
        if (MCamera == null) { MCamera=Camera.main.transform; }
    }
    public void Update (){
        var distance= Vector3.Distance(HUDTTransform.position, MCamera.position);	
        var Distance= 0.04f*distance;	
        // Example: LifeBar 50 at 100 units gives Distance 4, scale (4, 1, 2) and local position
        // (-0.5, 80, -0.01); x moves left by the lost fraction.
        var myLifeBarScale= LifeBar/100.0f;
        HUDTTransform.localScale = new Vector3(1 * Distance, 1, myLifeBarScale*Distance);
        HUDTTransform.localPosition = new Vector3((0-(1-myLifeBarScale)), 20 * Distance, -0.01f);
    }

    public void Main(){}
}
