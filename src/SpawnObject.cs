/*
 * OnSignal spawns objectToSpawn at this transform's position and rotation. If onDestroyedSignals
 * has receivers, the component enables itself so Update can watch the copy. Once the copy is gone
 * or inactive, Update sends those signals and disables the component again.
 */
#pragma warning disable 109
using System;
using UnityEngine;

	[Serializable]
	public class SpawnObject : MonoBehaviour
	{
		public GameObject objectToSpawn;

		public SignalSender onDestroyedSignals;

		private GameObject spawned;

		public SpawnObject()
		{
		}

		public virtual void OnSignal()
		{
			spawned = Spawner.Spawn(objectToSpawn, transform.position, transform.rotation);
			if (onDestroyedSignals.receivers.Length > 0)
			{
				enabled = true;
			}

		}

		public virtual void Update()
		{
			if (spawned == null || !spawned.activeInHierarchy)
			{
				onDestroyedSignals.SendSignals(this);
				enabled = false;
			}

		}

		public virtual void Main()
		{
			enabled = false;
		}
	}
	#pragma warning restore 109
