/*
 * Key R starts a right roll and key E a left roll, each a full turn about the local z axis done
 * with AniMate. A roll starts only when none is running here and neither shared flag is set in
 * scriptXwingOpen. The flags and Rolling stay set for one second, longer than the half-second
 * animation, so holding the key cannot restart a roll mid-turn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class scriptBarrelRoll : MonoBehaviour {				  	
	
	public bool Rolling;
	
	public virtual void Start()
	{
	Rolling = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// If both keys are held, R wins, because its branch sets the flags that block E in the same
	// frame.
	if(Input.GetKey("r") && !scriptXwingOpen.RollR && !scriptXwingOpen.RollL && !Rolling)
	 {
	  scriptXwingOpen.RollR = true;
	  StartCoroutine (RollRight());
	  Rolling = true;		
	 }
	 
	if(Input.GetKey("e") && !scriptXwingOpen.RollR && !scriptXwingOpen.RollL && !Rolling)
	 {
	  scriptXwingOpen.RollL = true;
	  StartCoroutine (RollLeft());
	  Rolling = true;	
	 }
	}
	
	public virtual IEnumerator RollRight (){
	     // By adds -360 degrees on z relative to the current angles over 0.5 seconds.
	     Ani.Mate.By(transform, .5f, new Hashtable { { "eulerAngles", new Vector3(0,0,-360) } });
	     yield return new WaitForSeconds (1);
	     scriptXwingOpen.RollR = false;
	     Rolling = false;
	  }
	  
	public virtual IEnumerator  RollLeft (){
	     Ani.Mate.By(transform, .5f, new Hashtable { { "eulerAngles", new Vector3(0,0,360) } });
	     yield return new WaitForSeconds (1);
	     scriptXwingOpen.RollL = false;
	     Rolling = false;
	  }
}
