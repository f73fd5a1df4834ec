// Stand-in for the off-screen IndicatorPanel (global namespace): a panel that shows an indicator for
// each object in gameObjectsWithMyTags. rebuildList makes the indicator list again from the array as
// it is at that moment, leaving out objects that are gone. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class IndicatorPanel : MonoBehaviour
{
	public GameObject[] gameObjectsWithMyTags = new GameObject[0];
	/// <summary>The objects that have an indicator, as of the last rebuildList.</summary>
	public readonly List<GameObject> indicated = new List<GameObject>();

	public void rebuildList()
	{
		indicated.Clear();
		if (gameObjectsWithMyTags == null) return;
		foreach (GameObject go in gameObjectsWithMyTags)
			if (go != null) indicated.Add(go);
	}
}
