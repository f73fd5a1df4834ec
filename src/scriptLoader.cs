/*
 * Activates every object in tbObjects together with its children, waits one second and then loads
 * Level1.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class scriptLoader : MonoBehaviour
{
	public GameObject[] tbObjects;

	public scriptLoader()
	{
	}

	public IEnumerator Start()
	{
		int i	= default(int) ;
		i = 0;
		// An empty tbObjects array skips this loop and goes straight to the wait.
		while (i < UnityScript.Lang.Extensions.get_length((System.Array)tbObjects))
		{
			tbObjects[i].SetActiveRecursively(true);
			i++;
		}
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level1");
	}

	public virtual void Update()
	{
	}


	public void Main()
	{
	}
}
