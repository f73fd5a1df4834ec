/*
 * Plays the objective sound, flashes a "Comm Array Destroyed!" label, and deactivates itself after
 * four seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptCommArrayDestroyedAlert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip ObjAchieved;

	IEnumerator Start ()
	{
		AudioSource.PlayClipAtPoint(ObjAchieved, transform.position );
		yield return new WaitForSeconds (4);
		this.gameObject.active = false;
	}

	void OnGUI()
	{
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;

		// Time.time % 1 is below 0.5 for half of each second, so the label blinks once a second.
		if (Time.time % 1 < 0.5f)
		{ 
			GUI.Label(new Rect(Screen.width / 2 - 225, Screen.height / 2 - 22.5f, 500, 45), "Comm Array Destroyed!");
		}
	}

    public void Main() {}
}
