/*
 * Plays a gate's Animation once, when ControllerXCode.currentAircraftTransform comes within
 * distanceFromAircraft while ControllerXCode.isUserAlive is true. Awake sets the wrap mode and
 * speed on every animation state, then disables both the Animation and this script.
 * OnBecameVisible and OnBecameInvisible switch both back on and off, so the distance check in
 * Update runs only while this object's renderer is visible.
 */
using UnityEngine;
using UnityScript = System;
using UnityScript.Lang;
using Boo.Lang.Runtime;
[System.SerializableAttribute()]
public class GateAnimation : MonoBehaviour
{
    public virtual void Awake()
    {
        animationAttached = animation;
        animationAttached.wrapMode = wrapModeAnimation;
        var anim = default(AnimationState);
        var animationStates = UnityRuntimeServices.GetEnumerator(animationAttached);
        while (animationStates.MoveNext())
        {
            anim = (AnimationState)RuntimeServices.Coerce(animationStates.Current, typeof(AnimationState));
            // The speed applies to each state; for example, 2 plays every clip at twice its normal
            // rate.
            anim.speed = animationSpeed;
            UnityRuntimeServices.Update(animationStates, anim);
        }
        animationAttached.enabled = false;
        enabled = false;
    }
    
    public virtual void Update()
    {
        if (!hasStartedPlay && ControllerXCode.isUserAlive)
        {
            if (Vector3.Distance(transform.position, ControllerXCode.currentAircraftTransform.position) < distanceFromAircraft)
            {
                animation.Play();
                // hasStartedPlay is never cleared, so each gate plays only once, even if it leaves
                // view and comes back.
                hasStartedPlay = true;
            }
        }
    }
    
    public virtual void OnBecameVisible()
    {
        animationAttached.enabled = true;
        enabled = true;
    }
    
    public virtual void OnBecameInvisible()
    {
        animationAttached.enabled = false;
        enabled = false;
    }
    public float distanceFromAircraft = 10f;
    /// <summary>
    /// ClampForever holds the last frame after the clip ends, so the gate stays in its final pose.
    /// </summary>
    public UnityEngine.WrapMode wrapModeAnimation = UnityEngine.WrapMode.ClampForever;
    public float animationSpeed = 1f;
    private UnityEngine.Animation animationAttached;
    private bool hasStartedPlay;
    public virtual void Main()
    {
    }
}
