/*
 * Plays one named clip on this object's Animation component when the script loads, using a wrap
 * mode chosen in the inspector that loops by default.
 */
using UnityEngine;

[System.Serializable]		// To make this script be shown on instpector of unity
public class ControllerAnimationCoinBonus : MonoBehaviour 
{
	public WrapMode animationWrapMode = WrapMode.Loop;
	
	// Awake is called when the script instance is being loaded.
	public virtual void Awake ()
	{
		// Aniamtion without code for random spawning
		animation.wrapMode = animationWrapMode;
        // The wrap mode is set first, so it governs clips whose own mode is left at default, such
        // as this one.
        animation.Play("C4D Animation Take");
	}
}
