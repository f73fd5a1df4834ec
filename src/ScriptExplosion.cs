/*
 * Declares an explosion component that holds no fields and does no work.
 */
using System;
using UnityEngine;

[Serializable]
public class ScriptExplosion : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
