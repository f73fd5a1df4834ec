// Stand-in for the ImprovedTrail trail renderer (global namespace). It keeps the trail's points as
// the object moves: one per frame, each dropped once it is older than segmentLifetime seconds (0 keeps
// none). Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class ImprovedTrail : MonoBehaviour
{
	public float segmentLifetime = 2f;
	/// <summary>The trail's points, oldest first, with the time each was laid.</summary>
	public readonly List<KeyValuePair<float, Vector3>> points = new List<KeyValuePair<float, Vector3>>();

	public virtual void LateUpdate()
	{
		points.Add(new KeyValuePair<float, Vector3>(Time.time, transform.position));
		points.RemoveAll(p => Time.time - p.Key >= segmentLifetime);
	}
}
