/*
 * Flies the object forward along its local z axis at a steady 2.5 units per second.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingLevel1Intro : MonoBehaviour
{
	public scriptXwingLevel1Intro()
	{
	}
	public void Update()
	{
		transform.Translate(0, 0, 2.5f * Time.deltaTime);
	}
	public void Main()
	{
	}
}
