/*
 * Launches dogfight missions 43 through 50. Each of the eight public methods checks two saved
 * PlayerPrefs integers, copies one mission's settings into static fields of DogFightManager,
 * HangarManager, MenuManager and AIModule, and then loads the "ReliantHangar" scene. The methods
 * share no instance state with one another: each reads only its own M-numbered fields of this
 * partial class (mission, enemy craft, squad size, waves, wingmen, difficulty and stage) and
 * writes static fields, which stay in place when the scene changes. Inside each method the order
 * matters: every setting is written before Application.LoadLevel. The dogfight scene is not loaded
 * here; its name is only stored in HangarManager.LevelToLoad.
 */
using UnityEngine;

public partial class DogFightMissions : MonoBehaviour 
{
	
	/// <summary>
	/// Entry point for mission 43. It takes no arguments and returns nothing. If the unlock check
	/// fails it does nothing, so every static field and the current scene stay as they were, and
	/// the caller gets no sign that the launch was refused.
	/// </summary>
	public void DogFightM43()
	{	
		// Both saved values must pass. PlayerPrefs.GetInt returns 0 for a key that was never
		// saved, so a fresh profile fails both tests. For example, D1 = 47 with DOGFIGHTS2 = 1
		// enters the branch, while D1 = 42 blocks it whatever DOGFIGHTS2 holds.
		if (PlayerPrefs.GetInt("D1")>=43 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			// These three AIModule flags are set to true before any mission data is copied. No
			// method in this file sets them back to false, so they stay true after any later
			// launch from here.
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Each DogFightManager setting takes the matching M43-prefixed field of this class as
			// it is, with no range check on squad size, wave count or wingman values.
			DogFightManager.DogFightMission = M43;
			DogFightManager.EnemyCraft = M43EnemyCraft;
			DogFightManager.SquadSize = M43SquadSize;
			DogFightManager.Waves = M43Waves;
			DogFightManager.LeftWingman = M43LeftWingman;
			DogFightManager.RightWingman = M43RightWingman;
			
			
			// When M43Difficulty is EASY, MEDIUM or HARD, exactly one of the three AI flags ends
			// up true. Each branch writes all three flags, so a true flag left over from an
			// earlier launch is cleared. A value that matches none of the three branches leaves
			// the flags as they were.
			if (M43Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M43Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M43Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// Maps M43Stage to a scene name by putting "DogFight" in front of the Stages member
			// name; for example, Stages.CaliosSpace2 gives "DogFightCaliosSpace2". The chain
			// covers 20 members. A stage that matches none of them keeps whatever LevelToLoad held
			// before. Only the name is stored here, and the load below goes to the hangar, not to
			// this scene.
			if (M43Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M43Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M43Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M43Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M43Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M43Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M43Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M43Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M43Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M43Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M43Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M43Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M43Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M43Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M43Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M43Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M43Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M43Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M43Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M43Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			// Set to true on every successful launch; no method in this file resets it to false.
			MenuManager.IsDogfights = true;
			// Puts the hangar's craft selection back to index 0 on each launch, overwriting any
			// selection left from an earlier visit.
			HangarManager.SelectedCraft = 0;
			// Loads the hangar scene by name, so this call must come last. The settings above live
			// in static fields, which are not tied to the scene being left.
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 44. It follows the same steps as mission 43, with a threshold one
	/// higher and the M44 fields.
	/// </summary>
	public void DogFightM44()
	{	
		// Needs D1 of at least 44. A save holding exactly 43 opens mission 43 but not this one,
		// while DOGFIGHTS2 still only has to be 1 or more.
		if (PlayerPrefs.GetInt("D1")>=44 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// DogFightMission receives M44 itself, together with this mission's enemy craft, squad
			// size, wave count and both wingmen.
			DogFightManager.DogFightMission = M44;
			DogFightManager.EnemyCraft = M44EnemyCraft;
			DogFightManager.SquadSize = M44SquadSize;
			DogFightManager.Waves = M44Waves;
			DogFightManager.LeftWingman = M44LeftWingman;
			DogFightManager.RightWingman = M44RightWingman;
			
			
			if (M44Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M44Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M44Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// For example, M44Stage = Stages.OrrimarDay matches the first test and stores
			// "DogFightOrrimarDay" without checking the remaining nineteen.
			if (M44Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M44Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M44Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M44Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M44Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M44Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M44Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M44Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M44Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M44Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M44Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M44Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M44Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M44Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M44Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M44Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M44Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M44Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M44Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M44Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// The hangar loads here, while the stage name chosen above waits in
			// HangarManager.LevelToLoad.
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 45, driven entirely by the M45 fields.
	/// </summary>
	public void DogFightM45()
	{	
		// The two conditions are joined with &&, so DOGFIGHTS2 is read only once D1 has reached
		// 45. With D1 = 45 the test passes; with D1 = 44 it fails and the method returns at once.
		if (PlayerPrefs.GetInt("D1")>=45 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M45;
			DogFightManager.EnemyCraft = M45EnemyCraft;
			DogFightManager.SquadSize = M45SquadSize;
			DogFightManager.Waves = M45Waves;
			DogFightManager.LeftWingman = M45LeftWingman;
			DogFightManager.RightWingman = M45RightWingman;
			
			
			// If M45Difficulty is HARD, the first two comparisons fail, the third branch runs, and
			// HardAI becomes the only true flag.
			if (M45Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M45Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M45Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// Tracing M45Stage = Stages.VolcathMoon: fourteen comparisons fail before the
			// fifteenth matches and stores "DogFightVolcathMoon".
			if (M45Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M45Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M45Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M45Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M45Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M45Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M45Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M45Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M45Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M45Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M45Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M45Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M45Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M45Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M45Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M45Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M45Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M45Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M45Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M45Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Loads the same hangar scene as every other mission here; only the static values
			// written above tell the missions apart.
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 46.
	/// </summary>
	public void DogFightM46()
	{	
		// Because the test uses >=, any higher stored value also opens this mission. With D1 = 50
		// and DOGFIGHTS2 = 1, each mission in this file can be launched again.
		if (PlayerPrefs.GetInt("D1")>=46 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Overwrites the mission settings left by any earlier launch; all six are assigned, so
			// none carries over from another mission.
			DogFightManager.DogFightMission = M46;
			DogFightManager.EnemyCraft = M46EnemyCraft;
			DogFightManager.SquadSize = M46SquadSize;
			DogFightManager.Waves = M46Waves;
			DogFightManager.LeftWingman = M46LeftWingman;
			DogFightManager.RightWingman = M46RightWingman;
			
			
			// The difficulty chain is checked after the mission data is copied; the two steps
			// write separate fields, so their order does not affect each other.
			if (M46Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M46Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M46Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// The last branch, Stages.OblivionShip, is reached only after nineteen failed
			// comparisons and stores "DogFightOblivionShip".
			if (M46Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M46Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M46Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M46Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M46Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M46Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M46Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M46Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M46Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M46Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M46Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M46Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M46Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M46Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M46Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M46Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M46Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M46Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M46Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M46Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			MenuManager.IsDogfights = true;
			// Craft index 0 is chosen whatever craft was selected before this launch.
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 47.
	/// </summary>
	public void DogFightM47()
	{	
		// Opens when D1 is 47 or higher and DOGFIGHTS2 is at least 1. This method only reads those
		// keys and never writes them.
		if (PlayerPrefs.GetInt("D1")>=47 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission data comes from the M47 fields. Copying one of them from a neighbouring
			// mission here would silently launch that mission's settings under this number.
			DogFightManager.DogFightMission = M47;
			DogFightManager.EnemyCraft = M47EnemyCraft;
			DogFightManager.SquadSize = M47SquadSize;
			DogFightManager.Waves = M47Waves;
			DogFightManager.LeftWingman = M47LeftWingman;
			DogFightManager.RightWingman = M47RightWingman;
			
			
			if (M47Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M47Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M47Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// M47Stage = Stages.MazzureDay2 matches the thirteenth test and stores
			// "DogFightMazzureDay2"; the separate members MazzureDay and MazzureDay2 map to
			// different scenes.
			if (M47Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M47Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M47Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M47Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M47Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M47Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M47Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M47Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M47Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M47Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M47Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M47Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M47Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M47Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M47Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M47Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M47Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M47Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M47Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M47Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			// Marks the menu state as dogfights before the hangar loads.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 48.
	/// </summary>
	public void DogFightM48()
	{	
		// A save with D1 = 48 and DOGFIGHTS2 = 0 still fails, because the second condition needs 1
		// or more.
		if (PlayerPrefs.GetInt("D1")>=48 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M48;
			DogFightManager.EnemyCraft = M48EnemyCraft;
			DogFightManager.SquadSize = M48SquadSize;
			DogFightManager.Waves = M48Waves;
			DogFightManager.LeftWingman = M48LeftWingman;
			DogFightManager.RightWingman = M48RightWingman;
			
			
			// M48Difficulty = MEDIUM leaves only MediumAI true, with EasyAI and HardAI written
			// false.
			if (M48Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M48Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M48Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// The stage comparisons use M48Stage, so changing this mission's scene means changing
			// that field, not this chain.
			if (M48Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M48Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M48Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M48Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M48Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M48Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M48Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M48Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M48Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M48Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M48Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M48Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M48Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M48Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M48Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M48Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M48Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M48Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M48Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M48Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Last step of mission 48: the hangar scene replaces the current one.
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 49.
	/// </summary>
	public void DogFightM49()
	{	
		// Needs D1 of at least 49. Only mission 50 in this file has a higher threshold.
		if (PlayerPrefs.GetInt("D1")>=49 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M49;
			DogFightManager.EnemyCraft = M49EnemyCraft;
			DogFightManager.SquadSize = M49SquadSize;
			DogFightManager.Waves = M49Waves;
			DogFightManager.LeftWingman = M49LeftWingman;
			DogFightManager.RightWingman = M49RightWingman;
			
			
			// Difficulty, like stage, is read from this class's own M49 field rather than from the
			// saved prefs.
			if (M49Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M49Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M49Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// Stages.HadiumPrimeSpace and Stages.HadiumPrimeDay map to separate scenes:
			// "DogFightHadiumPrimeSpace" and "DogFightHadiumPrimeDay".
			if (M49Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M49Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M49Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M49Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M49Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M49Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M49Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M49Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M49Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M49Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M49Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M49Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M49Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M49Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M49Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M49Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M49Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M49Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M49Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M49Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			MenuManager.IsDogfights = true;
			// Selected craft is reset just before loading, after all mission fields are set.
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
	
	
	/// <summary>
	/// Launcher for mission 50, the highest mission in this file.
	/// </summary>
	public void DogFightM50()
	{	
		// Opens only when D1 is 50 or more. A save at that level also passes the checks of
		// missions 43 to 49, provided DOGFIGHTS2 is at least 1.
		if (PlayerPrefs.GetInt("D1")>=50 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{ 
			AIModule.EB2= true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			DogFightManager.DogFightMission = M50;
			DogFightManager.EnemyCraft = M50EnemyCraft;
			DogFightManager.SquadSize = M50SquadSize;
			DogFightManager.Waves = M50Waves;
			DogFightManager.LeftWingman = M50LeftWingman;
			DogFightManager.RightWingman = M50RightWingman;
			
			
			// Same three-way choice, driven by M50Difficulty. An unmatched value leaves the flags
			// from the previous launch in place.
			if (M50Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M50Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M50Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// M50Stage = Stages.ElysiaSpace matches the nineteenth test and stores
			// "DogFightElysiaSpace".
			if (M50Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M50Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M50Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M50Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M50Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M50Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M50Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M50Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M50Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M50Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M50Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M50Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M50Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M50Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M50Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M50Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M50Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M50Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M50Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M50Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			
			
			// These three final steps are the same in all eight methods: set the dogfight flag,
			// reset the craft, then load the hangar.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Nothing after this call runs within the method; the hangar scene takes over using
			// the static values written above.
			Application.LoadLevel("ReliantHangar");
		}	
	}
	
}
