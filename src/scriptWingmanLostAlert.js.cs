/*
 * Plays ObjAchieved once, draws a yellow label only during the first half of every second so it
 * blinks, and deactivates its object after four seconds, which stops the drawing.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptWingmanLostAlert : MonoBehaviour
{
	public Font Franklin;
	public AudioClip ObjAchieved;
	public scriptWingmanLostAlert()
	{
	}
	public IEnumerator Start()
	{
		AudioSource.PlayClipAtPoint(ObjAchieved, transform.position);
		yield return new WaitForSeconds(4);
		gameObject.active = false;
	}
	public void OnGUI()
	{
		GUI.skin.font = Franklin;
		GUI.color = Color.yellow;
		if (!(Time.time % 1 >= 0.5f))
		{
			GUI.Label(new Rect(Screen.width / 2 - 225, (Screen.height / 2) - 22.5f, 500, 45), "Your Wingman Has Been Killed!");
		}
	}
	public void Main()
	{
	}
}
