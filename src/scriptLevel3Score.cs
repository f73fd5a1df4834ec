/*
 * Blinks a "Level 3 Score" title, visible for the first half of every second, and loads
 * Level4Intro six seconds after the scene starts.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class scriptLevel3Score : MonoBehaviour
{

	public IEnumerator Start()
	{
		yield return new WaitForSeconds(6);
		Application.LoadLevel("Level4Intro");
	}

	public virtual void OnGUI()
	{
		GUI.color = Color.white;

		if(Time.time%1 < 0.5)
		{
		GUI.Label(new Rect(Screen.width/2 - 100, Screen.height/2 - 90, 400, 45), "Level 3 Score");
		}
	}


	public void Main()
	{

	}
}
