/*
 * Spins slowly about the world vertical axis at half a degree per second while drifting backward
 * one unit per second along its own axis.
 */
using UnityEngine;

[System.Serializable]
public class scriptAsteroid : MonoBehaviour {
    
   
	public virtual void Start () {}
	
	public virtual void Update () {
	
	   transform.Rotate (0, -0.5f* Time.deltaTime, 0, Space.World);
	   transform.Translate (Vector3.back * Time.deltaTime * 1);
	}
}
