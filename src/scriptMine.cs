/*
 * Handles a mine that red lasers can shoot. Each hit adds 30 to SceneManager.score and removes one
 * of four lives. The fourth hit reports the kill, spawns an explosion, deactivates the mine and
 * moves it far away.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptMine : MonoBehaviour
{
	private int MineLife;
	private bool Exploding;
	public Transform MineExplosion;
	public GameObject managerobject;


	public scriptMine()
	{
		MineLife = 4;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if(((Collider)other).gameObject.tag == "RedLasers" && Exploding == false)
		{
			MineLife -= 1;
			SceneManager scenemanager = (SceneManager)managerobject.GetComponent(typeof(SceneManager));
			SceneManager.score += 30;
			if(MineLife <= 0)
			{
				// Setting Exploding ignores any laser hits that arrive after the kill.
				Exploding = true;
				scenemanager.MineKilled();
				Instantiate(MineExplosion, transform.position, transform.rotation);
				gameObject.active = false;
				transform.position = new Vector3(10000, 0, 0);
			}
		}
	}


	public void Main()
	{

	}
}
