/*
 * Starts dogfight missions 11 through 18. Each public method checks two saved progress values,
 * copies that mission's configured fields into static settings on DogFightManager, HangarManager,
 * AIModule and MenuManager, then loads the ReliantHangar scene. The eight methods are the same
 * apart from the mission number in the gate and the numbered fields they read, so a change to one
 * usually has to be repeated in all of them. Nothing is passed to the next scene as an argument;
 * it reads the static fields written here, which keep their values across a scene load, so every
 * assignment comes before the LoadLevel call. When the gate fails the method does nothing and no
 * static is touched.
 */
using UnityEngine;

public partial class DogFightMissions : MonoBehaviour
{
	/// <summary>
	/// Launches mission 11 if it is unlocked. It takes no arguments and returns nothing; its only
	/// effects are the statics it writes and the scene change at the end.
	/// </summary>
	public void DogFightM11 ()
	{
		// Unlock gate: D1 must be at least the mission number and DOGFIGHTS1 at least 1.
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save both checks fail and
		// the call does nothing. Example: D1 = 11 with DOGFIGHTS1 = 1 passes; D1 = 10 fails
		// whatever DOGFIGHTS1 holds.
		if (PlayerPrefs.GetInt("D1") >= 11 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			// These three AIModule flags are set true by every method in this file and are never
			// cleared here, so once any mission launches they stay true until other code resets
			// them.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Mission settings are copied from this component's M11 fields into DogFightManager
			// statics; the next scene reads them from there, not from this object.
			DogFightManager.DogFightMission = M11;
			DogFightManager.EnemyCraft = M11EnemyCraft;
			DogFightManager.SquadSize = M11SquadSize;
			DogFightManager.Waves = M11Waves;
			DogFightManager.LeftWingman = M11LeftWingman;
			DogFightManager.RightWingman = M11RightWingman;
			// Each branch writes all three AI flags, so exactly one ends true for a known
			// difficulty. If M11Difficulty matches none of EASY, MEDIUM or HARD, no branch runs
			// and the flags keep whatever an earlier launch left.
			if (M11Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M11Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M11Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
			// Maps the stage to a scene name, always "DogFight" followed by the Stages member's
			// name; for example Stages.CaliosDusk gives "DogFightCaliosDusk". There is no final
			// else, so a stage not listed leaves LevelToLoad at its previous value.
			if (M11Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M11Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M11Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M11Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M11Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M11Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M11Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M11Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M11Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M11Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M11Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M11Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M11Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M11Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M11Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M11Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M11Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M11Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M11Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M11Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Set before the scene change so the loaded scene can see this was a dogfight launch;
			// nothing in this file sets it back to false.
			MenuManager.IsDogfights = true;
			// Resets the hangar's craft selection to index 0 on every launch, so a selection made
			// before this call does not carry over.
			HangarManager.SelectedCraft = 0;
			// Loads the hangar, not the battle scene; the stage scene chosen above is only stored
			// in LevelToLoad, and this method does not load it. This call must stay last, after
			// every static it relies on has been written.
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 12 and the M12 fields.
	/// </summary>
	public void  DogFightM12 ()
	{
		// With D1 = 12, this gate and mission 11's both pass, while mission 13's (12 >= 13) fails;
		// each method checks only its own threshold, so a higher D1 unlocks every lower mission.
		if (PlayerPrefs.GetInt("D1") >= 12 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			// Constant values, not taken from any M12 setting; every mission in this file sets the
			// same three flags.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The M12 fields are read at call time, so changes to them on this component take
			// effect on the next launch without further code changes.
			DogFightManager.DogFightMission = M12;
			DogFightManager.EnemyCraft = M12EnemyCraft;
			DogFightManager.SquadSize = M12SquadSize;
			DogFightManager.Waves = M12Waves;
			DogFightManager.LeftWingman = M12LeftWingman;
			DogFightManager.RightWingman = M12RightWingman;
			// Difficulty is stored as three separate booleans on DogFightManager rather than one
			// value, so each branch clears the two it does not set.
			if (M12Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M12Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M12Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// Checked top to bottom, stopping at the first match; twenty stages are listed, in
				// the same order as in every other method.
				if (M12Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M12Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M12Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M12Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M12Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M12Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M12Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M12Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M12Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M12Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M12Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M12Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M12Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M12Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M12Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M12Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M12Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M12Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M12Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M12Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Must be set along with the other statics before the load below.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Same destination scene for every mission; the mission's own map travels only through
			// LevelToLoad.
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 13 and the M13 fields.
	/// </summary>
	public void  DogFightM13 ()
	{
			// The comparison is >=, so a saved D1 above 18 still unlocks this and every other
			// mission in the file.
			if (PlayerPrefs.GetInt("D1") >= 13 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Enemy craft, squad size, waves and wingmen come straight from the M13 fields with no
			// range checks here; whatever they hold is what DogFightManager receives.
			DogFightManager.DogFightMission = M13;
			DogFightManager.EnemyCraft = M13EnemyCraft;
			DogFightManager.SquadSize = M13SquadSize;
			DogFightManager.Waves = M13Waves;
			DogFightManager.LeftWingman = M13LeftWingman;
			DogFightManager.RightWingman = M13RightWingman;
			// Dropping any of the false assignments in these branches would let two AI levels be
			// true at once after the player launches missions of different difficulty in turn.
			if (M13Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M13Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M13Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// With no else, adding a new Stages member needs a new branch in all eight
				// methods; otherwise that stage silently reuses the previous LevelToLoad.
				if (M13Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M13Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M13Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M13Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M13Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M13Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M13Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M13Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M13Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M13Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M13Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M13Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M13Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M13Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M13Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M13Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M13Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M13Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M13Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M13Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Written on every successful launch, whichever stage or difficulty was chosen.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// LoadLevel is called with a fixed scene name, so only the statics above distinguish
			// mission 13 from the others.
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 14 and the M14 fields.
	/// </summary>
	public void  DogFightM14 ()
	{
		// Requires D1 of at least 14; a D1 of 13 blocks this mission while still allowing 11 to
		// 13.
		if (PlayerPrefs.GetInt("D1") >= 14 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			// These flags are set before any mission field is read, and their values do not depend
			// on mission 14's settings.
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Only these six DogFightManager values plus the AI flags differ between missions;
			// everything else written here is identical in all eight methods.
			DogFightManager.DogFightMission = M14;
			DogFightManager.EnemyCraft = M14EnemyCraft;
			DogFightManager.SquadSize = M14SquadSize;
			DogFightManager.Waves = M14Waves;
			DogFightManager.LeftWingman = M14LeftWingman;
			DogFightManager.RightWingman = M14RightWingman;
			// For MEDIUM, the second branch sets MediumAI true and both others false, replacing
			// any flags left by an earlier EASY or HARD launch.
			if (M14Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M14Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M14Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// Example: Stages.HadiumPrimeDay fails the first seventeen comparisons, matches
				// the eighteenth and sets "DogFightHadiumPrimeDay".
				if (M14Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M14Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M14Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M14Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M14Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M14Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M14Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M14Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M14Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M14Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M14Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M14Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M14Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M14Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M14Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M14Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M14Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M14Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M14Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M14Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			// Index 0 is forced here, so the hangar always opens on the first craft after a
			// dogfight launch from this file.
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 15 and the M15 fields.
	/// </summary>
	public void  DogFightM15 ()
	{
		// Both conditions are needed: a high D1 alone does not launch anything while DOGFIGHTS1 is
		// below 1.
		if (PlayerPrefs.GetInt("D1") >= 15 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// Assignments rather than calls, so DogFightManager does no work here; the values are
			// only stored for the next scene.
			DogFightManager.DogFightMission = M15;
			DogFightManager.EnemyCraft = M15EnemyCraft;
			DogFightManager.SquadSize = M15SquadSize;
			DogFightManager.Waves = M15Waves;
			DogFightManager.LeftWingman = M15LeftWingman;
			DogFightManager.RightWingman = M15RightWingman;
			// An unmatched difficulty is not reported; the method carries on and launches with
			// whichever AI flags are already set.
			if (M15Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M15Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M15Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// Example: Stages.OrrimarDay matches the first comparison and gives
				// "DogFightOrrimarDay"; Stages.OblivionShip is checked last and gives
				// "DogFightOblivionShip".
				if (M15Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M15Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M15Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M15Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M15Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M15Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M15Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M15Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M15Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M15Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M15Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M15Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M15Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M15Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M15Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M15Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M15Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M15Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M15Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M15Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Reached only when the gate passed; on a failed gate no scene change happens and the
			// current scene stays as it is.
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 16 and the M16 fields.
	/// </summary>
	public void  DogFightM16 ()
	{
		// D1 must be at least 16; for D1 = 16, missions 11 to 16 in this file pass their gates and
		// 17 and 18 do not.
		if (PlayerPrefs.GetInt("D1") >= 16 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// M16 holds the value that identifies the mission to DogFightManager; its meaning is
			// decided by the code that reads DogFightMission.
			DogFightManager.DogFightMission = M16;
			DogFightManager.EnemyCraft = M16EnemyCraft;
			DogFightManager.SquadSize = M16SquadSize;
			DogFightManager.Waves = M16Waves;
			DogFightManager.LeftWingman = M16LeftWingman;
			DogFightManager.RightWingman = M16RightWingman;
			// As in the other methods, the three comparisons are independent of the stage chosen
			// below; any difficulty can pair with any stage.
			if (M16Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M16Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M16Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// Scene names are hard-coded strings; renaming a scene means changing the matching
				// string in all eight methods.
				if (M16Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M16Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M16Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M16Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M16Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M16Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M16Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M16Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M16Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M16Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M16Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M16Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M16Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M16Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M16Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M16Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M16Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M16Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M16Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M16Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			// Set after the stage is chosen, but its position among these last three statics does
			// not matter as long as all precede the load.
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 17 and the M17 fields.
	/// </summary>
	public void DogFightM17 ()
	{
		// Example: D1 = 17 and DOGFIGHTS1 = 2 pass, because the second check only needs at least
		// 1.
		if (PlayerPrefs.GetInt("D1") >= 17 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The mission's left and right wingman values are copied as they are; any choice
			// between them is made by the code that reads DogFightManager.
			DogFightManager.DogFightMission = M17;
			DogFightManager.EnemyCraft = M17EnemyCraft;
			DogFightManager.SquadSize = M17SquadSize;
			DogFightManager.Waves = M17Waves;
			DogFightManager.LeftWingman = M17LeftWingman;
			DogFightManager.RightWingman = M17RightWingman;
			// Evaluated only once the gate has passed, so a locked mission never changes the
			// current AI flags.
			if (M17Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M17Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M17Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// Example: Stages.MazzureDay2 is the thirteenth comparison and gives
				// "DogFightMazzureDay2", separate from Stages.MazzureDay's "DogFightMazzureDay".
				if (M17Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M17Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M17Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M17Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M17Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M17Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M17Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M17Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M17Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M17Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M17Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M17Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M17Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M17Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M17Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M17Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M17Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
				     else if (M17Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M17Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M17Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Leaving this scene ends this component's part in the launch; everything the hangar
			// needs must already be in static fields.
			Application.LoadLevel("ReliantHangar");
		}
	}
	/// <summary>
	/// Same sequence as DogFightM11, using mission number 18 and the M18 fields.
	/// </summary>
	public void  DogFightM18 ()
	{
		// Highest threshold in this file: D1 must be at least 18, and any value from 18 upward
		// passes.
		if (PlayerPrefs.GetInt("D1") >= 18 && PlayerPrefs.GetInt("DOGFIGHTS1") >= 1)
		{
			AIModule.EB2 = true;
			AIModule.E15 = true;
			AIModule.E17 = true;
			// The last group of mission fields; as with the others, they are read when the method
			// runs, not cached earlier.
			DogFightManager.DogFightMission = M18;
			DogFightManager.EnemyCraft = M18EnemyCraft;
			DogFightManager.SquadSize = M18SquadSize;
			DogFightManager.Waves = M18Waves;
			DogFightManager.LeftWingman = M18LeftWingman;
			DogFightManager.RightWingman = M18RightWingman;
			// HARD sets only HardAI true; an earlier EASY or MEDIUM flag is cleared here because
			// the branch writes all three.
			if (M18Difficulty == Difficulty.EASY)
			{
				DogFightManager.EasyAI = true;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = false;
			}
			else if (M18Difficulty == Difficulty.MEDIUM)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = true;
				DogFightManager.HardAI = false;
			}
			else if (M18Difficulty == Difficulty.HARD)
			{
				DogFightManager.EasyAI = false;
				DogFightManager.MediumAI = false;
				DogFightManager.HardAI = true;
			}
				// Example: Stages.ElysiaSpace is the nineteenth comparison and gives
				// "DogFightElysiaSpace".
				if (M18Stage == Stages.OrrimarDay)
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
     else if (M18Stage == Stages.OrrimarSpace)
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
     else if (M18Stage == Stages.OrrimarDusk)
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
     else if (M18Stage == Stages.ArdusaiSpace)
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
     else if (M18Stage == Stages.ArdusaiDay)
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
     else if (M18Stage == Stages.ArdusaiNight)
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
     else if (M18Stage == Stages.CaliosSpace)
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
     else if (M18Stage == Stages.CaliosDay)
				HangarManager.LevelToLoad = "DogFightCaliosDay";
     else if (M18Stage == Stages.CaliosDusk)
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
     else if (M18Stage == Stages.CaliosSpace2)
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
     else if (M18Stage == Stages.MazzureDay)
				HangarManager.LevelToLoad = "DogFightMazzureDay";
     else if (M18Stage == Stages.MazzureSpace)
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
     else if (M18Stage == Stages.MazzureDay2)
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
     else if (M18Stage == Stages.VolcathSpace)
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
     else if (M18Stage == Stages.VolcathMoon)
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
     else if (M18Stage == Stages.VolcathDay)
				HangarManager.LevelToLoad = "DogFightVolcathDay";
     else if (M18Stage == Stages.HadiumPrimeSpace)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			     else if (M18Stage == Stages.HadiumPrimeDay)
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
				     else if (M18Stage == Stages.ElysiaSpace)
				HangarManager.LevelToLoad = "DogFightElysiaSpace";				
				     else if (M18Stage == Stages.OblivionShip)
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			MenuManager.IsDogfights = true;
			HangarManager.SelectedCraft = 0;
			// Final step of the last launcher; as in the other seven methods, the hangar scene is
			// loaded only after every static has been written.
			Application.LoadLevel("ReliantHangar");
		}
	}
}
