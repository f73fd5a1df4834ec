/*
 * Counts TieFighter trigger contacts against a starting strength of three and removes the shield
 * object once strength reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class scriptMainShield : MonoBehaviour {

	public int shieldStrength = 3;

	public virtual void OnTriggerEnter (Collider other)
	{
		if(other.tag == "TieFighter")
		{
			shieldStrength -= 1;		
		}
	}
	
	public virtual void Update ()
	{
	
		if (shieldStrength <= 0)
		   Destroy(gameObject);
	
	}
}
