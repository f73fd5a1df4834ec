/*
 * Places a random coin set, and possibly a random bonus, at each track part in parts. Parts 0 to
 * 15 are filled in Awake, and further parts are filled by a coroutine as the aircraft comes within
 * generationDistance of them. A second coroutine destroys spawned objects more than 10 units
 * behind the aircraft. Both coroutines tick every 0.2 seconds but act only while the game is
 * unpaused and the player is alive, and they share lastGeneratedLocationIndex.
 */
using System ;
using UnityEngine;
using System.Collections;

[Serializable]
public class ControllerMapGeneration : MonoBehaviour
{
	public Transform[] coinSets;
	public Transform[] parts;
	
	
	public Transform bonusTime;
	public Transform bonusShield;
	public Transform bonusWeapon;
	private Transform[] bonusTransforms;

	
	public virtual  void  Awake (){
		coinSetLocationScripts = new CoinSetPossibleLocation[coinSets.Length];
		// These arrays are indexed by part and hold null where nothing was spawned or generation
		// has not yet reached.
		coinSetObjects = new Transform[parts.Length];
		bonusObjects = new Transform[parts.Length];
		bonusTransforms = new Transform[3];
		bonusTransforms[0] = bonusTime;
		bonusTransforms[1] = bonusShield;
		bonusTransforms[2] = bonusWeapon;
	
	for(int i=0;i<coinSets.Length;i++)
			coinSetLocationScripts[i] = (CoinSetPossibleLocation)coinSets[i].GetComponent("CoinSetPossibleLocation");

	
		// Awake runs before Start, so the first sixteen parts are filled before the coroutines
		// begin. If parts is shorter, an error is logged for each missing index.
		for(int i = 0;i<=lastGeneratedLocationIndex;i++){
				generateCoinSet(i);			
				generateBonus(i);
		}
	}
	public float emptyCoinSetPercent = 0.1F;
	public float generationDistance ;
	public float bonusMinX;
	public float bonusMaxX;
	public float bonusMinY ;
	public float bonusMaxY ;
	public float bonusPartDistance = 2;
	public float emptyBonusPercent = 0.6F;
	private int bonusRandomIndex ;
	private Transform[] bonusObjects ;
	private Vector3 tempBonusPosition ;
	private int lastDeletedBonusIndex = -1;
	//coinset related
	private Transform[] coinSetObjects ;
	private CoinSetPossibleLocation[] coinSetLocationScripts ;
	private Vector3 tempCoinSetPosition ;
	private int coinSetRandomIndex ;
	private Transform currentPart ;
	private int lastGeneratedLocationIndex = 15 ;
	private int lastDeletedCoinIndex = -1;
	private bool hasDeleted = false;
	private bool hasGenerated= false;
	private float updateTimeForGenerationAndDeletion = 0.2F ;
	public virtual  void  generateBonus ( int locationIndex  ){
		
			if(locationIndex <parts.Length)
			{	
				currentPart = parts[locationIndex];	
				// With emptyBonusPercent 0.6, the truncated roll over 0 to 4.8 gives 0, 1 or 2 to
				// pick time, shield or weapon, and gives 3 or 4 to leave the part without a bonus.
				bonusRandomIndex = (int)(UnityEngine.Random.Range(0.0F,3.0F*(1+emptyBonusPercent)));
				if(bonusRandomIndex < 3)
				{
					tempBonusPosition.x = UnityEngine.Random.Range(bonusMinX,bonusMaxX);
					tempBonusPosition.y = UnityEngine.Random.Range(bonusMinY,bonusMaxY);
					tempBonusPosition.z = currentPart.position.z+bonusPartDistance;
					bonusObjects[locationIndex] = (Transform)Instantiate(bonusTransforms[bonusRandomIndex],tempBonusPosition,Quaternion.identity);
				}
				else
					bonusObjects[locationIndex]=null;						
			}
			else
				Debug.Log("Error bonus generation at"+locationIndex);
	}
	public virtual  void  generateCoinSet ( int locationIndex  ){
				
			if(locationIndex <parts.Length)
				{	
				currentPart = parts[locationIndex];	
				// With 5 coin sets and emptyCoinSetPercent 0.1, the roll spans 0 to 5.5, so index
				// 5 means the part gets no coin set.
				coinSetRandomIndex = (int)(UnityEngine.Random.Range(0.0F,(coinSets.Length*(1+emptyCoinSetPercent))));
				if(coinSetRandomIndex < coinSets.Length)
				{
					// Each coin set prefab's CoinSetPossibleLocation gives the x and y range it
					// may be placed in.
					tempCoinSetPosition.x = UnityEngine.Random.Range(coinSetLocationScripts[coinSetRandomIndex].possibleMinX,coinSetLocationScripts[coinSetRandomIndex].possibleMaxX);
					tempCoinSetPosition.y = UnityEngine.Random.Range(coinSetLocationScripts[coinSetRandomIndex].possibleMinY,coinSetLocationScripts[coinSetRandomIndex].possibleMaxY);
					tempCoinSetPosition.z = currentPart.position.z;
					coinSetObjects[locationIndex] = (Transform)Instantiate(coinSets[coinSetRandomIndex],tempCoinSetPosition,coinSets[coinSetRandomIndex].rotation);
				}
				else
					coinSetObjects[locationIndex]=null;						
				}
			else
				Debug.Log("Error coin set generation at"+locationIndex);
	}
	
