/*
 * Flashes "Destroy The Imperial Transport!" from Start onward and plays the objective sound after
 * Delay seconds. It deactivates itself after a further Delay seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptDestroyImperialTransportAlert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip ObjAchieved;
	public int Delay = 4;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (Delay);
		AudioSource.PlayClipAtPoint(ObjAchieved, transform.position );
		// With the default Delay of 4, the sound plays at 4 s and the label is removed at 8 s.
		yield return new WaitForSeconds (Delay);
		this.gameObject.active = false;
	}

	void OnGUI()
	{
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;

		if (Time.time % 1 < 0.5f)
		{ 
			GUI.Label(new Rect(Screen.width / 2 - 225, Screen.height / 2 - 22.5f, 500, 45), "Destroy The Imperial Transport!");
		}
	}

    public void Main() {}
}
