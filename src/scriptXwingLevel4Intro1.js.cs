/*
 * Climbs 3 and advances 20.5 units per second along local axes while rolling 60 degrees per
 * second, all scaled by frame time.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingLevel4Intro1 : MonoBehaviour
{
	public float uporDown;
	public float leftorRight;
	public scriptXwingLevel4Intro1()
	{
		uporDown = -0.001f;
		leftorRight = 5;
	}
	public void Update()
	{
		transform.Translate(0, 3 * Time.deltaTime, 20.5f * Time.deltaTime);
		transform.Rotate(0, 0, - 60 * Time.deltaTime);
	}
	public void Main()
	{
	}
}
