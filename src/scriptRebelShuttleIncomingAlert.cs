/*
 * Plays the clip at this object on start, blinks a yellow "Rebel Shuttle Incoming" label during
 * the first half of each second, and deactivates the object after 4 seconds.
 */
using System;
[Serializable]
public class scriptRebelShuttleIncomingAlert : UnityEngine.MonoBehaviour
{
	public UnityEngine.Font Franklin;

	public UnityEngine.AudioClip ObjAchieved;

	public scriptRebelShuttleIncomingAlert()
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
		if (!(UnityEngine.Time.time % 1f >= 0.5f))
		{
			// The label top sits 50 pixels below the screen centre, lower than the other alerts,
			// which sit 22.5 pixels above it.
			UnityEngine.GUI.Label(new UnityEngine.Rect((float)(UnityEngine.Screen.width / 2 - 225), (float)(UnityEngine.Screen.height / 2 + 50), 500f, 45f), "Rebel Shuttle Incoming");
		}
	}

	public virtual void Main()
	{
	}
}
