/*
 * Keeps an arrow pointing from a center point toward the object named NavPoint1Prefab. Start
 * places the arrow on the line toward the target, at its existing distance from center, and
 * parents it to a new pivot at center. Turning the pivot on each frame then swings the arrow
 * around center.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RadarDirectionArrow : MonoBehaviour
{
    public Transform tracking;
    public Transform center;
    Transform pivot;

    public RadarDirectionArrow()
    {
    }

    public new virtual void Start()
    {
        tracking = GameObject.Find("NavPoint1Prefab").transform;
        pivot = new GameObject().transform;
        pivot.position = center.position;
        float distance = Vector3.Distance(center.position, transform.position);
        pivot.LookAt(tracking);
        transform.position = center.position + pivot.forward * distance;
        transform.LookAt(tracking);
        transform.parent = pivot;
    }

    public new virtual void Update()
    {
        // Both branches aim the pivot at the target.
        if (!(tracking.position.y <= pivot.position.y))
            pivot.LookAt(tracking);
        else
            pivot.LookAt(tracking);
        {
            // After aiming, the x and z components of the pivot's local rotation are cleared one
            // at a time, leaving only its y and w components.
            Quaternion rotation = pivot.localRotation;
            rotation.x = 0;
            pivot.localRotation = rotation;
            rotation = pivot.localRotation;
            rotation.z = 0;
            pivot.localRotation = rotation;
        }
    }
}
