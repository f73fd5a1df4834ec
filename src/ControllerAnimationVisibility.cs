/*
 * Enables the parent's Animation component and this object's own collider only while this object's
 * renderer is seen by some camera. Off-screen items therefore neither animate nor take part in
 * collisions. Both start disabled in Awake and then follow the visibility callbacks.
 */
using UnityEngine;

[System.Serializable]		// To make this script be shown on instpector of unity
public class ControllerAnimationVisibility : MonoBehaviour
{
	// Componenet to control
	private Animation parentAnimation;	
	private Collider colliderAttached;
	
	// Awake is called when the script instance is being loaded.
	public virtual void Awake ()
	{
		// Needs a parent with an Animation component and a collider on this object.
		parentAnimation = transform.parent.animation;
		colliderAttached = collider;
		
		// Make parent to be stopped and attached collider to be distinguished
		parentAnimation.enabled = false;
		// The collider stays off until the first OnBecameVisible, so an item never seen by a
		// camera cannot be touched or collected.
		colliderAttached.enabled = false;
   	}
	
	// OnBecameVisible is called when the renderer became visible by any camera.
	public virtual void OnBecameVisible ()
	{
		// Visibility counts for any camera, including a scene-view camera in the editor, so items
		// can switch on there too.
		parentAnimation.enabled = true;
		colliderAttached.enabled = true;
	}
	
	// OnBecameInvisible is called when the renderer is no longer visible by any camera.
	public virtual void OnBecameInvisible ()
	{
		// Leaving every camera's view freezes the parent animation and disables contact again.
		parentAnimation.enabled = false;
		colliderAttached.enabled = false;
	}
}
