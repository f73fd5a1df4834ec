/*
 * Declares a component whose start and update methods do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetLock : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
