/*
 * When OnSignal is called, it removes the object in objectToDestroy through Spawner.Destroy.
 */
#pragma warning disable 109
using System;
using UnityEngine;

	[Serializable]
	public class DestroyObject : MonoBehaviour
	{
		public GameObject objectToDestroy;

		public DestroyObject()
		{
		}

		public virtual void OnSignal()
		{
			Spawner.Destroy(objectToDestroy);
		}

		public virtual void Main()
		{
		}
	}
	#pragma warning restore 109
