/*
 * Blinks a "Level 5 Intro" title on and off each second, then loads the Level5 scene after six
 * seconds.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class scriptLevel5Intro : MonoBehaviour
{

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(6);
		
		Application.LoadLevel("Level5");
	}

	public virtual void OnGUI()
	{
		GUI.color = Color.white;

		if(Time.time%1 < 0.5)
		{
		GUI.Label(new Rect(Screen.width/2 - 100, Screen.height/2 - 90, 400, 45), "Level 5 Intro");
		}
	}


	public void Main()
	{

	}
}
