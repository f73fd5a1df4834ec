/*
 * Draws a blinking yellow mission alert from the start of the scene. After one second it plays
 * r2Start, and it schedules this object's removal five seconds later, which ends the alert.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class scriptMission1Alert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip r2Start;

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(1);
		
		AudioSource.PlayClipAtPoint(r2Start, transform.position);
		Object.Destroy(gameObject, 5);
	}

	public virtual void OnGUI()
	{
		GUI.skin.font = Franklin;

		GUI.color = Color.yellow;

		if(Time.time%1 < 0.5)
		{
			GUI.Label(new Rect(Screen.width/2 - 225, Screen.height/2 - 22.5f, 500, 45), "Destroy The Deflection Towers!");
		}
	}


	public void Main()
	{

	}
}
