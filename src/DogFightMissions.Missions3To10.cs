/*
 * Launches dogfight missions three through ten: each DogFightM method checks saved progress in
 * PlayerPrefs and, if the mission is unlocked, copies that mission's settings from this class's
 * own members into static members of AIModule, DogFightManager, HangarManager and MenuManager,
 * then loads the ReliantHangar scene. Every method runs the same steps in the same order: gate,
 * mission settings, AI difficulty flags, stage-to-scene name, hangar defaults, scene load. The
 * methods share no state with each other except those static members, so the last method to pass
 * its gate decides what the next scene sees. A method whose gate fails writes nothing and loads
 * nothing.
 */
using UnityEngine;

public partial class DogFightMissions : MonoBehaviour {
	
	/// <summary>
	/// Starts mission three if the saved progress allows it; any other outcome leaves every shared
	/// value untouched.
	/// </summary>
	public virtual void DogFightM3 ()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh profile D1 is
		// 0 and this mission stays locked. With D1 = 3 this test passes, and D1 = 5 passes it too,
		// because the check is at least, not equal. DOGFIGHTS1 must also be at least 1; both tests
		// must hold before anything below runs.
		if (PlayerPrefs.GetInt("D1") >= 3 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			// Every mission method in this file sets these three AIModule flags to true and none
			// of them sets one back to false, so after any launch they remain true as far as this
			// code is concerned.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Static members keep their values across a scene load, so these assignments are how
			// the M3 settings reach code running in the scenes loaded afterwards.
			DogFightManager.DogFightMission = M3;
			DogFightManager.EnemyCraft = M3EnemyCraft;
			DogFightManager.SquadSize = M3SquadSize;
			DogFightManager.Waves = M3Waves;
			DogFightManager.LeftWingman = M3LeftWingman;
			DogFightManager.RightWingman = M3RightWingman;
		
			// Each branch writes all three flags, so exactly one is true afterwards and a flag
			// left over from an earlier launch is cleared. If M3Difficulty matched none of EASY,
			// MEDIUM or HARD, no branch would run and the flags would keep whatever the previous
			// call left.
			if (M3Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M3Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M3Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			
			
			// Each branch stores a scene name made of DogFight followed by the stage name, e.g.
			// Stages.CaliosSpace2 gives DogFightCaliosSpace2. The name is only recorded in
			// HangarManager.LevelToLoad, not loaded. A stage missing from this chain leaves
			// LevelToLoad as it was, and the same chain appears in every sibling method, so a new
			// stage needs a line in each.
			if (M3Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M3Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M3Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M3Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M3Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M3Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M3Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M3Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M3Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M3Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M3Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M3Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M3Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M3Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M3Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M3Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M3Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M3Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M3Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M3Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			// Set together with the other statics before the load below, so it is already in place
			// when the next scene starts.
			MenuManager.IsDogfights = true;
			// Resets the selected craft to 0 on every launch, so a choice made for an earlier
			// mission does not carry into this one.
			HangarManager.SelectedCraft = 0;
			// Loads the hangar rather than the dogfight scene itself; the stage scene waits in
			// HangarManager.LevelToLoad. Every assignment above must come before this call.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Starts mission four under the same pattern, with the unlock threshold raised by one.
	/// </summary>
	public virtual void DogFightM4 ()
	{
		// D1 = 3 opens mission three but keeps this one locked; D1 = 4 or more opens it, provided
		// DOGFIGHTS1 is at least 1. When either test fails the method returns without side
		// effects.
		if (PlayerPrefs.GetInt("D1") >= 4 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			// The same three flags as in every mission; setting them again is harmless because
			// they only ever receive true here.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Overwrites whatever mission the previous launch stored, since DogFightManager holds
			// one mission at a time.
			DogFightManager.DogFightMission = M4;
			DogFightManager.EnemyCraft = M4EnemyCraft;
			DogFightManager.SquadSize = M4SquadSize;
			DogFightManager.Waves = M4Waves;
			DogFightManager.LeftWingman = M4LeftWingman;
			DogFightManager.RightWingman = M4RightWingman;
		
			// A difficulty outside the three listed values would skip all branches and keep the AI
			// flags from the last launch.
			if (M4Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M4Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M4Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// Only the M4Stage comparison differs from mission three; the scene names are the same
			// DogFight plus stage name pairs.
			if (M4Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M4Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M4Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M4Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M4Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M4Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M4Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M4Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M4Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M4Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M4Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M4Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M4Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M4Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M4Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M4Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M4Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M4Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M4Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M4Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			MenuManager.IsDogfights = true;
			// Craft selection starts at 0 again, independent of the mission number.
			HangarManager.SelectedCraft = 0;
			// The hangar scene is the same for every mission; only the stored LevelToLoad tells
			// missions apart after the load.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Starts mission five once D1 reaches five.
	/// </summary>
	public virtual void DogFightM5 ()
	{
		// With D1 = 5 the gates of missions three, four and five all pass while six through ten
		// stay closed. DOGFIGHTS1 = 0 blocks this mission regardless of D1.
		if (PlayerPrefs.GetInt("D1") >= 5 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission number, enemy craft, squad size, waves and both wingmen are copied as a
			// group, so all six come from M5 and none from an earlier mission.
			DogFightManager.DogFightMission = M5;
			DogFightManager.EnemyCraft = M5EnemyCraft;
			DogFightManager.SquadSize = M5SquadSize;
			DogFightManager.Waves = M5Waves;
			DogFightManager.LeftWingman = M5LeftWingman;
			DogFightManager.RightWingman = M5RightWingman;
		
			// Mutually exclusive difficulty flags: EASY gives true, false, false; MEDIUM gives
			// false, true, false; HARD gives false, false, true.
			if (M5Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M5Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M5Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// If M5Stage is, say, Stages.VolcathMoon, the chain stops at that branch and
			// LevelToLoad becomes DogFightVolcathMoon.
			if (M5Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M5Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M5Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M5Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M5Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M5Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M5Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M5Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M5Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M5Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M5Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M5Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M5Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M5Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M5Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M5Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M5Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M5Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M5Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M5Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// The scene change happens only after the gate passed, so a locked mission never
			// leaves the current scene.
			Application.LoadLevel("ReliantHangar");
		}
	}

	/// <summary>
	/// Starts mission six; identical to the other methods apart from the M6 members and the
	/// threshold.
	/// </summary>
	public virtual void DogFightM6 ()
	{
		// Needs D1 of at least 6; a profile with D1 = 5 reaches this line, fails the test and
		// returns having changed nothing.
		if (PlayerPrefs.GetInt("D1") >= 6 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// These values replace any mission settings stored by an earlier launch in the same
			// run.
			DogFightManager.DogFightMission = M6;
			DogFightManager.EnemyCraft = M6EnemyCraft;
			DogFightManager.SquadSize = M6SquadSize;
			DogFightManager.Waves = M6Waves;
			DogFightManager.LeftWingman = M6LeftWingman;
			DogFightManager.RightWingman = M6RightWingman;
		
			// Because all three flags are written in every branch, switching from a HARD mission
			// to an EASY one cannot leave two flags true.
			if (M6Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M6Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M6Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// Scene names are plain strings, so each must match a scene name known to Unity at
			// load time or that later load cannot find it.
			if (M6Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M6Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M6Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M6Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M6Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M6Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M6Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M6Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M6Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M6Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M6Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M6Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M6Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M6Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M6Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M6Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M6Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M6Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M6Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M6Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			MenuManager.IsDogfights = true;
			// SelectedCraft is reset here, not in the hangar, so it is already 0 when the hangar
			// scene starts.
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Starts mission seven when saved progress has reached it.
	/// </summary>
	public virtual void DogFightM7 ()
	{
		// D1 = 7 is the smallest value that opens this mission; D1 = 10 opens it as well as every
		// other mission in this file.
		if (PlayerPrefs.GetInt("D1") >= 7 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			// These AIModule flags are written before the DogFightManager values, but nothing
			// between them reads either, so their relative order has no effect.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Copies the M7 members; M7EnemyCraft, M7SquadSize and M7Waves go out unchanged, with
			// no range checks made here.
			DogFightManager.DogFightMission = M7;
			DogFightManager.EnemyCraft = M7EnemyCraft;
			DogFightManager.SquadSize = M7SquadSize;
			DogFightManager.Waves = M7Waves;
			DogFightManager.LeftWingman = M7LeftWingman;
			DogFightManager.RightWingman = M7RightWingman;
		
			// Difficulty is resolved into three booleans rather than passed as the Difficulty
			// value itself.
			if (M7Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M7Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M7Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// Stage and difficulty are chosen independently, so any stage can be paired with any
			// of the three AI levels.
			if (M7Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M7Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M7Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M7Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M7Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M7Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M7Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M7Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M7Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M7Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M7Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M7Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M7Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M7Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M7Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M7Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M7Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M7Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M7Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M7Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Leaving for the hangar ends this method's work; the dogfight scene named in
			// LevelToLoad is not loaded from here.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Starts mission eight when unlocked.
	/// </summary>
	public virtual void DogFightM8 ()
	{
		// Passes for D1 of 8, 9, 10 or more with DOGFIGHTS1 at least 1; D1 = 7 opens mission seven
		// but not this one.
		if (PlayerPrefs.GetInt("D1") >= 8 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// DogFightMission receives M8, letting code in later scenes tell which mission was
			// started.
			DogFightManager.DogFightMission = M8;
			DogFightManager.EnemyCraft = M8EnemyCraft;
			DogFightManager.SquadSize = M8SquadSize;
			DogFightManager.Waves = M8Waves;
			DogFightManager.LeftWingman = M8LeftWingman;
			DogFightManager.RightWingman = M8RightWingman;
		
			// No default branch: only the three named difficulties change the AI flags.
			if (M8Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M8Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M8Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// The order of comparisons in this chain does not matter for the result, since each
			// stage value matches at most one branch.
			if (M8Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M8Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M8Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M8Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M8Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M8Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M8Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M8Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M8Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M8Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M8Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M8Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M8Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M8Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M8Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M8Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M8Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M8Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M8Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M8Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// All settings for mission eight are in static members by this point, which is what
			// lets them outlive the scene change.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Starts mission nine under the shared launch pattern.
	/// </summary>
	public virtual void DogFightM9 ()
	{
		// D1 = 9 opens this and every lower mission in the file; only mission ten still needs one
		// more level of progress.
		if (PlayerPrefs.GetInt("D1") >= 9 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission nine's settings overwrite the shared DogFightManager members as a complete
			// set.
			DogFightManager.DogFightMission = M9;
			DogFightManager.EnemyCraft = M9EnemyCraft;
			DogFightManager.SquadSize = M9SquadSize;
			DogFightManager.Waves = M9Waves;
			DogFightManager.LeftWingman = M9LeftWingman;
			DogFightManager.RightWingman = M9RightWingman;
		
			// Only one difficulty flag can be true after this block, provided M9Difficulty is
			// EASY, MEDIUM or HARD.
			if (M9Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M9Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M9Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// Maps M9Stage to its scene name; for Stages.ElysiaSpace LevelToLoad becomes
			// DogFightElysiaSpace.
			if (M9Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M9Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M9Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M9Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M9Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M9Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M9Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M9Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M9Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M9Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M9Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M9Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M9Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M9Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M9Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M9Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M9Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M9Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M9Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M9Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Hangar load for mission nine; the stored values are read after this point, not
			// before.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Starts mission ten, the highest mission and threshold in this file.
	/// </summary>
	public virtual void DogFightM10 ()
	{
		// Requires D1 of at least 10; D1 = 9 opens missions three through nine but leaves this one
		// locked.
		if (PlayerPrefs.GetInt("D1") >= 10 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Copies the M10 settings last of all the methods in the file, but only launch order,
			// not file order, decides which mission's values remain.
			DogFightManager.DogFightMission = M10;
			DogFightManager.EnemyCraft = M10EnemyCraft;
			DogFightManager.SquadSize = M10SquadSize;
			DogFightManager.Waves = M10Waves;
			DogFightManager.LeftWingman = M10LeftWingman;
			DogFightManager.RightWingman = M10RightWingman;
		
			// Same exclusive three-flag scheme as the other missions, driven by M10Difficulty.
			if (M10Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M10Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M10Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
		
			// Stages.OblivionShip is the final branch; a stage matching none of these twenty
			// branches leaves LevelToLoad unchanged.
			if (M10Stage == Stages.OrrimarDay) HangarManager.LevelToLoad = "DogFightOrrimarDay"; 
			else if (M10Stage == Stages.OrrimarSpace) HangarManager.LevelToLoad = "DogFightOrrimarSpace"; 
			else if (M10Stage == Stages.OrrimarDusk) HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if (M10Stage == Stages.ArdusaiSpace) HangarManager.LevelToLoad = "DogFightArdusaiSpace"; 
			else if (M10Stage == Stages.ArdusaiDay) HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if (M10Stage == Stages.ArdusaiNight) HangarManager.LevelToLoad = "DogFightArdusaiNight"; 
			else if (M10Stage == Stages.CaliosSpace) HangarManager.LevelToLoad = "DogFightCaliosSpace"; 
			else if (M10Stage == Stages.CaliosDay) HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if (M10Stage == Stages.CaliosDusk) HangarManager.LevelToLoad = "DogFightCaliosDusk"; 
			else if (M10Stage == Stages.CaliosSpace2) HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if (M10Stage == Stages.MazzureDay) HangarManager.LevelToLoad = "DogFightMazzureDay"; 
			else if (M10Stage == Stages.MazzureSpace) HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if (M10Stage == Stages.MazzureDay2) HangarManager.LevelToLoad = "DogFightMazzureDay2"; 
			else if (M10Stage == Stages.VolcathSpace) HangarManager.LevelToLoad = "DogFightVolcathSpace"; 
			else if (M10Stage == Stages.VolcathMoon) HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if (M10Stage == Stages.VolcathDay) HangarManager.LevelToLoad = "DogFightVolcathDay"; 
			else if (M10Stage == Stages.HadiumPrimeSpace) HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if (M10Stage == Stages.HadiumPrimeDay) HangarManager.LevelToLoad = "DogFightHadiumPrimeDay"; 
			else if (M10Stage == Stages.ElysiaSpace) HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if (M10Stage == Stages.OblivionShip) HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			// Set on every successful launch, the same as in missions three to nine.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Ends the launch by moving to the hangar with mission ten's settings already stored.
			Application.LoadLevel("ReliantHangar");
		}
	}
}
