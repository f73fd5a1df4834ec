/*
 * Turns this object about the world Y axis at -2.5 degrees per second, scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class scriptYavinLevel2 : MonoBehaviour
{
	private Transform YavinTransform;
	
	
	
	void  Awake ()
	{
		YavinTransform = transform;
	}
		
	void  Update ()
	{
		YavinTransform.Rotate(0, -2.5f * Time.deltaTime, 0, Space.World);   
	}
}
