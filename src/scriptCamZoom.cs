/*
 * Eases the camera's field of view toward the normal value until a delay has passed, then toward
 * the zoom value.
 */
using UnityEngine;
using System.Collections;

public class scriptCamZoom : MonoBehaviour
{
	public int zoom = 20;
	public int normal = 60;
	public float smooth = 5;
	public float TimeBeforeZoom = 5f;
	private bool isZoomed = false;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds (TimeBeforeZoom);
		isZoomed = true;
	}

	/// <summary>
	/// The Lerp factor is deltaTime times smooth, so at 60 fps with smooth 5 each frame closes
	/// about 8% of the remaining gap. The change is gradual, not a jump.
	/// </summary>
	void Update ()
	{
		bool doZoom = true;

		// doZoom is always true, so the choice rests only on isZoomed, which Start sets after
		// TimeBeforeZoom seconds.
		if (isZoomed == doZoom) {
			GetComponent<Camera>().fieldOfView = Mathf.Lerp (GetComponent<Camera>().fieldOfView, zoom, Time.deltaTime * smooth);
		} else {
			GetComponent<Camera>().fieldOfView = Mathf.Lerp (GetComponent<Camera>().fieldOfView, normal, Time.deltaTime * smooth);			
		}
	}

    public void Main() {}
}
