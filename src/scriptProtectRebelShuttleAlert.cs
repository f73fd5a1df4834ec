/*
 * Plays the objective sound, flashes "Protect The Shuttle!" in yellow at the centre of the screen,
 * and switches itself off after four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptProtectRebelShuttleAlert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip ObjAchieved;
	
	public virtual IEnumerator Start ()
	{	
		AudioSource.PlayClipAtPoint(ObjAchieved, transform.position);
		yield return new WaitForSeconds (4);
		gameObject.active = false;
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// Time.time % 1 < 0.5 shows the label for the first half of every second, so it blinks
		// once per second.
		if (Time.time % 1 < .5) GUI.Label(new Rect (Screen.width / 2 - (500 / 2 - 25), Screen.height / 2 - 22.5f, 500, 45), "Protect The Shuttle!");	
	}
}
