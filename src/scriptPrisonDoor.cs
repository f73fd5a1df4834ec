/*
 * Counts red laser hits on a door and adds 30 to the shared score for each. When Life reaches zero
 * it spawns the destroyed door, plays the optional sound, removes itself and shows the optional
 * next-objective message.
 */
using UnityEngine;

[System.Serializable]
public class scriptPrisonDoor : MonoBehaviour
{
	public Transform destroyedDoor;
	public Transform EXPSocket;
	public GameObject managerobject;
	public AudioClip ExpSound;
	public int Life;
	public GameObject NextObjectiveMsg;
	
	public scriptPrisonDoor()
	{
		Life = 10;
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "RedLasers")
		{
			Life--;	
			SceneManager sceneCMD = (SceneManager) managerobject.GetComponent(typeof(SceneManager));
			SceneManager.score += 30;
	
			// The test is for exactly zero, so the door breaks on hit number Life, the 10th by
			// default.
			if (Life == 0)
			{
				Object.Instantiate(destroyedDoor, EXPSocket.position, EXPSocket.rotation);
				if (ExpSound) AudioSource.PlayClipAtPoint(ExpSound, transform.position);			
				gameObject.active = false;
				transform.position = new Vector3 (10000, 0, 0);
				if (NextObjectiveMsg) NextObjectiveMsg.SetActiveRecursively(true);
			}
		}
	}	
}
