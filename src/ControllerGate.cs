/*
 * Sets up each object tagged Gate when the scene starts, reading the sector from its parent's name
 * and the gate number from its own name. Gates in sector levels 1 and 2 get a disabled Animation
 * component. Level 1 gates also get a trigger BoxCollider and, by a weighted random roll, possibly
 * a clip from their gate number's array, posed at its first frame, plus a GateAnimation script
 * with a per-sector start distance. Level 3 gates are left untouched.
 */
using System ;
using UnityEngine;

[Serializable]
public class ControllerGate : MonoBehaviour
{
	public AnimationClip[] animationsLevel1Gate1;
	public AnimationClip[] animationsLevel1Gate2;
	public AnimationClip[] animationsLevel1Gate3;
	public AnimationClip[] animationsLevel1Gate4;
	public float[] staticGatePercentOnSectors;
	public float[] distanceFromAircraftToStartAnimationBySector;
	public virtual void  Start (){
		GameObject[] gates = GameObject.FindGameObjectsWithTag("Gate");
		Debug.Log("There are " + gates.Length + " Gate objects to change! ");	
		int count = 0;
		
		foreach(GameObject uaa in gates) {
			count++;
			
			string gateName = uaa.name;
			// This reads the parent's name, so each tagged gate needs a parent transform.
			string gateParentName = uaa.transform.parent.name;
			int sectorLevelNumber = getSectorLevelNumber(gateParentName);
			int sectorNumber = getSectorNumber(gateParentName);
			int gateNumber = getGateNumber(gateName);
			
			if(sectorLevelNumber == 1 || sectorLevelNumber ==2)
			setGatePositionAndAnimation(uaa,gateNumber,sectorNumber,sectorLevelNumber);
			
		}
	}
	public virtual int getGateNumber(string gateName){
		
		int gateNumber = 0;
		// A name such as "Gate03.x" gives 3. A name with none of the markers gives 0, which later
		// selects no clip.
		if(gateName.Contains("G1") || gateName.Contains("Gate01."))
			gateNumber = 1;
		else if(gateName.Contains("G2") || gateName.Contains("Gate02."))
			gateNumber = 2;
		else if(gateName.Contains("G3") || gateName.Contains("Gate03."))
			gateNumber = 3;
		else if(gateName.Contains("G4") || gateName.Contains("Gate04."))
			gateNumber = 4;
		else
			gateNumber = 0;
		
		return gateNumber;
	}
	public virtual int getSectorLevelNumber(string gateParentName){
		
		int sectorLevelNumber = 0;
		// Sector 1 needs "S1_", so S10, S11 and S12 do not match it. S10 gives level 2, while S11
		// and S12 fall through to level 3 and are skipped in Start.
		if(gateParentName.Contains("S1_") || gateParentName.Contains("S2") || gateParentName.Contains("S3") || gateParentName.Contains("S4") || gateParentName.Contains("S5"))
			sectorLevelNumber = 1;
		else if(gateParentName.Contains("S6") || gateParentName.Contains("S7") || gateParentName.Contains("S8") || gateParentName.Contains("S9") || gateParentName.Contains("S10"))
			sectorLevelNumber = 2;
		else
			sectorLevelNumber = 3;
		
		return sectorLevelNumber;
	}
	public virtual int getSectorNumber(string gateParentName){
		
		int sectorNumber = 0;
		if(gateParentName.Contains("S1_"))
			sectorNumber = 1;
		else if(gateParentName.Contains("S2") )
			sectorNumber = 2;
		else if(gateParentName.Contains("S3") )
			sectorNumber = 3;
		else if(gateParentName.Contains("S4"))
			sectorNumber = 4;
		else if(gateParentName.Contains("S5"))
			sectorNumber = 5;
		else if(gateParentName.Contains("S6"))
			sectorNumber = 6;
		else if(gateParentName.Contains("S7"))
			sectorNumber = 7;
		else if(gateParentName.Contains("S8"))
			sectorNumber = 8;
		else if(gateParentName.Contains("S9"))
			sectorNumber = 9;
		else if(gateParentName.Contains("S10"))
			sectorNumber = 10;
		else if(gateParentName.Contains("S11"))
			sectorNumber = 11;
		else if(gateParentName.Contains("S12"))
			sectorNumber = 12;
		else
			sectorNumber = 0;
		
		return sectorNumber;
	}
	/// <summary>
	/// Returns 0 to maxValueExlusive-1 in equal shares of (100 - percentForMax)%, or
	/// maxValueExlusive for the rest. With 3 and 40, divider is 20: a roll of up to 20 gives 0, up
	/// to 40 gives 1, up to 60 gives 2, and above 60 gives 3.
	/// </summary>
	public virtual int getRandomIndex(int maxValueExlusive,float percentForMax){
		int randomIndex = maxValueExlusive;
		// The modulo folds a roll of exactly 100 back to 0.
		float randomFloat = UnityEngine.Random.Range(0.0F,100F)%100;
		float divider = (100.0f-percentForMax)/maxValueExlusive;
		
		for(int i = 1;i<=maxValueExlusive;i++)
		{
			if(randomFloat<=(divider*i))
			{
				randomIndex = i-1;
				break;
			}
		}
				
		return randomIndex;
	}
	private Animation addedAnimation;
	private GateAnimation scriptGateAnimation;
	private BoxCollider addedBoxCollider;
	private MeshCollider addedMeshCollider;
	private AnimationClip randomAnimationClip; 
	public virtual void  setGatePositionAndAnimation (GameObject gateObject ,int gateNumber ,int sectorNumber ,int sectorLevelNumber ){
		int randomAnimationIndex = 0;
		int randomCoinSetIndex = 0;
		if(sectorLevelNumber==1)
		{
			// The per-sector arrays are read at sectorNumber-1, so sector 1 uses element 0. An
			// index past the end of the clip array, such as 3 for three clips, leaves the clip
			// null, so the gate stays static.
			randomAnimationIndex = getRandomIndex(3,staticGatePercentOnSectors[sectorNumber-1]);
			if(gateNumber==1 && randomAnimationIndex<animationsLevel1Gate1.Length)
				randomAnimationClip = animationsLevel1Gate1[randomAnimationIndex];
			else if(gateNumber==2 && randomAnimationIndex<animationsLevel1Gate2.Length)
				randomAnimationClip = animationsLevel1Gate2[randomAnimationIndex];
			else if(gateNumber==3 && randomAnimationIndex<animationsLevel1Gate3.Length)
				randomAnimationClip = animationsLevel1Gate3[randomAnimationIndex];
			else if(gateNumber==4 && randomAnimationIndex<animationsLevel1Gate4.Length)
				randomAnimationClip = animationsLevel1Gate4[randomAnimationIndex];
			else
				randomAnimationClip = null;
			
			addedBoxCollider = (BoxCollider)gateObject.AddComponent(typeof(BoxCollider));
			addedBoxCollider.isTrigger = true;
		}
		else
			randomAnimationClip = null;
		
		
		addedAnimation = (Animation)gateObject.AddComponent("Animation");
		addedAnimation.enabled = false;
		if(randomAnimationClip)
			{
				addedAnimation.AddClip(randomAnimationClip , randomAnimationClip.name );			
				addedAnimation.clip =  randomAnimationClip;
				addedAnimation.playAutomatically = false;
				AnimationState tempState = addedAnimation[randomAnimationClip.name];
				tempState.weight = 1.0F;
				tempState.enabled = true;
				tempState.normalizedTime = 0.0f;
				// Sampling at time 0 with weight 1 puts the gate in the clip's first pose now;
				// stopping and disabling the component keeps it in that pose until the clip is
				// played.
				addedAnimation.Sample();
				addedAnimation.Stop();
				addedAnimation.enabled = false;
				scriptGateAnimation = (GateAnimation)gateObject.AddComponent(typeof(GateAnimation));
				scriptGateAnimation.distanceFromAircraft = distanceFromAircraftToStartAnimationBySector[sectorNumber-1];
			}
	}
}
