/*
 * Runs a trigger zone around a mine: the first Xwing-tagged object to enter reports the kill,
 * spawns an explosion here, then deactivates the Mine and moves it away.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptMineBlastZone : MonoBehaviour
{
	public Transform MineExplosion;
	public GameObject managerobject;
	public GameObject Mine;
	private bool Exploding;

	public virtual void OnTriggerEnter(Collider other)
	{
		if(((Collider)other).gameObject.tag == "Xwing" && Exploding == false)
		{
			SceneManager scenemanager = (SceneManager)managerobject.GetComponent(typeof(SceneManager));
			// The flag stops later entries from counting or exploding the same mine again.
			Exploding = true;
			scenemanager.MineKilled();
			Instantiate(MineExplosion, transform.position, transform.rotation);
			Mine.SetActiveRecursively(false);
			Mine.transform.position = new Vector3(10000, 0, 0);
		}
	}


	public void Main()
	{

	}
}
