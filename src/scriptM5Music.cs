/*
 * Destroy removes the entire game object this component is attached to.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptM5Music : MonoBehaviour
{

	public virtual void Destroy()
	{
		Object.Destroy(gameObject);
	}


	public void Main()
	{

	}
}
