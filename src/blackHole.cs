/*
 * A trigger that respawns whatever enters it. The body's motion is zeroed, and it and theShadow
 * are hidden for half a second. Then the body reappears at spawnPoint, and ball control resumes
 * 0.3 seconds after that.
 */
using UnityEngine;
using System.Collections;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class blackHole : MonoBehaviour
{
    public Transform spawnPoint;
    public GameObject theShadow;
    public ControllerBallByAccelerometer controllerBall;
    
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below do not block the
    /// frame. The entering collider must have a rigidbody.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (controllerBall)
        {
            controllerBall.isAvailableForControl = false;
        }
        other.rigidbody.velocity = Vector3.zero;
        other.rigidbody.angularVelocity = Vector3.zero;
        other.gameObject.active = false;
        theShadow.active = false;
        yield return new WaitForSeconds(0.5f);
        other.transform.position = spawnPoint.position;
        other.gameObject.active = true;
        theShadow.active = true;
        if (controllerBall)
        {
            yield return new WaitForSeconds(0.3f);
            controllerBall.isAvailableForControl = true;
        }
    }
    public virtual void Main()
    {
    }
}
