/*
 * Counts red laser hits on a power generator and adds 30 to the shared score for each. On the 24th
 * hit it tells SceneManager, spawns the destroyed model at the socket and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class scriptPowerGenerator : MonoBehaviour
{
    public Transform destroyedPowerGen;
	public Transform EXPSocket;
	public GameObject managerobject;
	
	private int PowerGenLife;
	
	public scriptPowerGenerator()
	{
		PowerGenLife = 24;
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		// Hits are ignored while time is frozen during a pause.
		if (Time.timeScale<=0) {  } else { if (other.gameObject.tag == "RedLasers")
		{
			PowerGenLife--;		
			SceneManager sceneCMD = (SceneManager) managerobject.GetComponent(typeof(SceneManager));
			SceneManager.score += 30;
			
			if (PowerGenLife == 0)
			{
				sceneCMD.PowerGenKilled ();
				Object.Instantiate(destroyedPowerGen, EXPSocket.position, EXPSocket.rotation);
				gameObject.active = false;
				// The generator is moved far away as well as switched off.
				transform.position = new Vector3 (10000, 0, 0);
			}
		} }
	
	}
}
