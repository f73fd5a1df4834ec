/*
 * Shows in red, at the top centre, the distance from this object to the first object tagged
 * ExhaustPort, updated each frame.
 */
using UnityEngine;

[System.Serializable]
public class scriptPortDistance : MonoBehaviour
{
	private float dist;
	public Font font;
		
	public virtual void Start () {
	}
	
	public virtual void Update ()
	{
		GameObject target = GameObject.FindWithTag ("ExhaustPort");
		
		// If no such object is found, the last distance stays on screen.
		if (target) dist = Vector3.Distance (transform.position, target.transform.position);
	}
	
	public virtual void OnGUI ()
	{
		GUI.skin.font = font;
		GUI.color = Color.red;
		GUI.Label (new Rect(Screen.width / 2 - 135, 25, 300, 60), string.Empty + dist);
	}
}
