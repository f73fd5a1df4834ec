/*
 * Flies forward at 10.5 units per second, sinking 0.001 per frame and rolling 5 degrees per
 * second; after five seconds both reverse, and two seconds later the object is destroyed.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingLevel5Intro1 : MonoBehaviour
{
	public float uporDown;
	public float leftorRight;
	public scriptXwingLevel5Intro1()
	{
		uporDown = -0.001f;
		leftorRight = 5;
	}
	public IEnumerator Start()
	{
		yield return new WaitForSeconds(5);
		uporDown = 0.001f;
		leftorRight = -5;
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
	public void Update()
	{
		transform.Translate(0, uporDown, 10.5f * Time.deltaTime);
		transform.Rotate(0, 0, leftorRight * Time.deltaTime);
	}
	public void Main()
	{
	}
}
