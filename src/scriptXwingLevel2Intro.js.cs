/*
 * Flies the object forward at 65.5 units per second while rolling 5 degrees per second, then
 * destroys it seven seconds after Start.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingLevel2Intro : MonoBehaviour
{
	public scriptXwingLevel2Intro()
	{
	}
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(7);
		Destroy(gameObject);
	}
	public void Update()
	{
		transform.Translate(0, 0, 65.5f * Time.deltaTime);
		transform.Rotate(0, 0, - 5 * Time.deltaTime);
	}
	public void Main()
	{
	}
}
