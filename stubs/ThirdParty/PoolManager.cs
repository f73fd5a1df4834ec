// Stand-in for PathologicalGames' PoolManager (namespace PathologicalGames): named SpawnPools that
// hand out instances of prefabs and take them back. Spawn reuses a despawned instance of the same
// prefab or instantiates a new one, places it and activates it (its OnEnable runs); Despawn
// deactivates it for reuse, now or after a delay. The host makes a pool with
// PoolManager.Pools.Create(name); the pool is a scene object and its instances are its children.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		/// <summary>A new pool on a new scene object "<name>Pool".</summary>
		public SpawnPool Create(string poolName)
		{
			var go = new GameObject(poolName + "Pool");
			SpawnPool pool = go.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			pools[poolName] = pool;
			return pool;
		}

		/// <summary>The live pool of that name; throws when there is none (or it was destroyed).</summary>
		public SpawnPool this[string poolName]
		{
			get
			{
				SpawnPool pool;
				if (!pools.TryGetValue(poolName, out pool) || pool == null)
					throw new KeyNotFoundException("A pool with the name '" + poolName + "' does not exist.");
				return pool;
			}
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName;
		// instance -> the prefab it was made from
		readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
		readonly List<Transform> spawned = new List<Transform>();
		readonly List<Transform> despawned = new List<Transform>();

		/// <summary>An instance of prefab at pos and rot, active.</summary>
		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			despawned.RemoveAll(t => t == null);
			Transform inst = despawned.Find(t => prefabOf[t] == prefab);
			if (inst != null)
			{
				despawned.Remove(inst);
				inst.position = pos;
				inst.rotation = rot;
			}
			else
			{
				inst = (Transform)Instantiate(prefab, pos, rot);
				inst.parent = transform;
				prefabOf[inst] = prefab;
			}
			spawned.Add(inst);
			inst.gameObject.SetActive(true);
			return inst;
		}

		/// <summary>Deactivates an instance of this pool for reuse; anything else is left alone with an error.</summary>
		public void Despawn(Transform instance)
		{
			if (!spawned.Remove(instance))
			{
				Debug.LogError("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " is not spawned by this pool");
				return;
			}
			despawned.Add(instance);
			instance.gameObject.SetActive(false);
		}

		/// <summary>Despawns the instance after seconds of scaled time, if it is still out then.</summary>
		public void Despawn(Transform instance, float seconds)
		{
			StartCoroutine(DespawnAfter(instance, seconds));
		}

		IEnumerator DespawnAfter(Transform instance, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			if (instance != null && spawned.Contains(instance)) Despawn(instance);
		}
	}
}
