/*
 * Destroys its object a set number of seconds after Start.
 */
using UnityEngine;

public class scriptDestroy6 : MonoBehaviour
{
	public float time;

	void Start()
	{
		// Destroy with a delay of zero removes the object at the end of the current frame.
		Destroy(this.gameObject, time);
	}

    public void Main() {}
}
