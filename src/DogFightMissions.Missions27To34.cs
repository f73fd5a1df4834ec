/*
 * Starts dogfight missions 27 to 34. Each public method checks two saved progress counters in
 * PlayerPrefs. When both allow it, the method copies that mission's fields into static fields on
 * AIModule, DogFightManager, HangarManager and MenuManager, then loads the ReliantHangar scene.
 * These static fields are the only hand-off between the caller and the scenes that follow, so
 * every value is written before the scene load is requested. The methods differ only in the
 * progress threshold, the unlock key checked and which per-mission fields are copied. If the check
 * fails, the method returns without touching any shared state.
 */
using UnityEngine;

public partial class DogFightMissions : MonoBehaviour {
	
	//A large number of similarly completed dogfights, each allotted to a number between 27 and 34, thus these dogfights can be widely varied if changed upon making a new mission.
	public virtual void  DogFightM27 (){
		// PlayerPrefs.GetInt returns the given default of 0 when a key was never saved, so a fresh
		// profile fails both tests and nothing happens. D1 must be at least this mission's number.
		// With D1 at 28, this method and DogFightM28 proceed, while DogFightM29 through
		// DogFightM34 return silently. DOGFIGHTS1 unlocks missions 27 to 30 as a group, and any
		// stored value of 1 or more counts.
		if (PlayerPrefs.GetInt("D1", 0) >= 27 && PlayerPrefs.GetInt("DOGFIGHTS1", 0) >= 1) {
			// These three AIModule flags are set to true on every successful launch in this file,
			// and no code here sets them back to false. Because they are static, they stay set for
			// whatever runs after this call.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// From here on, each DogFightManager field this method touches is overwritten with
			// mission 27's value. This keeps the roster, squad size, wave count and wingmen left
			// by a previously launched mission from carrying over.
			DogFightManager.DogFightMission = M27;
			DogFightManager.EnemyCraft = M27EnemyCraft ;	
			  
			DogFightManager.SquadSize= M27SquadSize;	

			DogFightManager.Waves = M27Waves;
			DogFightManager.LeftWingman = M27LeftWingman;
			DogFightManager.RightWingman = M27RightWingman;
			// The three AI flags work as a one-hot choice, so a matched branch leaves exactly one
			// of EasyAI, MediumAI and HardAI true. If M27Difficulty is none of EASY, MEDIUM or
			// HARD, no branch runs and all three flags keep whatever an earlier launch left in
			// them.
			if (M27Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M27Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M27Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Each stage maps to a scene named DogFight followed by the stage's name, so
			// Stages.CaliosDusk becomes DogFightCaliosDusk. The name is only stored in
			// HangarManager.LevelToLoad here, because this method itself loads the hangar, not the
			// fight scene. A stage value with no matching branch leaves LevelToLoad at its prior
			// value.
			if(M27Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M27Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M27Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M27Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M27Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M27Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M27Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M27Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M27Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M27Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M27Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M27Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M27Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M27Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M27Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M27Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M27Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M27Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M27Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M27Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			// IsDogfights is set before the scene change, so the flag is already in place when
			// ReliantHangar starts.
			MenuManager.IsDogfights = true;
			// SelectedCraft is reset to index 0, so a craft chosen in the hangar for an earlier
			// mission is not carried into this one.
			HangarManager.SelectedCraft=0;
			// Loading by name requires a scene called ReliantHangar in the build's scene list.
			// This is the last step, after every shared field has been written, so later scenes
			// see the complete setup for mission 27.
			Application.LoadLevel("ReliantHangar");
			
		} 
	}
	
	public virtual void  DogFightM28 (){
		// This is the same two-part gate with the threshold raised to 28. For example, D1 = 27
		// lets DogFightM27 through but stops this call.
		if (PlayerPrefs.GetInt("D1", 0) >= 28 && PlayerPrefs.GetInt("DOGFIGHTS1", 0) >= 1) {
			// No line in this method reads these flags, so their position within the setup block
			// does not matter. What matters is that they come before the scene load.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M28;
			DogFightManager.EnemyCraft = M28EnemyCraft ;	
			  
			DogFightManager.SquadSize= M28SquadSize;	

			DogFightManager.Waves = M28Waves;
			DogFightManager.LeftWingman = M28LeftWingman;
			DogFightManager.RightWingman = M28RightWingman;
			// Calling DogFightM27 and then DogFightM28 in one session works because each matched
			// branch writes all three flags. A branch that set only one flag would leave the
			// earlier mission's choice set beside it.
			if (M28Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M28Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M28Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// The else-if chain compares M28Stage with each stage in turn and stops at the first
			// match, so at most one assignment to LevelToLoad runs per call.
			if(M28Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M28Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M28Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M28Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M28Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M28Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M28Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M28Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M28Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M28Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M28Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M28Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M28Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M28Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M28Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M28Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M28Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M28Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M28Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M28Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			// As in the other methods, these last three steps run only when the gate passed, so a
			// blocked call leaves the menu state and current scene untouched.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			Application.LoadLevel("ReliantHangar");
		} 
	}
	
	public virtual void  DogFightM29 (){
		// Both conditions must hold, and && stops at the first false test. D1 = 29 with DOGFIGHTS1
		// = 1 passes, but D1 = 29 with DOGFIGHTS1 = 0 fails, and DOGFIGHTS1 is then never read.
		if (PlayerPrefs.GetInt("D1", 0) >= 29 && PlayerPrefs.GetInt("DOGFIGHTS1", 0) >= 1) {
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The six assignments starting here copy mission 29's values unchanged. To change what
			// mission 29 plays, edit the M29 fields rather than this method.
			DogFightManager.DogFightMission = M29;
			DogFightManager.EnemyCraft = M29EnemyCraft ;	
			  
			DogFightManager.SquadSize= M29SquadSize;	

			DogFightManager.Waves = M29Waves;
			DogFightManager.LeftWingman = M29LeftWingman;
			DogFightManager.RightWingman = M29RightWingman;
			// The same three flags are written in every branch, so the order of the EASY, MEDIUM
			// and HARD tests does not change the result.
			if (M29Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M29Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M29Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Mission 29's stage is resolved with the same twenty-branch chain as every sibling
			// method, so the same stage value always yields the same scene name whichever mission
			// chose it.
			if(M29Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M29Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M29Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M29Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M29Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M29Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M29Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M29Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M29Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M29Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M29Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M29Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M29Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M29Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M29Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M29Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M29Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M29Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M29Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M29Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			// The dogfight flag and craft reset are repeated in every mission method, so starting
			// any one mission alone is enough to put the hangar into this state.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			Application.LoadLevel("ReliantHangar");
		} 
	}
	
	public virtual void  DogFightM30 (){
		// Mission 30 is the last one unlocked by DOGFIGHTS1, and DogFightM31 onward check
		// DOGFIGHTS2 instead. A profile with DOGFIGHTS1 = 1, DOGFIGHTS2 = 0 and D1 = 34 can start
		// missions 27 to 30 but none of 31 to 34.
		if (PlayerPrefs.GetInt("D1", 0) >= 30 && PlayerPrefs.GetInt("DOGFIGHTS1", 0) >= 1) {
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission 30's fields feed the same static targets as every other mission, so the last
			// method to pass its gate decides what the next fight uses.
			DogFightManager.DogFightMission = M30;
			DogFightManager.EnemyCraft = M30EnemyCraft ;	
			  
			DogFightManager.SquadSize= M30SquadSize;	

			DogFightManager.Waves = M30Waves;
			DogFightManager.LeftWingman = M30LeftWingman;
			DogFightManager.RightWingman = M30RightWingman;
			if (M30Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M30Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M30Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// If M30Stage matches no branch, LevelToLoad still holds the scene from the previous
			// launch, or its initial value if none ran.
			if(M30Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M30Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M30Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M30Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M30Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M30Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M30Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M30Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M30Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M30Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M30Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M30Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M30Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M30Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M30Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M30Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M30Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M30Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M30Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M30Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			// The hangar scene is the same for every mission. Only the stored LevelToLoad and
			// DogFightManager values distinguish mission 30 from its siblings.
			Application.LoadLevel("ReliantHangar");
		} 
	}
	
	public virtual void  DogFightM31 (){
		// The unlock key switches to DOGFIGHTS2 here. The two keys are read independently, so
		// DOGFIGHTS2 alone opens missions 31 to 34 even when DOGFIGHTS1 is 0, as long as D1 has
		// reached the mission number.
		if (PlayerPrefs.GetInt("D1", 0) >= 31 && PlayerPrefs.GetInt("DOGFIGHTS2", 0) >= 1) {
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission 31 starts the second group of four, but apart from the key it is set up
			// exactly like missions 27 to 30, with its own M31 fields.
			DogFightManager.DogFightMission = M31;
			DogFightManager.EnemyCraft = M31EnemyCraft ;	
			  
			DogFightManager.SquadSize= M31SquadSize;	

			DogFightManager.Waves = M31Waves;
			DogFightManager.LeftWingman = M31LeftWingman;
			DogFightManager.RightWingman = M31RightWingman;
			// After this block, exactly one AI flag is true for any of the three recognised
			// difficulty values.
			if (M31Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M31Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M31Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// The chain lists twenty stages. Any further Stages value needs a matching branch in
			// each of the eight methods, or that stage silently reuses the previous LevelToLoad.
			if(M31Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M31Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M31Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M31Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M31Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M31Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M31Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M31Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M31Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M31Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M31Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M31Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M31Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M31Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M31Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M31Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M31Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M31Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M31Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M31Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			Application.LoadLevel("ReliantHangar");
		} 
	}
	
	public virtual void  DogFightM32 (){
		// With D1 = 31 and DOGFIGHTS2 = 1, mission 31 opens but this one does not, because D1 must
		// be 32 or more.
		if (PlayerPrefs.GetInt("D1", 0) >= 32 && PlayerPrefs.GetInt("DOGFIGHTS2", 0) >= 1) {
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Only the M32 fields feed this launch, so editing mission 31 or mission 33 has no
			// effect here.
			DogFightManager.DogFightMission = M32;
			DogFightManager.EnemyCraft = M32EnemyCraft ;	
			  
			DogFightManager.SquadSize= M32SquadSize;	

			DogFightManager.Waves = M32Waves;
			DogFightManager.LeftWingman = M32LeftWingman;
			DogFightManager.RightWingman = M32RightWingman;
			if (M32Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M32Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M32Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// M32Stage selects the fight scene, while the actual load below always targets the
			// hangar, so a wrong stage shows up only later, not in this method.
			if(M32Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M32Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M32Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M32Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M32Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M32Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M32Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M32Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M32Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M32Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M32Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M32Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M32Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M32Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M32Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M32Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M32Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M32Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M32Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M32Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			// The hangar is loaded after LevelToLoad and the AI flags are final for mission 32.
			Application.LoadLevel("ReliantHangar");
		} 
	}
	
	public virtual void  DogFightM33 (){
		// With DOGFIGHTS2 = 1, D1 = 33 is the lowest progress value that opens this mission. D1 =
		// 40 also opens it, since the test is a lower bound, not an exact match.
		if (PlayerPrefs.GetInt("D1", 0) >= 33 && PlayerPrefs.GetInt("DOGFIGHTS2", 0) >= 1) {
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission 33 overwrites the same DogFightManager statics as the methods around it, so
			// nothing from mission 32 survives a later launch of mission 33.
			DogFightManager.DogFightMission = M33;
			DogFightManager.EnemyCraft = M33EnemyCraft ;	
			  
			DogFightManager.SquadSize= M33SquadSize;	

			DogFightManager.Waves = M33Waves;
			DogFightManager.LeftWingman = M33LeftWingman;
			DogFightManager.RightWingman = M33RightWingman;
			// An unmatched M33Difficulty leaves the AI flags as the last successful launch set
			// them, which could be any of the three.
			if (M33Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M33Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M33Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// The first matching comparison wins. No two branches test the same stage, so the
			// branch order only affects how many comparisons run.
			if(M33Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M33Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M33Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M33Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M33Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M33Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M33Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M33Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M33Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M33Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M33Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M33Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M33Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M33Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M33Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M33Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M33Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M33Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M33Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M33Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			// These assignments are identical in all eight methods, so they reflect the dogfight
			// mode, not anything specific to mission 33.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			Application.LoadLevel("ReliantHangar");
		} 
	}
	
	public virtual void  DogFightM34 (){
		// Mission 34 has the highest threshold in the file. It needs D1 of at least 34 and
		// DOGFIGHTS2 of at least 1, so any profile that can start it can also start missions 31 to
		// 33.
		if (PlayerPrefs.GetInt("D1", 0) >= 34 && PlayerPrefs.GetInt("DOGFIGHTS2", 0) >= 1) {
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The M34 mission value and its companions are copied last in this file, but each
			// method is independent, so the order of the methods in the file has no effect.
			DogFightManager.DogFightMission = M34;
			DogFightManager.EnemyCraft = M34EnemyCraft ;	
			  
			DogFightManager.SquadSize= M34SquadSize;	

			DogFightManager.Waves = M34Waves;
			DogFightManager.LeftWingman = M34LeftWingman;
			DogFightManager.RightWingman = M34RightWingman;
			// Each of the three branches here assigns all three flags, so after a matched branch
			// the earlier launch's AI choice is fully replaced.
			if (M34Difficulty == Difficulty.EASY) {
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M34Difficulty == Difficulty.MEDIUM) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M34Difficulty == Difficulty.HARD) {
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Mission 34 uses the same stage-to-scene mapping as the others. For example,
			// Stages.OblivionShip stores DogFightOblivionShip in LevelToLoad.
			if(M34Stage == Stages.OrrimarDay){		
				HangarManager.LevelToLoad="DogFightOrrimarDay";			
			}else if (M34Stage == Stages.OrrimarSpace){		
				HangarManager.LevelToLoad="DogFightOrrimarSpace";
			}else if(M34Stage == Stages.OrrimarDusk){		
				HangarManager.LevelToLoad="DogFightOrrimarDusk";		
			}else if(M34Stage == Stages.ArdusaiSpace){		
				HangarManager.LevelToLoad="DogFightArdusaiSpace";		
			}else if(M34Stage == Stages.ArdusaiDay){			
				HangarManager.LevelToLoad="DogFightArdusaiDay";		
			}else if(M34Stage == Stages.ArdusaiNight){			
				HangarManager.LevelToLoad="DogFightArdusaiNight";		
			}else if(M34Stage == Stages.CaliosSpace){			
				HangarManager.LevelToLoad="DogFightCaliosSpace";		
			}else if(M34Stage == Stages.CaliosDay){			
				HangarManager.LevelToLoad="DogFightCaliosDay";		
			}else if(M34Stage == Stages.CaliosDusk){		
				HangarManager.LevelToLoad="DogFightCaliosDusk";		
			}else if(M34Stage == Stages.CaliosSpace2){		
				HangarManager.LevelToLoad="DogFightCaliosSpace2";		
			}else if(M34Stage == Stages.MazzureDay){			
				HangarManager.LevelToLoad="DogFightMazzureDay";		
			}else if(M34Stage == Stages.MazzureSpace){		
				HangarManager.LevelToLoad="DogFightMazzureSpace";		
			}else if(M34Stage == Stages.MazzureDay2){	
				HangarManager.LevelToLoad="DogFightMazzureDay2";		
			}else if(M34Stage == Stages.VolcathSpace){			
				HangarManager.LevelToLoad="DogFightVolcathSpace";		
			}else if(M34Stage == Stages.VolcathMoon){			
				HangarManager.LevelToLoad="DogFightVolcathMoon";		
			}else if(M34Stage == Stages.VolcathDay){			
				HangarManager.LevelToLoad="DogFightVolcathDay";		
			}else if(M34Stage == Stages.HadiumPrimeSpace){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeSpace";		
			}else if(M34Stage == Stages.HadiumPrimeDay){			
				HangarManager.LevelToLoad="DogFightHadiumPrimeDay";		
			}else if(M34Stage == Stages.ElysiaSpace){			
				HangarManager.LevelToLoad="DogFightElysiaSpace";		
			}else if(M34Stage == Stages.OblivionShip){			
				HangarManager.LevelToLoad="DogFightOblivionShip";		
			}
			// The menu flag and craft index are set only after the gate, so a blocked call to
			// mission 34 leaves whatever the previous launch stored.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft=0;
			// The ReliantHangar load is requested only after every field for mission 34 is in
			// place, and nothing runs after it in this method.
			Application.LoadLevel("ReliantHangar");
		} 
	}
}
