/*
 * Plays the objective sound, flashes "Destroy Power Generators" for half of each second, and
 * deactivates itself after four seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptDestroyPowerGensAlert : MonoBehaviour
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

		// The label is drawn only while the fractional part of Time.time is below 0.5, so it
		// blinks once a second.
		if (Time.time % 1 < 0.5f)
		{ 
			GUI.Label(new Rect(Screen.width / 2 - 225, Screen.height / 2 - 22.5f, 500, 45), "Destroy Power Generators");
		}
	}

    public void Main() {}
}
