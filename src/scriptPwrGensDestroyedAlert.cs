/*
 * Plays the clip at this object on start, blinks a yellow "Power Generators Destroyed!" label, and
 * deactivates the object after 4 seconds, ending both.
 */
using System;
[Serializable]
public class scriptPwrGensDestroyedAlert : UnityEngine.MonoBehaviour
{
	public UnityEngine.Font Franklin;

	public UnityEngine.AudioClip ObjAchieved;

	public scriptPwrGensDestroyedAlert()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		UnityEngine.AudioSource.PlayClipAtPoint(this.ObjAchieved, this.transform.position);
		yield return new UnityEngine.WaitForSeconds((float)4);
		this.gameObject.active = false;
		yield break;
	}

	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin.font = this.Franklin;
		UnityEngine.GUI.color = UnityEngine.Color.yellow;
		// The label is drawn only while the fractional part of Time.time is below 0.5, so it shows
		// for half of every second.
		if (!(UnityEngine.Time.time % 1f >= 0.5f))
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2 - 225), (float)(UnityEngine.Screen.height / 2) - 22.5f, 500f, 45f), "Power Generators Destroyed!");
		}
	}

	public virtual void Main()
	{
	}
}
