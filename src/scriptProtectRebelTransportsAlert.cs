/*
 * Blinks a yellow "Protect The Transports!" label, plays the clip at this object after Delay
 * seconds, then deactivates the object after a second Delay, ending the alert.
 */
using System;
[Serializable]
public class scriptProtectRebelTransportsAlert : UnityEngine.MonoBehaviour
{
	public UnityEngine.Font Franklin;

	public UnityEngine.AudioClip ObjAchieved;

	public int Delay;

	public scriptProtectRebelTransportsAlert()
	{
		this.Delay = 4;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds((float)this.Delay);
		UnityEngine.AudioSource.PlayClipAtPoint(this.ObjAchieved, this.transform.position);
		yield return new UnityEngine.WaitForSeconds((float)this.Delay);
		this.gameObject.active = false;
		yield break;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin.font = this.Franklin;
		UnityEngine.GUI.color = UnityEngine.Color.yellow;
		// Time.time % 1 below 0.5 shows the label for the first half of each second, giving a
		// one-per-second blink.
		if (!(UnityEngine.Time.time % 1f >= 0.5f))
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2 - 225), (float)(UnityEngine.Screen.height / 2) - 22.5f, 500f, 45f), "Protect The Transports!");
		}
	}

	public virtual void Main()
	{
	}
}