	public virtual  IEnumerator  checkMapToGenerate (){
		while(true)
		{
			yield return new WaitForSeconds(updateTimeForGenerationAndDeletion);
			if(!ControllerXCode.isGamePaused && ControllerXCode.isUserAlive)
			{
				// The inner loop keeps generating while each next part is already in range, so
				// several parts can be filled in one tick. It stops at the first part that is out
				// of range, missing, or past the array end.
				while(true)
				{
					if(lastGeneratedLocationIndex+1 < parts.Length && parts[lastGeneratedLocationIndex+1])
					{
						if(parts[lastGeneratedLocationIndex+1].position.z<(ControllerXCode.currentAircraftTransform.position.z+generationDistance))
						{
							generateCoinSet(lastGeneratedLocationIndex+1); 					
							generateBonus(lastGeneratedLocationIndex+1); 	
							lastGeneratedLocationIndex++;
							hasGenerated = true;
						}
						else
							hasGenerated = false;
					}
					else
						hasGenerated = false;
					
					if(!hasGenerated)
						break;
				}
			}
		}
	}
	
	public virtual  IEnumerator  checkMapToDelete (){
		while(true)
		{
			yield return new WaitForSeconds(updateTimeForGenerationAndDeletion);
			if(!ControllerXCode.isGamePaused && ControllerXCode.isUserAlive)
			{
				while(true)
				{
					if(lastDeletedCoinIndex+1 < coinSetObjects.Length && coinSetObjects[lastDeletedCoinIndex+1] )
					{
						if(coinSetObjects[lastDeletedCoinIndex+1].position.z<(ControllerXCode.currentAircraftTransform.position.z-10))
						{
							Destroy(coinSetObjects[lastDeletedCoinIndex+1].gameObject); 					
							lastDeletedCoinIndex++;
							hasDeleted = true;
						}
						else
							hasDeleted = false;
						
					}
					else if(lastDeletedCoinIndex+1 < coinSetObjects.Length && lastDeletedCoinIndex+1 <= lastGeneratedLocationIndex)
					{
						lastDeletedCoinIndex++;
						hasDeleted = true;
					}
					else
						hasDeleted = false;
						
					// Bonus deletion advances at most one slot per pass and leaves hasDeleted
					// alone, so it keeps going only while coin sets are being cleared.
					if(lastDeletedBonusIndex+1 < bonusObjects.Length && bonusObjects[lastDeletedBonusIndex+1])
					{
						if(bonusObjects[lastDeletedBonusIndex+1].position.z<(ControllerXCode.currentAircraftTransform.position.z-10))
						{
							Destroy(bonusObjects[lastDeletedBonusIndex+1].gameObject); 					
							lastDeletedBonusIndex++;
						}
					}else if(lastDeletedBonusIndex+1 < bonusObjects.Length && lastDeletedBonusIndex+1 <= lastGeneratedLocationIndex)
					{
						lastDeletedBonusIndex++;
					}
					
					if(!hasDeleted)
						break;
				}
			}
		}
	}

	// Use this for initialization
	public virtual  void  Start (){
		StartCoroutine(checkMapToGenerate());
		StartCoroutine(checkMapToDelete());
	}
}
