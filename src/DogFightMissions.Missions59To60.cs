/*
 * Each method starts one dogfight mission from the menu. If the saved progress in PlayerPrefs
 * unlocks the mission, it sets three AIModule flags and copies that mission's fields (mission,
 * enemy craft, squad size, waves, wingmen) into static DogFightManager fields. It then turns the
 * mission's difficulty into AI flags and its stage into a scene name. Last, it marks the menu as
 * in dogfight mode, resets the selected craft and loads the hangar scene. The settings live in
 * static fields, which keep their values across a scene load, so every write must happen before
 * Application.LoadLevel is called.
 */
using UnityEngine;
public partial class DogFightMissions : MonoBehaviour {
	/// <summary>
	/// Does anything only when "D1" is at least 59 and "DOGFIGHTS2" is at least 1; otherwise it
	/// returns with no state changed. PlayerPrefs.GetInt returns 0 for a missing key, so a save
	/// without these keys never passes; for example, D1 = 58 does nothing.
	/// </summary>
	public virtual  void  DogFightM59(){
		if(PlayerPrefs.GetInt("D1") >= 59 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1 ){
			// These flags are only ever set true here, never cleared, so they stay set after this
			// call.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M59;
			DogFightManager.EnemyCraft = M59EnemyCraft;
			DogFightManager.SquadSize = M59SquadSize;
			DogFightManager.Waves = M59Waves;
			DogFightManager.LeftWingman = M59LeftWingman;
			DogFightManager.RightWingman = M59RightWingman;
			// Sets exactly one of the three AI flags true; if the difficulty matches none of the
			// three values, the flags keep whatever an earlier call left.
			if(M59Difficulty == Difficulty.EASY){
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;

			}else if(M59Difficulty == Difficulty.MEDIUM){
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;

			}else if(M59Difficulty == Difficulty.HARD){
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Each listed stage maps to the scene named "DogFight" plus the stage name; a stage
			// not in this chain leaves LevelToLoad at its previous value.
			if(M59Stage == Stages.OrrimarDay){
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			}else if(M59Stage == Stages.OrrimarSpace){
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			}else if(M59Stage == Stages.OrrimarDusk){
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			}else if(M59Stage == Stages.ArdusaiSpace){
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			}else if(M59Stage == Stages.ArdusaiDay){
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			}else if(M59Stage == Stages.ArdusaiNight){
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			}else if(M59Stage == Stages.CaliosSpace){
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			}else if(M59Stage == Stages.CaliosDay){
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			}else if(M59Stage == Stages.CaliosDusk){
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			}else if(M59Stage == Stages.CaliosSpace2){
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			}else if(M59Stage == Stages.MazzureDay){
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			}else if(M59Stage == Stages.MazzureSpace){
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			}else if(M59Stage == Stages.MazzureDay2){
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			}else if(M59Stage == Stages.VolcathSpace){
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			}else if(M59Stage == Stages.VolcathMoon){
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			}else if(M59Stage == Stages.VolcathDay){
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			}else if(M59Stage == Stages.HadiumPrimeSpace){
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			}else if(M59Stage == Stages.HadiumPrimeDay){
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			}else if(M59Stage == Stages.ElysiaSpace){
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			}else if(M59Stage == Stages.OblivionShip){
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			}
			MenuManager.IsDogfights = true;
			// Selected craft goes back to index 0 each time a mission is started.
			HangarManager.SelectedCraft = 0;
			// Must stay last, because the scene change relies on all the static values above
			// already being written.
			Application.LoadLevel("ReliantHangar" );
		}
	}
	/// <summary>
	/// Same steps as DogFightM59 but with a threshold of 60 and the M60 fields; a change to one
	/// method has to be made in the other to keep them alike.
	/// </summary>
	public virtual  void  DogFightM60(){
		// A save with D1 = 60 passes both this check and the one in DogFightM59, while D1 = 59
		// unlocks only the earlier mission.
		if(PlayerPrefs.GetInt("D1") >= 60 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1 ){
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M60;
			DogFightManager.EnemyCraft = M60EnemyCraft;
			DogFightManager.SquadSize = M60SquadSize;
			DogFightManager.Waves = M60Waves;
			DogFightManager.LeftWingman = M60LeftWingman;
			DogFightManager.RightWingman = M60RightWingman;
			if(M60Difficulty == Difficulty.EASY){
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;

			}else if(M60Difficulty == Difficulty.MEDIUM){
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;

			}else if(M60Difficulty == Difficulty.HARD){
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			if(M60Stage == Stages.OrrimarDay){
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			}else if(M60Stage == Stages.OrrimarSpace){
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			}else if(M60Stage == Stages.OrrimarDusk){
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			}else if(M60Stage == Stages.ArdusaiSpace){
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			}else if(M60Stage == Stages.ArdusaiDay){
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			}else if(M60Stage == Stages.ArdusaiNight){
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			}else if(M60Stage == Stages.CaliosSpace){
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			}else if(M60Stage == Stages.CaliosDay){
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			}else if(M60Stage == Stages.CaliosDusk){
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			}else if(M60Stage == Stages.CaliosSpace2){
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			}else if(M60Stage == Stages.MazzureDay){
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			}else if(M60Stage == Stages.MazzureSpace){
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			}else if(M60Stage == Stages.MazzureDay2){
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			}else if(M60Stage == Stages.VolcathSpace){
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			}else if(M60Stage == Stages.VolcathMoon){
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			}else if(M60Stage == Stages.VolcathDay){
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			}else if(M60Stage == Stages.HadiumPrimeSpace){
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			}else if(M60Stage == Stages.HadiumPrimeDay){
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			}else if(M60Stage == Stages.ElysiaSpace){
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			}else if(M60Stage == Stages.OblivionShip){
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			}
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar" );
		}
	}
}
