/*
 * Destroys its GameObject timeOut seconds after Awake, using Invoke. When detachChildren is set,
 * it first unparents the children so they remain in the scene after their parent is destroyed.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut = 1f;
    public bool detachChildren;
    public virtual void Awake()
    {
        Invoke("DestroyNow", timeOut);
    }
    
    public virtual void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        DestroyObject(gameObject);
    }
    public virtual void Main()
    {
    }
}
