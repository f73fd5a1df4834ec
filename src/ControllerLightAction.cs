/*
 * Animates the Light on this GameObject: its intensity oscillates upward from the starting value,
 * and the object spins at speedRotation degrees per second. Start caches the light and fixes once
 * which effects run, so changing a speed from zero to non-zero later will not turn that effect on.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class ControllerLightAction : MonoBehaviour
{
    public float intensityChange = 0.5f;
    public float speedIntensityChange = 1f;
    public Vector3 speedRotation = Vector3.zero;
    private Light lightToControl;
    private float initialIntensity;
    private bool isLightExists;
    private bool isChangingIntesity;
    private bool isChangingRotation;
    public virtual void Start()
    {
        lightToControl = transform.light;
        isLightExists = lightToControl != null;
        if (isLightExists)
        {
            initialIntensity = lightToControl.intensity;
            isChangingIntesity = speedIntensityChange > 0;
            isChangingRotation = speedRotation.magnitude > 0;
        }
    }
    
    public virtual void Update()
    {
        if (isLightExists)
        {
            // PingPong climbs from 0 to intensityChange and back again. With a start intensity of
            // 1.0, a change of 0.5 and a speed of 1, the intensity rises from 1.0 to 1.5 over half
            // a second and then falls back.
            if (isChangingIntesity) lightToControl.intensity = initialIntensity + Mathf.PingPong(Time.time * speedIntensityChange, intensityChange);
            if (isChangingRotation) transform.Rotate(speedRotation * Time.deltaTime);
        }
    }
    public virtual void Main()
    {
    }
}
