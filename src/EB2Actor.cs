/*
 * On Start, picks the enemy prefab for the MissionManager's third squad from Actors, using the
 * suffix of the static MissionManager.SelectedShip name. No suffix maps to 0, "-B" to 1, "-G" to
 * 2, "-W" to 3 and "-Y" to 4. The four ship families listed share this same mapping. Actors needs
 * at least five entries for the "-Y" names to work, and a MissionManager must sit on the same
 * GameObject.
 */
using UnityEngine;
[System.Serializable]
public class EB2Actor : MonoBehaviour {
	public MissionManager MissionCMD;
	public scriptTiefighter[] Actors;
    public EB2Actor() {
    }
    public virtual void Start() {
		// If no MissionManager is attached, this returns null and the next assignment throws.
		MissionCMD = (MissionManager) GetComponent(typeof(MissionManager));
		// The comparisons are exact and case-sensitive, so a name with different spacing or casing
		// falls through to the final else branch.
		if(MissionManager.SelectedShip == "E15 STARFIGHTER"){
			MissionCMD.Squad3EnemyPrefab = Actors[0];
		}else if(MissionManager.SelectedShip == "E15 STARFIGHTER-B"){
			MissionCMD.Squad3EnemyPrefab = Actors[1];
		}else if(MissionManager.SelectedShip == "E15 STARFIGHTER-G"){
			MissionCMD.Squad3EnemyPrefab = Actors[2];
		}else if(MissionManager.SelectedShip == "E15 STARFIGHTER-W"){
			MissionCMD.Squad3EnemyPrefab = Actors[3];
		}else if(MissionManager.SelectedShip == "E15 STARFIGHTER-Y"){
			MissionCMD.Squad3EnemyPrefab = Actors[4];
		}
		//EB2
		else if(MissionManager.SelectedShip == "EB2 STAR BOMBER"){
			MissionCMD.Squad3EnemyPrefab = Actors[0];
		}else if(MissionManager.SelectedShip == "EB2 STAR BOMBER-B"){
			MissionCMD.Squad3EnemyPrefab = Actors[1];
		}else if(MissionManager.SelectedShip == "EB2 STAR BOMBER-G"){
			MissionCMD.Squad3EnemyPrefab = Actors[2];
		}else if(MissionManager.SelectedShip == "EB2 STAR BOMBER-W"){
			MissionCMD.Squad3EnemyPrefab = Actors[3];
		}else if(MissionManager.SelectedShip == "EB2 STAR BOMBER-Y"){
			MissionCMD.Squad3EnemyPrefab = Actors[4];
		}

		//E17
		else if(MissionManager.SelectedShip == "E17 INTERCEPTOR"){
			MissionCMD.Squad3EnemyPrefab = Actors[0];
		}else if(MissionManager.SelectedShip == "E17 INTERCEPTOR-B"){
			MissionCMD.Squad3EnemyPrefab = Actors[1];
		}else if(MissionManager.SelectedShip == "E17 INTERCEPTOR-G"){
			MissionCMD.Squad3EnemyPrefab = Actors[2];
		}else if(MissionManager.SelectedShip == "E17 INTERCEPTOR-W"){
			MissionCMD.Squad3EnemyPrefab = Actors[3];
		}else if(MissionManager.SelectedShip == "E17 INTERCEPTOR-Y"){
			MissionCMD.Squad3EnemyPrefab = Actors[4];
		}
		//E22
		else if(MissionManager.SelectedShip == "E22 ASSAULT FIGHTER"){
			MissionCMD.Squad3EnemyPrefab = Actors[0];
		}else if(MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-B"){
			MissionCMD.Squad3EnemyPrefab = Actors[1];
		}else if(MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-G"){
			MissionCMD.Squad3EnemyPrefab = Actors[2];
		}else if(MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-W"){
			MissionCMD.Squad3EnemyPrefab = Actors[3];
		}else if(MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-Y"){
			MissionCMD.Squad3EnemyPrefab = Actors[4];
		}else{
			// Any other ship name, including null, gets the first prefab.
			MissionCMD.Squad3EnemyPrefab = Actors[0];
		}
	}
}
