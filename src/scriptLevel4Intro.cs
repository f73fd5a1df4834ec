/*
 * Blinks a "Level 4 Intro" title on and off each second, then loads the Level4 scene after six
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class scriptLevel4Intro : MonoBehaviour
{

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(6);
		
		Application.LoadLevel("Level4");
	}

	public virtual void OnGUI()
	{
		GUI.color = Color.white;

		if(Time.time%1 < 0.5)
		{
		GUI.Label(new Rect(Screen.width/2 - 100, Screen.height/2 - 90, 400, 45), "Level 4 Intro");
		}
	}


	public void Main()
	{

	}
}
