/*
 * Counts laser trigger hits on a comm array and adds score for each one. On the last hit it
 * reports the kill to the scene manager, spawns the destroyed model at the explosion socket, and
 * deactivates and moves the array away.
 */
using UnityEngine;

public class scriptCommArray : MonoBehaviour
{
	public Transform destroyedCommArray;
	public Transform EXPSocket;

	public GameObject managerobject;

	/// <summary>
	/// Thirty-six hits at 30 points each give 1080 points before the array is destroyed.
	/// </summary>
	private int CommArrayLife = 36;

	void OnTriggerEnter (Collider other)
	{
		//Check to See if Game is Paused!
		if (Time.timeScale > 0)
		{	
			// If hit by laser fire, decrement array life or if array life is zero, respond accordingly...
			if (other.gameObject.tag == "RedLasers")
			{
				CommArrayLife = CommArrayLife-1; 
				SceneManager myScripts = (SceneManager)managerobject.GetComponent(typeof(SceneManager));
				SceneManager.score += 30;

				// An exact test on zero is enough because the object is deactivated on that hit
				// and gets no further triggers.
				if (CommArrayLife == 0)
				{
					myScripts.CommArrayKilled();
					Instantiate (destroyedCommArray, EXPSocket.position, EXPSocket.rotation);
					this.gameObject.active = false;

					// Moving it far away also keeps the inactive array clear of the play area.
					this.transform.position = new Vector3 (10000, 0, 0);
				}
			}
		}
	}

    public void Main() {}
}
