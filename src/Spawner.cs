/*
 * Pools prefab instances. Awake readies every ObjectCache and sizes a lookup table. Spawn reuses
 * an instance from the cache whose prefab matches, or instantiates a new one if none does. Destroy
 * only deactivates objects found in the table and really destroys all others.
 */
using System;
using System.Collections;
using UnityEngine;

public class Spawner : MonoBehaviour {

	/// <summary>
	/// Set in Awake. While it is null, Spawn and Destroy fall back to plain Instantiate and
	/// Object.Destroy.
	/// </summary>
	public static Spawner spawner;
    public ObjectCache[] caches;
    /// <summary>
    /// Holds every instance Spawn has ever handed out from a cache, mapped to whether it is active
    /// now. Only keys found here are deactivated instead of destroyed.
    /// </summary>
    public Hashtable activeCachedObjects;

	public void Awake () {
		spawner = this;
        int hashSize = 0;
        for (int i = 0; i < caches.Length; i++)
        {
            caches[i].Initialize();
            // The total cache size is only the table's starting capacity. For example, caches of
            // 10 and 5 give 15.
            hashSize += caches[i].cacheSize;
        }
        activeCachedObjects = new Hashtable(hashSize);
	}

    public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        ObjectCache cache = null;
        if (spawner)
        {
            for (int i = 0; i < spawner.caches.Length; i++)
            {
                if (spawner.caches[i].prefab == prefab) cache = spawner.caches[i];
            }
        }

        if (cache == null)
        {
            return Instantiate(prefab, position, rotation) as GameObject;
        }

        GameObject prefabInstance = cache.GetNextObjectInCache();
        prefabInstance.transform.position = position;
        prefabInstance.transform.rotation = rotation;
        prefabInstance.SetActive(true);

        // this will only get made if hasn't been activated before
        Spawner.spawner.activeCachedObjects[prefabInstance] = true;

        return prefabInstance;
    }

    public static void Destroy(GameObject objectToDestroy)
    {
        if (spawner && spawner.activeCachedObjects.ContainsKey(objectToDestroy))
        {
            objectToDestroy.SetActive(false);
            spawner.activeCachedObjects[objectToDestroy] = false;
        }
        else UnityEngine.Object.Destroy(objectToDestroy);
    }
}
