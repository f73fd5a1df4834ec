// Stand-in for the infinite terrain/water package (global namespace). InfiniteTerrain is only looked
// up by name, so it is an empty behaviour. infiniteWater keeps its plane under a followed object:
// RePosition (also run each frame) moves the plane in x and z to the grid point of tileSize nearest
// that object (the main camera when none is set).
using UnityEngine;

public class InfiniteTerrain : MonoBehaviour { }

public class infiniteWater : MonoBehaviour
{
	public GameObject plane;
	public Transform follow;
	public float tileSize = 100f;

	public virtual void Update() { RePosition(); }

	public void RePosition()
	{
		Transform target = follow;
		if (target == null && Camera.main != null) target = Camera.main.transform;
		if (plane == null || target == null || tileSize <= 0f) return;
		Vector3 p = plane.transform.position;
		p.x = Mathf.Round(target.position.x / tileSize) * tileSize;
		p.z = Mathf.Round(target.position.z / tileSize) * tileSize;
		plane.transform.position = p;
	}
}
