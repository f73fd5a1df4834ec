/*
 * One prefab's share of the Spawner: Initialize makes cacheSize inactive copies of prefab, and
 * GetNextObjectInCache hands them out in turn, preferring one that is inactive. When every copy
 * is in use, the next one in turn is taken back through Spawner.Destroy and reused.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectCache
{
	public GameObject prefab;
	public int cacheSize = 10;
	private GameObject[] objects;
	private int cacheIndex;

	public virtual void Initialize()
	{
		objects = new GameObject[cacheSize];
		for (int i = 0; i < cacheSize; i++)
		{
			objects[i] = (GameObject) UnityEngine.Object.Instantiate(prefab);
			objects[i].SetActive(false);
			objects[i].name = objects[i].name + i;
		}
	}

	public virtual GameObject GetNextObjectInCache()
	{
		GameObject obj = null;
		for (int i = 0; i < cacheSize; i++)
		{
			obj = objects[cacheIndex];
			if (!obj.activeSelf)
				break;
			cacheIndex = (cacheIndex + 1) % cacheSize;
		}
		if (obj.activeSelf)
		{
			obj = objects[cacheIndex];
			Debug.LogWarning("Spawn of " + prefab.name + " exceeds cache size of " + cacheSize + "! Reusing an active object.");
			Spawner.Destroy(obj);
		}
		cacheIndex = (cacheIndex + 1) % cacheSize;
		return obj;
	}
}
