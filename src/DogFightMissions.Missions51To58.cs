/*
 * Eight methods, one per dog-fight mission from 51 to 58, share one shape. Each reads two saved
 * integers from PlayerPrefs, and only when both pass does it copy that mission's own fields into
 * static fields of DogFightManager, turn on one of three AI difficulty flags, turn its Stages
 * value into a scene name held in HangarManager.LevelToLoad, and load the "ReliantHangar" scene.
 * The static fields on AIModule, DogFightManager, HangarManager and MenuManager carry these
 * settings through the scene load, so every assignment comes before the LoadLevel call. When the
 * check fails, a method changes nothing.
 */
using UnityEngine;

// CLASS FOR 50 DOG FIGHT MISSIONS

public partial class DogFightMissions : MonoBehaviour {
	
// FUNCTION FOR LEVEL M51 Dog Fight
	
	public void DogFightM51()
	{
		// Two saved values gate the mission: "D1" must be at least the mission number and
		// "DOGFIGHTS2" at least 1. PlayerPrefs.GetInt returns 0 for a key that was never saved, so
		// on a fresh save both tests fail and the call does nothing. Example: with D1 = 51 this
		// mission opens; with D1 = 50 it stays shut whatever DOGFIGHTS2 holds.
		if (PlayerPrefs.GetInt("D1") >= 51 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// These three AIModule flags are set to true by every mission in this file and cleared
			// by none of them; being static, they keep that value through the scene load at the
			// end.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// This mission's settings go into DogFightManager's static fields, which keep their
			// values through the Application.LoadLevel call below.
			DogFightManager.DogFightMission = M51;
			DogFightManager.EnemyCraft = M51EnemyCraft;
			DogFightManager.SquadSize = M51SquadSize;
			DogFightManager.Waves = M51Waves;
			DogFightManager.LeftWingman = M51LeftWingman;
			DogFightManager.RightWingman = M51RightWingman;
			// Exactly one of EasyAI, MediumAI and HardAI ends up true. Each branch writes all
			// three, so a flag left from an earlier launch cannot stay set beside the new one. If
			// the value matches none of the three branches, the flags keep whatever an earlier
			// call left.
			if(M51Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M51Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M51Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Each Stages value maps to a scene named "DogFight" followed by the value's own name,
			// e.g. Stages.ArdusaiNight gives "DogFightArdusaiNight". The chain stops at the first
			// match, and a stage outside these twenty cases leaves LevelToLoad holding its earlier
			// value.
			if(M51Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M51Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M51Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M51Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M51Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M51Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M51Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M51Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M51Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M51Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M51Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M51Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M51Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M51Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M51Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M51Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M51Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M51Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M51Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M51Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Marks the scene change as coming from the dog-fight missions; like the other
			// settings, it is set before the load.
			MenuManager.IsDogfights = true;
			// The craft selection is reset to index 0 on every launch, so a choice made for an
			// earlier mission is not carried over.
			HangarManager.SelectedCraft = 0;
			// Loads the hangar, not the battle scene, whose name waits in
			// HangarManager.LevelToLoad. This call stays last so every static setting above is in
			// place when the scene changes.
			Application.LoadLevel("ReliantHangar");
		}
	}

// FUNCTION FOR LEVEL M52 Dog Fight
	
	public void DogFightM52()
	{
		// Same gate with 52: D1 = 51 opens mission 51 but not this one, while D1 = 58 opens all
		// eight missions here. DOGFIGHTS2 must still be 1 or more.
		if (PlayerPrefs.GetInt("D1") >= 52 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// The same three AIModule flags as mission 51, set before any mission-specific value.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Only the M52 fields are read here; changing a mission means editing its own field
			// set, not this method.
			DogFightManager.DogFightMission = M52;
			DogFightManager.EnemyCraft = M52EnemyCraft;
			DogFightManager.SquadSize = M52SquadSize;
			DogFightManager.Waves = M52Waves;
			DogFightManager.LeftWingman = M52LeftWingman;
			DogFightManager.RightWingman = M52RightWingman;
			// Example: with M52Difficulty equal to Difficulty.MEDIUM the flags end as EasyAI
			// false, MediumAI true, HardAI false.
			if(M52Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M52Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M52Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Example: Stages.CaliosSpace2 gives "DogFightCaliosSpace2", a different scene from
			// the one Stages.CaliosSpace gives, so the trailing digit must match a scene name
			// exactly.
			if(M52Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M52Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M52Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M52Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M52Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M52Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M52Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M52Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M52Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M52Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M52Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M52Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M52Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M52Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M52Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M52Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M52Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M52Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M52Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M52Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Set on every successful launch and never cleared in these methods.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Nothing after this line runs in the current scene's flow, so any new setting for the
			// mission must be assigned above it.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
// FUNCTION FOR LEVEL M53 MISSION

	public void DogFightM53()
	{
		// The gate rises by one for each mission: this one needs D1 of 53 or more. A D1 of 0, as
		// from a missing key, never opens it.
		if (PlayerPrefs.GetInt("D1") >= 53 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// Set to true unconditionally once the gate passes, whatever the mission's difficulty
			// or stage.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission number, enemy craft, squad size, waves and both wingmen all come from the
			// M53 fields.
			DogFightManager.DogFightMission = M53;
			DogFightManager.EnemyCraft = M53EnemyCraft;
			DogFightManager.SquadSize = M53SquadSize;
			DogFightManager.Waves = M53Waves;
			DogFightManager.LeftWingman = M53LeftWingman;
			DogFightManager.RightWingman = M53RightWingman;
			// The three branches test the same value, so at most one runs; the order of the tests
			// does not change the result.
			if(M53Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M53Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M53Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Twenty stage cases, each giving a fixed scene name; example: Stages.MazzureDay2
			// gives "DogFightMazzureDay2".
			if(M53Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M53Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M53Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M53Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M53Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M53Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M53Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M53Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M53Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M53Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M53Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M53Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M53Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M53Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M53Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M53Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M53Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M53Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M53Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M53Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			// Index 0 is written after the stage is chosen but before the scene change.
			HangarManager.SelectedCraft = 0;
			// The hangar scene is the same for all eight missions; only the stored LevelToLoad
			// differs.
			Application.LoadLevel("ReliantHangar");
		}
	}

// FUNCTION FOR LEVEL M54 MISSION

	public void DogFightM54()
	{
		// Needs D1 of at least 54; with D1 = 54 and DOGFIGHTS2 = 1 the block runs, and with
		// DOGFIGHTS2 = 0 it does not, whatever D1 holds.
		if (PlayerPrefs.GetInt("D1") >= 54 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// The same three flags every mission here sets; missions differ only in the fields
			// read below.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Copied as they stand, with no range check on squad size or waves.
			DogFightManager.DogFightMission = M54;
			DogFightManager.EnemyCraft = M54EnemyCraft;
			DogFightManager.SquadSize = M54SquadSize;
			DogFightManager.Waves = M54Waves;
			DogFightManager.LeftWingman = M54LeftWingman;
			DogFightManager.RightWingman = M54RightWingman;
			// Example: Difficulty.HARD leaves only HardAI true.
			if(M54Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M54Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M54Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Example: Stages.VolcathMoon gives "DogFightVolcathMoon"; the scene name must match
			// this string exactly for the hangar's stored choice to be useful.
			if(M54Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M54Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M54Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M54Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M54Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M54Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M54Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M54Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M54Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M54Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M54Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M54Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M54Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M54Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M54Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M54Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M54Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M54Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M54Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M54Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Settings written above stay in static fields while the hangar scene loads.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
// FUNCTION FOR LEVEL M55 Dog Fight
	
	public void DogFightM55()
	{
		// Needs D1 of at least 55 and DOGFIGHTS2 of at least 1; both are read fresh from
		// PlayerPrefs on each call.
		if (PlayerPrefs.GetInt("D1") >= 55 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// Set before the DogFightManager values, though no step here depends on that order.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The M55 fields feed the same DogFightManager slots as every other mission, so each
			// launch overwrites the previous one's values.
			DogFightManager.DogFightMission = M55;
			DogFightManager.EnemyCraft = M55EnemyCraft;
			DogFightManager.SquadSize = M55SquadSize;
			DogFightManager.Waves = M55Waves;
			DogFightManager.LeftWingman = M55LeftWingman;
			DogFightManager.RightWingman = M55RightWingman;
			// Example: Difficulty.EASY sets EasyAI true and clears MediumAI and HardAI.
			if(M55Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M55Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M55Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Example: Stages.HadiumPrimeSpace gives "DogFightHadiumPrimeSpace".
			if(M55Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M55Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M55Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M55Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M55Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M55Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M55Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M55Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M55Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M55Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M55Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M55Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M55Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M55Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M55Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M55Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M55Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M55Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M55Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M55Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// The scene change comes after all assignments, as in every mission here.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
// FUNCTION FOR LEVEL M56 Dog Fight
	
	public void DogFightM56()
	{
		// Needs D1 of at least 56; with D1 = 55 only missions 51 to 55 in this file open.
		if (PlayerPrefs.GetInt("D1") >= 56 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// Always the same three flags on a passing gate.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Taken from the M56 fields, with no default if one is unset.
			DogFightManager.DogFightMission = M56;
			DogFightManager.EnemyCraft = M56EnemyCraft;
			DogFightManager.SquadSize = M56SquadSize;
			DogFightManager.Waves = M56Waves;
			DogFightManager.LeftWingman = M56LeftWingman;
			DogFightManager.RightWingman = M56RightWingman;
			// A value other than the three listed leaves all three flags as an earlier call set
			// them.
			if(M56Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M56Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M56Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Example: Stages.ElysiaSpace gives "DogFightElysiaSpace".
			if(M56Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M56Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M56Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M56Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M56Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M56Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M56Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M56Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M56Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M56Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M56Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M56Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M56Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M56Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M56Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M56Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M56Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M56Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M56Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M56Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Loads the hangar; the battle scene named above is not loaded here.
			Application.LoadLevel("ReliantHangar");
		}
	}

// FUNCTION FOR LEVEL M57 MISSION

	public void DogFightM57()
	{
		// Needs D1 of at least 57; D1 = 57 opens this mission and every lower one in this file.
		if (PlayerPrefs.GetInt("D1") >= 57 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// Set true with no matching reset in this file.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The M57 fields are copied one by one into the matching DogFightManager slots.
			DogFightManager.DogFightMission = M57;
			DogFightManager.EnemyCraft = M57EnemyCraft;
			DogFightManager.SquadSize = M57SquadSize;
			DogFightManager.Waves = M57Waves;
			DogFightManager.LeftWingman = M57LeftWingman;
			DogFightManager.RightWingman = M57RightWingman;
			// Example: Difficulty.MEDIUM gives EasyAI false, MediumAI true, HardAI false.
			if(M57Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M57Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M57Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Example: Stages.OrrimarDusk gives "DogFightOrrimarDusk"; the first case checked is
			// OrrimarDay, but order does not matter since the values differ.
			if(M57Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M57Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M57Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M57Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M57Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M57Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M57Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M57Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M57Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M57Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M57Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M57Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M57Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M57Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M57Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M57Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M57Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M57Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M57Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M57Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Last step; nothing after it in this method.
			Application.LoadLevel("ReliantHangar");
		}
	}

// FUNCTION FOR LEVEL M58 MISSION

	public void DogFightM58()
	{
		// The highest gate here: D1 must be at least 58. That value opens all eight missions 51 to
		// 58.
		if (PlayerPrefs.GetInt("D1") >= 58 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// The same three flags as the seven missions before it.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Last mission's set of fields, copied in the same order as the others.
			DogFightManager.DogFightMission = M58;
			DogFightManager.EnemyCraft = M58EnemyCraft;
			DogFightManager.SquadSize = M58SquadSize;
			DogFightManager.Waves = M58Waves;
			DogFightManager.LeftWingman = M58LeftWingman;
			DogFightManager.RightWingman = M58RightWingman;
			// Exactly one flag ends true when the value is EASY, MEDIUM or HARD.
			if(M58Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M58Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M58Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			// Example: Stages.OblivionShip, the last case, gives "DogFightOblivionShip".
			if(M58Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if (M58Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if (M58Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M58Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if (M58Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M58Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if (M58Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if (M58Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M58Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if (M58Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M58Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if (M58Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M58Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if (M58Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if (M58Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M58Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if (M58Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M58Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if (M58Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M58Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			// The dog-fight mode flag is set here too, as in every launch.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Once the hangar loads, it has every setting written above in the static fields.
			Application.LoadLevel("ReliantHangar");
		}
	}
}
