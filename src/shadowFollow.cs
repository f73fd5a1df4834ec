/*
 * Keeps this object under theBall on the horizontal plane. Each LateUpdate copies the ball's x and
 * z into this object's local position and keeps its own y, so the shadow stays at its set height.
 * Running in LateUpdate means the ball's latest position for the frame is the one used.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class shadowFollow : MonoBehaviour
{
    public Transform theBall;
    public bool useLocalPosition;
    
    public virtual void LateUpdate()
    {
        if (useLocalPosition)
        {
            Vector3 localPosition = transform.localPosition;
            localPosition.x = theBall.localPosition.x;
            transform.localPosition = localPosition;
            localPosition = transform.localPosition;
            localPosition.z = theBall.localPosition.z;
            transform.localPosition = localPosition;
        }
        else
        {
            // World x and z are written into localPosition. The two match only when this object
            // has no parent, or its parent has no offset, rotation or scale.
            Vector3 localPosition = transform.localPosition;
            localPosition.x = theBall.position.x;
            transform.localPosition = localPosition;
            localPosition = transform.localPosition;
            localPosition.z = theBall.position.z;
            transform.localPosition = localPosition;
        }
    }
    public virtual void Main()
    {
    }
}
