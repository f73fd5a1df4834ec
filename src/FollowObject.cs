/*
 * Each frame after all updates, snaps this object onto Xform's position, but only while it is
 * already within 1000 units of it.
 */
using UnityEngine;
 
[System.Serializable]
public class FollowObject : MonoBehaviour 
{

	private Transform MyXform;
	public Transform Xform;

	public void Awake()
	{
		MyXform = transform;
	}

	public void LateUpdate() 
	{
		 if (Xform)
		 {
		 	 if( (MyXform.position - Xform.position).sqrMagnitude < 1000*1000)
			 {		 	
				 MyXform.position = Xform.position;
			 }
		 }
	}	
}
