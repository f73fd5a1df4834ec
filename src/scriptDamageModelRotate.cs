/*
 * Each frame, sets this object's rotation z component to the negated y component of the
 * Player-tagged object's rotation.
 */
using UnityEngine;

public class scriptDamageModelRotate : MonoBehaviour
{
	private Transform DamageTransform;
	public  Transform PlayerOBJ;
	
	void Start ()
	{
		DamageTransform = transform;
		// An object tagged "Player" must exist when Start runs.
		PlayerOBJ = GameObject.FindWithTag ("Player").transform;
	}

	/// <summary>
	/// Runs in LateUpdate so it reads the player's rotation after that frame's movement.
	/// </summary>
	void LateUpdate ()
	{
		Quaternion rot = DamageTransform.rotation;
		rot.z = -PlayerOBJ.rotation.y;
		DamageTransform.rotation = rot;
	}

    public void Main() {}
}
