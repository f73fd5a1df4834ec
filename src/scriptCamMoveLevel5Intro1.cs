/*
 * Slides the object along its local x axis, then destroys it after six seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptCamMoveLevel5Intro1 : MonoBehaviour
{
	IEnumerator Start()
    {
		yield return new WaitForSeconds (6);
		Destroy(this.gameObject);
    }

	void Update()
	{
		// At 10 units per second for the 6 seconds before Destroy, the object travels about 60
		// units along its negative local x axis.
		transform.Translate(-10 * Time.deltaTime,0,0); 
	}

    public void Main() {}
}
