/*
 * Each frame this either circles the object around point on its own up axis at speed degrees per
 * second, or flies it forward at speed units per second. The orbit flag chooses which one.
 */
using System;
using UnityEngine;

[Serializable]
public class Orbit1 : MonoBehaviour
{
    public bool orbit;
    public Transform ThisTransform;
    public Vector3 point;
    public float speed;
    public Vector3 previous;
    public Transform Helper;

    public Orbit1()
    {
    }

    public virtual void Start()
    {
        ThisTransform = transform;
    }

    public virtual void Update()
    {
        if (orbit)
        {
            ThisTransform.RotateAround(point, ThisTransform.up, speed * Time.smoothDeltaTime);
        }
        else
        {
            ThisTransform.position = ThisTransform.position + ThisTransform.forward * speed * Time.smoothDeltaTime;
        }
    }
}
