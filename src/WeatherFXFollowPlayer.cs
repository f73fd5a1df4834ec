/*
 * Keeps a sky sphere centred on the player: it matches the player's x and z and sits 60 units
 * above the player's y.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WeatherFXFollowPlayer : MonoBehaviour
{
	public Transform SkySphereTransform;
	public GameObject PlayerOBJ;
	public Transform PlayerTransform;

	public IEnumerator Start()
	{
		// Finds the object tagged "Player" only after a one-second wait. Until then LateUpdate
		// depends on PlayerTransform and SkySphereTransform having been assigned in the inspector.
		yield return new WaitForSeconds(1);
		SkySphereTransform = transform;
		PlayerOBJ = GameObject.FindWithTag("Player");
		PlayerTransform = PlayerOBJ.transform;
	}

	/// <summary>
	/// Runs after all Update calls, so the sphere follows the player's final position for that
	/// frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		var tempf = PlayerTransform.position.x;
		var temp = SkySphereTransform.position;
		temp.x = tempf;
		SkySphereTransform.position = temp;
		tempf = PlayerTransform.position.z;
		temp = SkySphereTransform.position;
		temp.z = tempf;
		SkySphereTransform.position = temp;
		tempf = PlayerTransform.position.y + 60;
		temp = SkySphereTransform.position;
		temp.y = tempf;
		SkySphereTransform.position = temp;
	}

	public virtual void Main() {}
}
