/*
 * Launches dogfight missions 35 through 42, with one public method per mission and the same steps
 * in each. A method reads two saved integers through PlayerPrefs and goes on only when "D1" has
 * reached that mission's number and "DOGFIGHTS2" is at least 1. It then copies the mission's own
 * enemy, squad, wave, wingman, difficulty and stage fields into static fields on DogFightManager,
 * HangarManager, MenuManager and AIModule. Static fields keep their values when
 * Application.LoadLevel replaces the scene, which lets these values carry into the next scene. For
 * that reason the call to load "ReliantHangar" is always the last step, after every field is
 * written.
 */
using UnityEngine;

public partial class DogFightMissions : MonoBehaviour
{
	/// <summary>
	/// Entry point for mission 35. It returns nothing, and when the gate below fails it changes
	/// nothing at all. Its whole effect is the static fields it writes and the scene load it
	/// requests.
	/// </summary>
	public virtual void DogFightM35()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a new profile both
		// tests fail and the method does nothing. For example, D1 = 34 fails because 34 >= 35 is
		// false, while D1 = 35 or higher passes as long as DOGFIGHTS2 is 1 or more.
		if(PlayerPrefs.GetInt("D1") >= 35 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// Each of the eight methods sets these same three AIModule flags to true, and none of
			// them ever sets a flag to false. After any launch, the flags stay true until other
			// code changes them.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// These six assignments overwrite whatever the previous launch left in DogFightManager
			// with this mission's M35 values. Since every launch rewrites all six, none of them
			// carries over from an earlier mission.
			DogFightManager.DogFightMission = M35;
			DogFightManager.EnemyCraft = M35EnemyCraft;
			DogFightManager.SquadSize = M35SquadSize;
			DogFightManager.Waves = M35Waves;
			DogFightManager.LeftWingman = M35LeftWingman;
			DogFightManager.RightWingman = M35RightWingman;
			// Exactly one of the three AI flags ends up true, so together they act as a single
			// three-way choice. If M35Difficulty matches none of EASY, MEDIUM or HARD, no branch
			// runs and all three flags keep their values from the last launch.
			if(M35Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M35Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M35Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Maps the stage to a scene name by comparing against twenty Stages values in turn,
			// and the first match wins. Each name is "DogFight" followed by the value's name, so
			// Stages.VolcathMoon gives "DogFightVolcathMoon". A value not listed leaves
			// LevelToLoad unchanged. This method only stores the name; the scene it actually loads
			// is ReliantHangar.
			if(M35Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M35Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M35Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M35Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M35Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M35Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M35Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M35Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M35Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M35Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M35Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M35Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M35Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M35Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M35Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M35Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M35Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M35Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M35Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M35Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// This flag is set before the load call, so it is already true when the new scene
			// starts.
			MenuManager.IsDogfights = true;
			// The craft choice is reset to index 0 on every launch instead of keeping the player's
			// last selection.
			HangarManager.SelectedCraft = 0;
			// Keep this call last, so that every static field above is written before the scene
			// change is requested.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Same steps as mission 35, but it reads the M36 fields and needs a D1 of at least 36.
	/// </summary>
	public virtual void DogFightM36()
	{
		// D1 = 36 with DOGFIGHTS2 = 2 passes, since 36 >= 36 and 2 >= 1. D1 = 50 with DOGFIGHTS2 =
		// 0 fails on the second test alone, because both conditions must hold.
		if(PlayerPrefs.GetInt("D1") >= 36 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			// These three flags are set to true before any mission data is copied, and that
			// happens only when the gate passes.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// Only the mission fields named M36 are read here. If a field of another mission
			// number were copied by mistake, this launch would carry that mission's settings.
			DogFightManager.DogFightMission = M36;
			DogFightManager.EnemyCraft = M36EnemyCraft;
			DogFightManager.SquadSize = M36SquadSize;
			DogFightManager.Waves = M36Waves;
			DogFightManager.LeftWingman = M36LeftWingman;
			DogFightManager.RightWingman = M36RightWingman;
			// For example, M36Difficulty = Difficulty.MEDIUM leaves EasyAI false, MediumAI true
			// and HardAI false.
			if(M36Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M36Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M36Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// For example, M36Stage = Stages.CaliosSpace2 fails the first nine tests, matches the
			// tenth and stores "DogFightCaliosSpace2".
			if(M36Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M36Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M36Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M36Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M36Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M36Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M36Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M36Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M36Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M36Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M36Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M36Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M36Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M36Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M36Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M36Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M36Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M36Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M36Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M36Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// The scene name here is fixed. The stage scene picked above is only recorded in
			// HangarManager.LevelToLoad.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 37 entry point. Its body matches the others except for the number in the gate and
	/// the M37 fields it reads.
	/// </summary>
	public virtual void DogFightM37()
	{
		// With D1 = 37, the methods for missions 35, 36 and 37 pass this test, while 38 through 42
		// return without effect. Raising D1 opens later missions in order.
		if(PlayerPrefs.GetInt("D1") >= 37 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// DogFightMission is given the M37 value itself, and the five fields that follow each
			// take the matching M37 setting.
			DogFightManager.DogFightMission = M37;
			DogFightManager.EnemyCraft = M37EnemyCraft;
			DogFightManager.SquadSize = M37SquadSize;
			DogFightManager.Waves = M37Waves;
			DogFightManager.LeftWingman = M37LeftWingman;
			DogFightManager.RightWingman = M37RightWingman;
			// The EASY check comes first, but order does not matter here, because a single value
			// can equal only one of the three.
			if(M37Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M37Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M37Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// A missing Stages value here does not stop the launch. The hangar still loads, with
			// LevelToLoad left over from an earlier launch or at its initial value.
			if(M37Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M37Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M37Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M37Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M37Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M37Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M37Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M37Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M37Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M37Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M37Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M37Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M37Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M37Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M37Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M37Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M37Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M37Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M37Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M37Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Every method in this group sets this flag to true; none clears it.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Reached only when the gate at the top passed, so a failed gate never changes the
			// scene.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 38 entry point, gated on D1 &gt;= 38 and on DOGFIGHTS2 &gt;= 1.
	/// </summary>
	public virtual void DogFightM38()
	{
		// D1 = 38 passes here, but D1 = 37 fails even when DOGFIGHTS2 is large. The two values are
		// tested separately, and neither can make up for the other.
		if(PlayerPrefs.GetInt("D1") >= 38 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// All six values come from this mission's M38 fields, so changing what mission 38
			// plays means changing those fields, not this method.
			DogFightManager.DogFightMission = M38;
			DogFightManager.EnemyCraft = M38EnemyCraft;
			DogFightManager.SquadSize = M38SquadSize;
			DogFightManager.Waves = M38Waves;
			DogFightManager.LeftWingman = M38LeftWingman;
			DogFightManager.RightWingman = M38RightWingman;
			// For example, M38Difficulty = Difficulty.HARD skips the first two tests and leaves
			// only HardAI true.
			if(M38Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M38Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M38Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// For example, M38Stage = Stages.OblivionShip is tested against all nineteen earlier
			// values before it matches the last branch and stores "DogFightOblivionShip".
			if(M38Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M38Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M38Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M38Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M38Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M38Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M38Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M38Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M38Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M38Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M38Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M38Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M38Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M38Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M38Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M38Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M38Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M38Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M38Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M38Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			// Like the other launches, this one discards any earlier craft selection by writing 0.
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 39 entry point, with the same order of steps as every other method here: gate, AI
	/// flags, mission fields, difficulty, stage, then the scene load.
	/// </summary>
	public virtual void DogFightM39()
	{
		// Because the test is >=, a saved D1 far above 39 still passes. No upper bound is checked.
		if(PlayerPrefs.GetInt("D1") >= 39 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// Squad size, waves and wingmen are copied as they are, without range checks. Whatever
			// values the M39 fields hold reach DogFightManager unchanged.
			DogFightManager.DogFightMission = M39;
			DogFightManager.EnemyCraft = M39EnemyCraft;
			DogFightManager.SquadSize = M39SquadSize;
			DogFightManager.Waves = M39Waves;
			DogFightManager.LeftWingman = M39LeftWingman;
			DogFightManager.RightWingman = M39RightWingman;
			// Only the AI flag for the chosen difficulty is true afterwards, and the other two are
			// set false explicitly rather than left as they were.
			if(M39Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M39Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M39Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// For example, M39Stage = Stages.ArdusaiNight matches the sixth test and stores
			// "DogFightArdusaiNight".
			if(M39Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M39Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M39Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M39Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M39Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M39Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M39Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M39Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M39Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M39Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M39Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M39Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M39Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M39Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M39Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M39Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M39Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M39Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M39Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M39Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// The level is loaded by name, so it depends on a scene called "ReliantHangar" being
			// in the build.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 40 entry point. Like the others, it needs both saved keys to meet the gate.
	/// </summary>
	public virtual void DogFightM40()
	{
		// D1 = 40 with DOGFIGHTS2 = 1 is the smallest pair of values that opens this mission.
		if(PlayerPrefs.GetInt("D1") >= 40 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// These copies run after the AIModule flags are set, and they all finish before the
			// scene load at the end.
			DogFightManager.DogFightMission = M40;
			DogFightManager.EnemyCraft = M40EnemyCraft;
			DogFightManager.SquadSize = M40SquadSize;
			DogFightManager.Waves = M40Waves;
			DogFightManager.LeftWingman = M40LeftWingman;
			DogFightManager.RightWingman = M40RightWingman;
			// A difficulty that was not set to one of the three values leaves the previous
			// launch's AI flags in place.
			if(M40Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M40Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M40Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// For example, M40Stage = Stages.MazzureDay2 gives "DogFightMazzureDay2". It is a
			// different scene from the one Stages.MazzureDay gives.
			if(M40Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M40Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M40Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M40Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M40Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M40Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M40Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M40Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M40Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M40Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M40Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M40Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M40Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M40Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M40Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M40Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M40Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M40Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M40Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M40Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Placed after the stage mapping, so LevelToLoad already holds this mission's scene
			// name when the load is requested.
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 41 entry point, with the same gate, copies and load, using the M41 fields.
	/// </summary>
	public virtual void DogFightM41()
	{
		// With DOGFIGHTS2 still 0, this test fails for any D1, so none of missions 35 to 42 can
		// start.
		if(PlayerPrefs.GetInt("D1") >= 41 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// Each launch replaces all six DogFightManager values together, so a mission with no
			// wingmen still overwrites the wingman values left by an earlier mission.
			DogFightManager.DogFightMission = M41;
			DogFightManager.EnemyCraft = M41EnemyCraft;
			DogFightManager.SquadSize = M41SquadSize;
			DogFightManager.Waves = M41Waves;
			DogFightManager.LeftWingman = M41LeftWingman;
			DogFightManager.RightWingman = M41RightWingman;
			// For example, M41Difficulty = Difficulty.EASY sets EasyAI true and clears both other
			// flags.
			if(M41Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M41Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M41Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// For example, M41Stage = Stages.HadiumPrimeDay matches the eighteenth test and stores
			// "DogFightHadiumPrimeDay".
			if(M41Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M41Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M41Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M41Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M41Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M41Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M41Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M41Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M41Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M41Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M41Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M41Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M41Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M41Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M41Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M41Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M41Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M41Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M41Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M41Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// The load call that follows does not read this flag, so the order among these three
			// lines does not matter as long as the load comes last.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}
	}
	
	/// <summary>
	/// Mission 42 entry point, the highest mission number in this group.
	/// </summary>
	public virtual void DogFightM42()
	{
		// Only D1 values of 42 or more pass, so this is the last of these eight methods to open as
		// D1 rises.
		if(PlayerPrefs.GetInt("D1") >= 42 && PlayerPrefs.GetInt("DOGFIGHTS2") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			
			// Copies the M42 mission value and its five settings into DogFightManager, replacing
			// whatever the previous launch stored there.
			DogFightManager.DogFightMission = M42;
			DogFightManager.EnemyCraft = M42EnemyCraft;
			DogFightManager.SquadSize = M42SquadSize;
			DogFightManager.Waves = M42Waves;
			DogFightManager.LeftWingman = M42LeftWingman;
			DogFightManager.RightWingman = M42RightWingman;
			// The difficulty is chosen in the same fixed EASY, MEDIUM, HARD order as in the other
			// methods, and exactly one flag ends true when one of them matches.
			if(M42Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if(M42Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if(M42Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// For example, M42Stage = Stages.ElysiaSpace matches the nineteenth test and stores
			// "DogFightElysiaSpace".
			if(M42Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			else if(M42Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			else if(M42Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			else if(M42Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			else if(M42Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			else if(M42Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			else if(M42Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			else if(M42Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			else if(M42Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			else if(M42Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			else if(M42Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			else if(M42Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			else if(M42Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			else if(M42Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			else if(M42Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			else if(M42Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			else if(M42Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			else if(M42Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			else if(M42Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			else if(M42Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// As in every method here, this is the final step, and it runs only after all static
			// state for mission 42 is written.
			Application.LoadLevel("ReliantHangar");
		}
	}
}
