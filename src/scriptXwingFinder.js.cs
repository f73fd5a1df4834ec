/*
 * Looks up the scene object named "Prefab E15StarFighter" when the scene starts and keeps it in
 * xwing.
 */
using System;
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class scriptXwingFinder : MonoBehaviour
{
	public GameObject xwing;
	public scriptXwingFinder()
	{
	}
	public void Start()
	{
		xwing = GameObject.Find("Prefab E15StarFighter");
	}
	public void Main()
	{
	}
}
