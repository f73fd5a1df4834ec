/*
 * Sets up and launches dogfight missions 19 through 26. Each method runs only when the saved "D1"
 * value has reached its mission number and "DOGFIGHTS1" is at least 1. It then copies that
 * mission's settings into static DogFightManager fields and sets three AIModule flags. It turns
 * the mission's Difficulty into one of three AI flags and its Stages value into a scene name in
 * HangarManager.LevelToLoad. Last, it marks dogfight mode, resets the selected craft to 0 and
 * loads "ReliantHangar", so all settings must be written before that final call.
 */
using UnityEngine;

public partial class DogFightMissions : MonoBehaviour 
{
	/// <summary>
	/// Entry point for mission 19. When the unlock check fails it returns without changing any
	/// state, loading any scene or reporting anything.
	/// </summary>
	public virtual void DogFightM19()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh save both
		// tests read 0 and the method does nothing. Example: with D1 stored as 20 and DOGFIGHTS1
		// as 1, 20 >= 19 passes and mission 19 loads, while mission 21 below would refuse because
		// 20 < 21.
		if (PlayerPrefs.GetInt ("D1") >= 19 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			// All eight methods set the same three AIModule flags to true, and none of them ever
			// sets these flags back to false.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// Settings go into static fields, which are not owned by any scene object, so they are
			// still there after the scene change at the end. Nothing here range-checks them, so a
			// squad size or wave count of zero passes through unchanged.
			DogFightManager.DogFightMission = M19;
			DogFightManager.EnemyCraft = M19EnemyCraft;
			DogFightManager.SquadSize = M19SquadSize;
			DogFightManager.Waves = M19Waves;
			DogFightManager.LeftWingman = M19LeftWingman;
			DogFightManager.RightWingman = M19RightWingman;
			// Each matched branch assigns all three AI flags: one true and the other two false.
			// That way a flag left true by an earlier launch cannot stay on beside the new one. If
			// the difficulty matches none of the three values, all three flags keep whatever they
			// held before.
			if(M19Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M19Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M19Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Each branch stores "DogFight" followed by the Stages member name, for 20 stages. For
			// example, Stages.CaliosSpace2 gives "DogFightCaliosSpace2". If no branch matches,
			// LevelToLoad keeps its previous value, so a new Stages member needs a branch added
			// here and in the other seven methods.
			if(M19Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M19Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M19Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M19Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M19Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M19Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M19Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M19Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M19Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M19Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M19Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M19Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M19Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M19Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M19Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M19Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M19Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M19Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M19Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M19Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// These three steps must stay after all the settings above. Once LoadLevel runs, the
			// current scene is replaced, and only static values like these carry over.
			MenuManager.IsDogfights = true;
			// The craft choice is reset to index 0 on every launch instead of keeping the last
			// selection.
			HangarManager.SelectedCraft = 0;
			// Application.LoadLevel is Unity's older scene loader that works by name. The name
			// must match a scene included in the build.
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Same flow as mission 19, with every M19 field swapped for its M20 counterpart and the unlock
	/// threshold raised to 20.
	/// </summary>
	public virtual void DogFightM20()
	{
		// Example: D1 = 19 fails here because 19 < 20, even though mission 19 would load.
		// DOGFIGHTS1 = 0 blocks every mission in this group no matter what D1 is.
		if (PlayerPrefs.GetInt ("D1") >= 20 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// The M20 fields are read when the method runs, so any change made to them before the
			// call is what gets launched.
			DogFightManager.DogFightMission = M20;
			DogFightManager.EnemyCraft = M20EnemyCraft;
			DogFightManager.SquadSize = M20SquadSize;
			DogFightManager.Waves = M20Waves;
			DogFightManager.LeftWingman = M20LeftWingman;
			DogFightManager.RightWingman = M20RightWingman;
			// Suppose an earlier launch was at HARD and this one is at EASY. The EASY branch sets
			// HardAI back to false here, which is why every branch assigns all three flags.
			if(M20Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M20Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M20Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Only M20Stage decides the scene. Branches are tested top to bottom and stop at the
			// first match, and each Stages value appears once, so at most one assignment runs.
			if(M20Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M20Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M20Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M20Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M20Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M20Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M20Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M20Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M20Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M20Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M20Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M20Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M20Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M20Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M20Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M20Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M20Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M20Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M20Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M20Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Same closing order as mission 19: mode flag and craft index first, then the scene
			// load.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Entry point for mission 21, which needs a stored D1 of at least 21.
	/// </summary>
	public virtual void DogFightM21()
	{
		// Both tests use >=, so a stored D1 above 26 still unlocks every mission from 19 to 26.
		if (PlayerPrefs.GetInt ("D1") >= 21 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			// The order of these static writes does not matter within the method. What matters is
			// that all of them happen before the scene load.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// M21 is stored as it is into DogFightMission, with no conversion.
			DogFightManager.DogFightMission = M21;
			DogFightManager.EnemyCraft = M21EnemyCraft;
			DogFightManager.SquadSize = M21SquadSize;
			DogFightManager.Waves = M21Waves;
			DogFightManager.LeftWingman = M21LeftWingman;
			DogFightManager.RightWingman = M21RightWingman;
			// The difficulty check runs after the plain copies but does not depend on them. Moving
			// it up or down among them changes nothing.
			if(M21Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M21Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M21Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// The stage chain only sets a name for the hangar step; the scene that actually loads
			// below is always "ReliantHangar".
			if(M21Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M21Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M21Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M21Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M21Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M21Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M21Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M21Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M21Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M21Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M21Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M21Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M21Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M21Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M21Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M21Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M21Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M21Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M21Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M21Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// IsDogfights is set to true here, and none of these methods ever sets it to false.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 22 has the same shape as the other seven methods, so any change to the launch
	/// sequence must be repeated in all eight to keep them in step.
	/// </summary>
	public virtual void DogFightM22()
	{
		// With D1 = 22, missions 19 to 22 pass this first test and missions 23 to 26 fail it.
		if (PlayerPrefs.GetInt ("D1") >= 22 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// The left and right wingmen are copied separately, so each mission sets both sides on
			// its own.
			DogFightManager.DogFightMission = M22;
			DogFightManager.EnemyCraft = M22EnemyCraft;
			DogFightManager.SquadSize = M22SquadSize;
			DogFightManager.Waves = M22Waves;
			DogFightManager.LeftWingman = M22LeftWingman;
			DogFightManager.RightWingman = M22RightWingman;
			// Difficulty is compared with ==, so only the exact enum values EASY, MEDIUM and HARD
			// select a branch.
			if(M22Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M22Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M22Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// LevelToLoad holds only a scene name string, and nothing here checks that a scene
			// with that name exists.
			if(M22Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M22Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M22Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M22Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M22Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M22Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M22Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M22Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M22Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M22Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M22Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M22Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M22Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M22Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M22Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M22Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M22Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M22Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M22Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M22Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// These closing writes happen only on the unlocked path, so a refused launch leaves
			// the mode flag and craft index untouched.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 23 is public and virtual like the others, so it can be bound to a UI event or
	/// overridden in a subclass.
	/// </summary>
	public virtual void DogFightM23()
	{
		// The && short-circuits: when D1 is below 23, DOGFIGHTS1 is not read at all.
		if (PlayerPrefs.GetInt ("D1") >= 23 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// Six M23 fields are copied directly. M23Difficulty and M23Stage are not copied but
			// translated by the two chains below.
			DogFightManager.DogFightMission = M23;
			DogFightManager.EnemyCraft = M23EnemyCraft;
			DogFightManager.SquadSize = M23SquadSize;
			DogFightManager.Waves = M23Waves;
			DogFightManager.LeftWingman = M23LeftWingman;
			DogFightManager.RightWingman = M23RightWingman;
			// After a matched branch, exactly one of EasyAI, MediumAI and HardAI is true.
			if(M23Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M23Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M23Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Example: M23Stage = Stages.VolcathMoon fails fourteen comparisons, matches on the
			// fifteenth and sets "DogFightVolcathMoon".
			if(M23Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M23Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M23Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M23Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M23Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M23Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M23Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M23Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M23Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M23Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M23Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M23Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M23Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M23Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M23Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M23Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M23Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M23Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M23Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M23Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// No code follows the scene load in this method, so any new setup step must be placed
			// above it.
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Entry point for mission 24, which is unlocked once the stored D1 reaches 24.
	/// </summary>
	public virtual void DogFightM24()
	{
		// Example: D1 = 30 with DOGFIGHTS1 = 2 passes, because both tests only need a minimum
		// value.
		if (PlayerPrefs.GetInt ("D1") >= 24 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			// The flags are set again on every launch, even if an earlier mission already set
			// them.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// Each value overwrites whatever an earlier launch left in DogFightManager, so no
			// setting from another mission carries into this one.
			DogFightManager.DogFightMission = M24;
			DogFightManager.EnemyCraft = M24EnemyCraft;
			DogFightManager.SquadSize = M24SquadSize;
			DogFightManager.Waves = M24Waves;
			DogFightManager.LeftWingman = M24LeftWingman;
			DogFightManager.RightWingman = M24RightWingman;
			// If M24Difficulty holds some other value, the AI flags are not reset and the last
			// launch's choice stays in effect.
			if(M24Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M24Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M24Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Example: Stages.OblivionShip is the last of the 20 branches, so it matches only
			// after nineteen failed comparisons and gives "DogFightOblivionShip".
			if(M24Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M24Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M24Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M24Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M24Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M24Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M24Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M24Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M24Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M24Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M24Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M24Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M24Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M24Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M24Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M24Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M24Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M24Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M24Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M24Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// The selected craft is reset before loading, so the hangar opens with craft 0
			// whichever mission started it.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Entry point for mission 25, with the unlock threshold at 25.
	/// </summary>
	public virtual void DogFightM25()
	{
		// With D1 = 24 this fails, while the mission 24 method above it would pass.
		if (PlayerPrefs.GetInt ("D1") >= 25 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// M25 and its related fields are the only inputs that differ from the neighbouring
			// methods.
			DogFightManager.DogFightMission = M25;
			DogFightManager.EnemyCraft = M25EnemyCraft;
			DogFightManager.SquadSize = M25SquadSize;
			DogFightManager.Waves = M25Waves;
			DogFightManager.LeftWingman = M25LeftWingman;
			DogFightManager.RightWingman = M25RightWingman;
			// Same difficulty mapping as the other missions, here driven by M25Difficulty.
			if(M25Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M25Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M25Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Stage names are case-sensitive literals. Renaming a Stages member does not update
			// its string, so both must be changed together.
			if(M25Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M25Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M25Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M25Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M25Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M25Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M25Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M25Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M25Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M25Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M25Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M25Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M25Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M25Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M25Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M25Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M25Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M25Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M25Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M25Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Same final three steps as the other missions, in the same order.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel ("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Entry point for mission 26, the highest threshold in this group.
	/// </summary>
	public virtual void DogFightM26()
	{
		// Only a stored D1 of 26 or more unlocks this mission, so it is the last of the eight to
		// become available as D1 rises.
		if (PlayerPrefs.GetInt ("D1") >= 26 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) 
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true; 
			// The copies end with the wingmen. After that, the chains below only choose AI flags
			// and the scene name.
			DogFightManager.DogFightMission = M26;
			DogFightManager.EnemyCraft = M26EnemyCraft;
			DogFightManager.SquadSize = M26SquadSize;
			DogFightManager.Waves = M26Waves;
			DogFightManager.LeftWingman = M26LeftWingman;
			DogFightManager.RightWingman = M26RightWingman;
			// The difficulty chain here has the same effect as in every other mission, here driven
			// by M26Difficulty.
			if(M26Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M26Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M26Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// An unmatched M26Stage leaves the scene name from whatever was launched last, or the
			// field's starting value if nothing was.
			if(M26Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M26Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M26Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M26Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M26Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M26Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M26Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M26Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M26Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M26Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M26Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M26Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M26Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M26Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M26Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M26Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M26Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M26Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M26Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M26Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// The mode flag, craft reset and scene load close the launch for mission 26 as they do
			// for the other missions.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel ("ReliantHangar");
		}
	}
}
