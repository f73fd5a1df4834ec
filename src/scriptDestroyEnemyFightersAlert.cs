/*
 * Plays the objective sound, flashes "Destroy Enemy Fighters" for half of each second, and
 * deactivates itself after four seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptDestroyEnemyFightersAlert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip ObjAchieved;

	IEnumerator Start ()
	{
		AudioSource.PlayClipAtPoint (ObjAchieved, transform.position);
		yield return new WaitForSeconds (4);
		this.gameObject.active = false;
	}

	void OnGUI ()
	{
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		// The remainder of Time.time by 1 is below 0.5 for half of each second, which gives a
		// one-second blink.
		if (Time.time % 1 < 0.5f) {
						GUI.Label (new Rect (Screen.width / 2 - 225, Screen.height / 2 - 22.5f, 500, 45), "Destroy Enemy Fighters");
				}
	}

    public void Main() {}
}
