/*
 * Moves the object up its local y axis at 2.5 units per second, scaled by frame time.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingFlatLevel1Intro1 : MonoBehaviour
{
	public scriptXwingFlatLevel1Intro1()
	{
	}
	public void Start()
	{
	}
	public void Update()
	{
		transform.Translate(0, 2.5f * Time.deltaTime, 0);
	}
	public void Main()
	{
	}
}
