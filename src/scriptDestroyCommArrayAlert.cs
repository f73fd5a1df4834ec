/*
 * Plays the objective sound, flashes "Destroy Comm Array" for half of each second, and deactivates
 * itself after four seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptDestroyCommArrayAlert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip ObjAchieved;

	IEnumerator Start ()
	{
		AudioSource.PlayClipAtPoint (ObjAchieved, transform.position);
		yield return new WaitForSeconds (4);
		// Deactivating the object also stops OnGUI, so the label disappears with it.
		this.gameObject.active = false;
	}

	void OnGUI ()
	{
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		if (Time.time % 1 < 0.5f) {
						GUI.Label (new Rect (Screen.width / 2 - 225, Screen.height / 2 - 22.5f, 500, 45), "Destroy Comm Array");
				}
	}

    public void Main() {}
}
