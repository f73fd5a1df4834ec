/*
 * Counts laser trigger hits on a deflection tower and adds score for each one. On the last hit it
 * reports the kill to the scene manager, spawns the destroyed tower in its place and destroys
 * itself.
 */
using UnityEngine;

public class scriptDeflectionTower : MonoBehaviour
{
	public Transform destroyedTower;

	public GameObject managerobject;

	/// <summary>
	/// Forty hits at 30 points each give 1200 points before the tower falls.
	/// </summary>
	private int DTowerLife = 40;

	void OnTriggerEnter (Collider other)
	{
		// If hit by laser fire, decrement tower life or if tower life is zero, respond accordingly...
		if (other.gameObject.tag == "RedLasers")
		{
			DTowerLife = DTowerLife-1; 
            SceneManager myScripts = (SceneManager)managerobject.GetComponent(typeof(SceneManager));
			SceneManager.score += 30;

			if (DTowerLife == 0)
			{
				myScripts.DTowerKilled();
				Instantiate (destroyedTower, transform.position, transform.rotation);
				Destroy(this.gameObject);
			}
		}
	}

    public void Main() {}
}
