/*
 * Turns this object into a touch button. Every frame each touch is raycast from ControlCam, and a
 * touch that begins on this object's collider within 1000 units starts the player's HighSpeed
 * coroutine when HighSpeedButton is set. Start finds the player by the Player tag and must run
 * first.
 */
using UnityEngine;

[System.Serializable]
public class GameObjectTouch : MonoBehaviour {

	public bool HighSpeedButton;
	public GameObject PlayerOBJ;
	public scriptXwingOpen PlayerCMD; // player settings
	public Camera ControlCam;

public void Start () 
{
    PlayerOBJ = GameObject.FindWithTag ("Player");
	PlayerCMD = (scriptXwingOpen)PlayerOBJ.GetComponent(typeof(scriptXwingOpen));
}

public void Update () 
{
// HANDLE TOUCH INPUT TAPS
	for (int i=0; i < Input.touches.Length; i++) 
	{
	Touch t = Input.touches[i];
	
	// raycast from the end point
	Ray ray = ControlCam.ScreenPointToRay( t.position );
	RaycastHit hit = new RaycastHit();
	
		// check for raycast
		if (Physics.Raycast (ray, out hit, 1000) && hit.collider.gameObject == gameObject)
		{
		
			// Only Began acts, so holding or dragging a finger over the button does not restart
			// the boost; the other phases are accepted and ignored.
			switch (t.phase) 
			{
			// has tap begun?
			case TouchPhase.Began:
			// yes it has begun
			if (HighSpeedButton == true)
			StartCoroutine(PlayerCMD.HighSpeed());
			break;
			case TouchPhase.Ended:
			break;
			// has touch started to move?
			case TouchPhase.Moved:
			break;
			// touch is stationary, but still down
			case TouchPhase.Stationary:
			break;
			}
		}
	}
}

}
