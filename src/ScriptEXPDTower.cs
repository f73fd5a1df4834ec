/*
 * Destroys its own game object seven seconds after it first starts, giving the object a fixed
 * lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ScriptEXPDTower : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(7);
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
