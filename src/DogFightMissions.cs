/*
 * Holds Inspector-set settings for sixty dogfight missions and launches a chosen mission by
 * copying its settings into static fields on other managers. Each mission uses the same group of
 * fields: a mission number, a stage, an enemy craft, a squad size, a wave count, a difficulty and
 * two wingman objects. DogFightM1 and DogFightM2 read the M1 and M2 groups, and both run the same
 * steps. Each first checks saved PlayerPrefs progress, then sets AIModule flags and the
 * DogFightManager mission values. It then turns the difficulty into three booleans and the stage
 * into a scene name on HangarManager.LevelToLoad. Finally it sets the menu and hangar state and
 * loads the "ReliantHangar" scene.
 */
using UnityEngine;

[System.Serializable]
public partial class DogFightMissions : MonoBehaviour {

	//Mission 1

	public int M1 = 1;

	/// <summary>
	/// The if-chain in DogFightM1 turns this into the scene name stored in
	/// HangarManager.LevelToLoad. A Stages value that the chain does not list leaves LevelToLoad
	/// holding whatever value it had before.
	/// </summary>
	public Stages M1Stage;

	/// <summary>
	/// Copied by reference into DogFightManager.EnemyCraft. If it is left unassigned in the
	/// Inspector, null is passed on unchanged.
	/// </summary>
	public scriptTiefighter M1EnemyCraft;

	/// <summary>
	/// The initializer 3 only sets the default for a new component. Once Unity has serialized the
	/// field, the Inspector value replaces it.
	/// </summary>
	public int M1SquadSize = 3;

	/// <summary>
	/// Has no initializer, so it is 0 unless set in the Inspector. The value goes straight to
	/// DogFightManager.Waves without any range check.
	/// </summary>
	public int M1Waves;

	/// <summary>
	/// DogFightM1 sets exactly one of the three DogFightManager AI flags to true for EASY, MEDIUM
	/// or HARD. Any other value leaves all three flags as they were.
	/// </summary>
	public Difficulty M1Difficulty;

	/// <summary>
	/// Copied into DogFightManager.LeftWingman as it is, so a missing reference is passed on as
	/// null.
	/// </summary>
	public GameObject M1LeftWingman;

	/// <summary>
	/// Copied into DogFightManager.RightWingman in the same way as the left wingman.
	/// </summary>
	public GameObject M1RightWingman;

	//M2

	public int M2 = 2;

	/// <summary>
	/// Read by DogFightM2 and turned into a scene name through the same stage chain that M1Stage
	/// uses.
	/// </summary>
	public Stages M2Stage;

	/// <summary>
	/// Passed to DogFightManager.EnemyCraft by DogFightM2.
	/// </summary>
	public scriptTiefighter M2EnemyCraft;

	/// <summary>
	/// Like M1SquadSize, the Inspector value replaces the default of 3 once it has been serialized.
	/// </summary>
	public int M2SquadSize = 3;

	/// <summary>
	/// Has no initializer, so it stays 0 unless the Inspector sets a value.
	/// </summary>
	public int M2Waves;

	/// <summary>
	/// Mapped to the EASY, MEDIUM and HARD flags by DogFightM2. Any other value keeps the previous
	/// flags.
	/// </summary>
	public Difficulty M2Difficulty;

	/// <summary>
	/// Handed to DogFightManager.LeftWingman by DogFightM2.
	/// </summary>
	public GameObject M2LeftWingman;
	
	/// <summary>
	/// Handed to DogFightManager.RightWingman by DogFightM2.
	/// </summary>
	public GameObject M2RightWingman;

	//M3

	public int M3 = 3;
	
	/// <summary>
	/// This group and the groups up to M60 repeat the M1 layout field for field. A launch method
	/// for one of these missions would read its group the same way DogFightM1 reads the M1 fields.
	/// </summary>
	public Stages M3Stage;
	
	public scriptTiefighter M3EnemyCraft;
	
	/// <summary>
	/// The squad size default is 3 in every group, but each group's value is serialized on its own
	/// in the Inspector.
	/// </summary>
	public int M3SquadSize = 3;
	
	public int M3Waves;
	
	public Difficulty M3Difficulty;

	public GameObject M3LeftWingman;
	
	public GameObject M3RightWingman;


	//M4

	public int M4 = 4;
	
	public Stages M4Stage;
	
	public scriptTiefighter M4EnemyCraft;
	
	public int M4SquadSize = 3;
	
	public int M4Waves;
	
	public Difficulty M4Difficulty;

	public GameObject M4LeftWingman;
	
	public GameObject M4RightWingman;


	//M5

	public int M5 = 5;
	
	public Stages M5Stage;
	
	public scriptTiefighter M5EnemyCraft;
	
	public int M5SquadSize = 3;
	
	public int M5Waves;
	
	public Difficulty M5Difficulty;

	public GameObject M5LeftWingman;
	
	public GameObject M5RightWingman;


	//M6

	public int M6 = 6;
	
	public Stages M6Stage;
	
	public scriptTiefighter M6EnemyCraft;
	
	public int M6SquadSize = 3;
	
	public int M6Waves;
	
	public Difficulty M6Difficulty;

	public GameObject M6LeftWingman;
	
	public GameObject M6RightWingman;


	//M7

	public int M7 = 7;
	
	public Stages M7Stage;
	
	public scriptTiefighter M7EnemyCraft;
	
	public int M7SquadSize = 3;
	
	public int M7Waves;
	
	public Difficulty M7Difficulty;

	public GameObject M7LeftWingman;
	
	public GameObject M7RightWingman;


	//M8

	public int M8 = 8;

	public Stages M8Stage;
	
	public scriptTiefighter M8EnemyCraft;
	
	public int M8SquadSize = 3;
	
	public int M8Waves;
	
	public Difficulty M8Difficulty;

	public GameObject M8LeftWingman;
	
	public GameObject M8RightWingman;


	//M9

	public int M9 = 9;
	
	public Stages M9Stage;
	
	public scriptTiefighter M9EnemyCraft;
	
	public int M9SquadSize = 3;
	
	public int M9Waves;
	
	public Difficulty M9Difficulty;

	public GameObject M9LeftWingman;
	
	public GameObject M9RightWingman;


	//M10

	public int M10 = 10;
	
	public Stages M10Stage;
	
	public scriptTiefighter M10EnemyCraft;
	
	public int M10SquadSize = 3;
	
	public int M10Waves;
	
	public Difficulty M10Difficulty;

	public GameObject M10LeftWingman;
	
	public GameObject M10RightWingman;


	//M11

	public int M11 = 11;
	
	public Stages M11Stage;
	
	public scriptTiefighter M11EnemyCraft;
	
	public int M11SquadSize = 3;
	
	public int M11Waves;
	
	public Difficulty M11Difficulty;

	public GameObject M11LeftWingman;
	
	public GameObject M11RightWingman;

	//M12

	public int M12 = 12;
	
	public Stages M12Stage;
	
	public scriptTiefighter M12EnemyCraft;
	
	public int M12SquadSize = 3;
	
	public int M12Waves;
	
	public Difficulty M12Difficulty;

	public GameObject M12LeftWingman;
	
	public GameObject M12RightWingman;


	//M13

	public int M13 = 13;
	
	public Stages M13Stage;
	
	public scriptTiefighter M13EnemyCraft;
	
	public int M13SquadSize = 3;
	
	public int M13Waves;
	
	public Difficulty M13Difficulty;

	public GameObject M13LeftWingman;
	
	public GameObject M13RightWingman;


	//M14

	public int M14 = 14;
	
	public Stages M14Stage;
	
	public scriptTiefighter M14EnemyCraft;
	
	public int M14SquadSize = 3;
	
	public int M14Waves;
	
	public Difficulty M14Difficulty;

	public GameObject M14LeftWingman;
	
	public GameObject M14RightWingman;


	//M15

	public int M15 = 15;
	
	public Stages M15Stage;
	
	public scriptTiefighter M15EnemyCraft;
	
	public int M15SquadSize = 3;
	
	public int M15Waves;
	
	public Difficulty M15Difficulty;

	public GameObject M15LeftWingman;
	
	public GameObject M15RightWingman;


	//M16

	public int M16 = 16;
	
	public Stages M16Stage;
	
	public scriptTiefighter M16EnemyCraft;
	
	public int M16SquadSize = 3;
	
	public int M16Waves;
	
	public Difficulty M16Difficulty;

	public GameObject M16LeftWingman;
	
	public GameObject M16RightWingman;


	//M17

	public int M17 = 17;
	
	public Stages M17Stage;
	
	public scriptTiefighter M17EnemyCraft;
	
	public int M17SquadSize = 3;
	
	public int M17Waves;
	
	public Difficulty M17Difficulty;

	public GameObject M17LeftWingman;
	
	public GameObject M17RightWingman;


	//M18

	public int M18 = 18;
	
	public Stages M18Stage;
	
	public scriptTiefighter M18EnemyCraft;
	
	public int M18SquadSize = 3;
	
	public int M18Waves;
	
	public Difficulty M18Difficulty;

	public GameObject M18LeftWingman;
	
	public GameObject M18RightWingman;


	//M19

	public int M19 = 19;
	
	public Stages M19Stage;
	
	public scriptTiefighter M19EnemyCraft;
	
	public int M19SquadSize = 3;
	
	public int M19Waves;
	
	public Difficulty M19Difficulty;

	public GameObject M19LeftWingman;
	
	public GameObject M19RightWingman;


	//M20

	public int M20 = 20;
	
	public Stages M20Stage;
	
	public scriptTiefighter M20EnemyCraft;
	
	public int M20SquadSize = 3;
	
	public int M20Waves;
	
	public Difficulty M20Difficulty;

	public GameObject M20LeftWingman;
	
	public GameObject M20RightWingman;


	//M21

	public int M21 = 21;
	
	public Stages M21Stage;
	
	public scriptTiefighter M21EnemyCraft;
	
	public int M21SquadSize = 3;
	
	public int M21Waves;
	
	public Difficulty M21Difficulty;

	public GameObject M21LeftWingman;
	
	public GameObject M21RightWingman;


	//M22

	public int M22 = 22;
	
	public Stages M22Stage;
	
	public scriptTiefighter M22EnemyCraft;
	
	public int M22SquadSize = 3;
	
	public int M22Waves;
	
	public Difficulty M22Difficulty;

	public GameObject M22LeftWingman;
	
	public GameObject M22RightWingman;


	//M23

	public int M23 = 23;
	
	public Stages M23Stage;
	
	public scriptTiefighter M23EnemyCraft;
	
	public int M23SquadSize = 3;
	
	public int M23Waves;
	
	public Difficulty M23Difficulty;

	public GameObject M23LeftWingman;
	
	public GameObject M23RightWingman;


	//M24

	public int M24 = 24;
	
	public Stages M24Stage;
	
	public scriptTiefighter M24EnemyCraft;
	
	public int M24SquadSize = 3;
	
	public int M24Waves;
	
	public Difficulty M24Difficulty;

	public GameObject M24LeftWingman;
	
	public GameObject M24RightWingman;


	//M25

	public int M25 = 25;
	
	public Stages M25Stage;
	
	public scriptTiefighter M25EnemyCraft;
	
	public int M25SquadSize = 3;
	
	public int M25Waves;
	
	public Difficulty M25Difficulty;

	public GameObject M25LeftWingman;
	
	public GameObject M25RightWingman;


	//M26

	public int M26 = 26;
	
	public Stages M26Stage;
	
	public scriptTiefighter M26EnemyCraft;
	
	public int M26SquadSize = 3;
	
	public int M26Waves;
	
	public Difficulty M26Difficulty;

	public GameObject M26LeftWingman;
	
	public GameObject M26RightWingman;


	//M27

	public int M27 = 27;
	
	public Stages M27Stage;
	
	public scriptTiefighter M27EnemyCraft;
	
	public int M27SquadSize = 3;
	
	public int M27Waves;
	
	public Difficulty M27Difficulty;

	public GameObject M27LeftWingman;
	
	public GameObject M27RightWingman;


	//M28

	public int M28 = 28;
	
	public Stages M28Stage;
	
	public scriptTiefighter M28EnemyCraft;
	
	public int M28SquadSize = 3;
	
	public int M28Waves;
	
	public Difficulty M28Difficulty;

	public GameObject M28LeftWingman;
	
	public GameObject M28RightWingman;


	//M29

	public int M29 = 29;
	
	public Stages M29Stage;
	
	public scriptTiefighter M29EnemyCraft;
	
	public int M29SquadSize = 3;
	
	public int M29Waves;
	
	public Difficulty M29Difficulty;

	public GameObject M29LeftWingman;
	
	public GameObject M29RightWingman;


	//M30

	public int M30 = 30;
	
	public Stages M30Stage;
	
	public scriptTiefighter M30EnemyCraft;
	
	public int M30SquadSize = 3;
	
	public int M30Waves;
	
	public Difficulty M30Difficulty;

	public GameObject M30LeftWingman;
	
	public GameObject M30RightWingman;


	//M31

	public int M31 = 31;
	
	public Stages M31Stage;
	
	public scriptTiefighter M31EnemyCraft;
	
	public int M31SquadSize = 3;
	
	public int M31Waves;
	
	public Difficulty M31Difficulty;

	public GameObject M31LeftWingman;
	
	public GameObject M31RightWingman;


	//M32

	public int M32 = 32;
	
	public Stages M32Stage;
	
	public scriptTiefighter M32EnemyCraft;
	
	public int M32SquadSize = 3;
	
	public int M32Waves;
	
	public Difficulty M32Difficulty;

	public GameObject M32LeftWingman;
	
	public GameObject M32RightWingman;


	//M33

	public int M33 = 33;
	
	public Stages M33Stage;
	
	public scriptTiefighter M33EnemyCraft;
	
	public int M33SquadSize = 3;
	
	public int M33Waves;
	
	public Difficulty M33Difficulty;

	public GameObject M33LeftWingman;
	
	public GameObject M33RightWingman;


	//M34

	public int M34 = 34;
	
	public Stages M34Stage;
	
	public scriptTiefighter M34EnemyCraft;
	
	public int M34SquadSize = 3;
	
	public int M34Waves;
	
	public Difficulty M34Difficulty;

	public GameObject M34LeftWingman;
	
	public GameObject M34RightWingman;


	//M35

	public int M35 = 35;
	
	public Stages M35Stage;
	
	public scriptTiefighter M35EnemyCraft;
	
	public int M35SquadSize = 3;
	
	public int M35Waves;
	
	public Difficulty M35Difficulty;

	public GameObject M35LeftWingman;
	
	public GameObject M35RightWingman;


	//M36

	public int M36 = 36;
	
	public Stages M36Stage;
	
	public scriptTiefighter M36EnemyCraft;
	
	public int M36SquadSize = 3;
	
	public int M36Waves;
	
	public Difficulty M36Difficulty;

	public GameObject M36LeftWingman;
	
	public GameObject M36RightWingman;


	//M37

	public int M37 = 37;
	
	public Stages M37Stage;
	
	public scriptTiefighter M37EnemyCraft;
	
	public int M37SquadSize = 3;
	
	public int M37Waves;
	
	public Difficulty M37Difficulty;

	public GameObject M37LeftWingman;
	
	public GameObject M37RightWingman;


	//M38

	public int M38 = 38;
	
	public Stages M38Stage;
	
	public scriptTiefighter M38EnemyCraft;
	
	public int M38SquadSize = 3;
	
	public int M38Waves;
	
	public Difficulty M38Difficulty;

	public GameObject M38LeftWingman;
	
	public GameObject M38RightWingman;


	//M39

	public int M39 = 39;
	
	public Stages M39Stage;
	
	public scriptTiefighter M39EnemyCraft;
	
	public int M39SquadSize = 3;
	
	public int M39Waves;
	
	public Difficulty M39Difficulty;

	public GameObject M39LeftWingman;
	
	public GameObject M39RightWingman;


	//M40

	public int M40 = 40;
	
	public Stages M40Stage;
	
	public scriptTiefighter M40EnemyCraft;
	
	public int M40SquadSize = 3;
	
	public int M40Waves;
	
	public Difficulty M40Difficulty;

	public GameObject M40LeftWingman;
	
	public GameObject M40RightWingman;


	//M41

	public int M41 = 41;
	
	public Stages M41Stage;
	
	public scriptTiefighter M41EnemyCraft;
	
	public int M41SquadSize = 3;
	
	public int M41Waves;
	
	public Difficulty M41Difficulty;

	public GameObject M41LeftWingman;
	
	public GameObject M41RightWingman;


	//M42

	public int M42 = 42;
	
	public Stages M42Stage;
	
	public scriptTiefighter M42EnemyCraft;
	
	public int M42SquadSize = 3;
	
	public int M42Waves;
	
	public Difficulty M42Difficulty;

	public GameObject M42LeftWingman;
	
	public GameObject M42RightWingman;


	//M43

	public int M43 = 43;
	
	public Stages M43Stage;
	
	public scriptTiefighter M43EnemyCraft;
	
	public int M43SquadSize = 3;
	
	public int M43Waves;
	
	public Difficulty M43Difficulty;

	public GameObject M43LeftWingman;
	
	public GameObject M43RightWingman;


	//M44

	public int M44 = 44;
	
	public Stages M44Stage;
	
	public scriptTiefighter M44EnemyCraft;
	
	public int M44SquadSize = 3;
	
	public int M44Waves;
	
	public Difficulty M44Difficulty;

	public GameObject M44LeftWingman;
	
	public GameObject M44RightWingman;


	//M45

	public int M45 = 45;
	
	public Stages M45Stage;
	
	public scriptTiefighter M45EnemyCraft;
	
	public int M45SquadSize = 3;
	
	public int M45Waves;
	
	public Difficulty M45Difficulty;

	public GameObject M45LeftWingman;
	
	public GameObject M45RightWingman;


	//M46

	public int M46 = 46;
	
	public Stages M46Stage;
	
	public scriptTiefighter M46EnemyCraft;
	
	public int M46SquadSize = 3;
	
	public int M46Waves;
	
	public Difficulty M46Difficulty;

	public GameObject M46LeftWingman;
	
	public GameObject M46RightWingman;


	//M47

	public int M47 = 47;
	
	public Stages M47Stage;
	
	public scriptTiefighter M47EnemyCraft;
	
	public int M47SquadSize = 3;
	
	public int M47Waves;
	
	public Difficulty M47Difficulty;

	public GameObject M47LeftWingman;
	
	public GameObject M47RightWingman;


	//M48

	public int M48 = 48;
	
	public Stages M48Stage;
	
	public scriptTiefighter M48EnemyCraft;
	
	public int M48SquadSize = 3;
	
	public int M48Waves;
	
	public Difficulty M48Difficulty;

	public GameObject M48LeftWingman;
	
	public GameObject M48RightWingman;


	//M49

	public int M49 = 49;
	
	public Stages M49Stage;
	
	public scriptTiefighter M49EnemyCraft;
	
	public int M49SquadSize = 3;
	
	public int M49Waves;
	
	public Difficulty M49Difficulty;

	public GameObject M49LeftWingman;
	
	public GameObject M49RightWingman;


	//M50

	public int M50 = 50;
	
	public Stages M50Stage;
	
	public scriptTiefighter M50EnemyCraft;
	
	public int M50SquadSize = 3;
	
	public int M50Waves;
	
	public Difficulty M50Difficulty;

	public GameObject M50LeftWingman;
	
	public GameObject M50RightWingman;


	//M51

	public int M51 = 51;
	
	public Stages M51Stage;
	
	public scriptTiefighter M51EnemyCraft;
	
	public int M51SquadSize = 3;
	
	public int M51Waves;
	
	public Difficulty M51Difficulty;

	public GameObject M51LeftWingman;
	
	public GameObject M51RightWingman;


	//M52

	public int M52 = 52;
	
	public Stages M52Stage;
	
	public scriptTiefighter M52EnemyCraft;
	
	public int M52SquadSize = 3;
	
	public int M52Waves;
	
	public Difficulty M52Difficulty;

	public GameObject M52LeftWingman;
	
	public GameObject M52RightWingman;


	//M53

	public int M53 = 53;
	
	public Stages M53Stage;
	
	public scriptTiefighter M53EnemyCraft;
	
	public int M53SquadSize = 3;
	
	public int M53Waves;
	
	public Difficulty M53Difficulty;

	public GameObject M53LeftWingman;
	
	public GameObject M53RightWingman;


	//M54

	public int M54 = 54;
	
	public Stages M54Stage;
	
	public scriptTiefighter M54EnemyCraft;
	
	public int M54SquadSize = 3;
	
	public int M54Waves;
	
	public Difficulty M54Difficulty;

	public GameObject M54LeftWingman;
	
	public GameObject M54RightWingman;


	//M55

	public int M55 = 55;
	
	public Stages M55Stage;
	
	public scriptTiefighter M55EnemyCraft;
	
	public int M55SquadSize = 3;
	
	public int M55Waves;
	
	public Difficulty M55Difficulty;

	public GameObject M55LeftWingman;
	
	public GameObject M55RightWingman;


	//M56

	public int M56 = 56;
	
	public Stages M56Stage;
	
	public scriptTiefighter M56EnemyCraft;
	
	public int M56SquadSize = 3;
	
	public int M56Waves;
	
	public Difficulty M56Difficulty;

	public GameObject M56LeftWingman;
	
	public GameObject M56RightWingman;


	//M57

	public int M57 = 57;
	
	public Stages M57Stage;
	
	public scriptTiefighter M57EnemyCraft;
	
	public int M57SquadSize = 3;
	
	public int M57Waves;
	
	public Difficulty M57Difficulty;

	public GameObject M57LeftWingman;
	
	public GameObject M57RightWingman;


	//M58

	public int M58 = 58;
	
	public Stages M58Stage;
	
	public scriptTiefighter M58EnemyCraft;
	
	public int M58SquadSize = 3;
	
	public int M58Waves;
	
	public Difficulty M58Difficulty;

	public GameObject M58LeftWingman;
	
	public GameObject M58RightWingman;


	//M59

	public int M59 = 59;
	
	public Stages M59Stage;
	
	public scriptTiefighter M59EnemyCraft;
	
	public int M59SquadSize = 3;
	
	public int M59Waves;
	
	public Difficulty M59Difficulty;

	public GameObject M59LeftWingman;
	
	public GameObject M59RightWingman;


	//M60

	public int M60 = 60;
	
	public Stages M60Stage;
	
	public scriptTiefighter M60EnemyCraft;
	
	public int M60SquadSize = 3;
	
	public int M60Waves;
	
	public Difficulty M60Difficulty;

	public GameObject M60LeftWingman;
	
	public GameObject M60RightWingman;
	
	
	
	
	
	/// <summary>
	/// Launches mission 1 only if both PlayerPrefs checks pass; otherwise it does nothing and sets
	/// no state. Every value it sets is static, so the values still exist after the scene change at
	/// the end of the method.
	/// </summary>
	public void DogFightM1(){

			// PlayerPrefs.GetInt returns 0 for a missing key, so on a new save neither check
			// passes. For example, D1 = 1 and DOGFIGHTS1 = 1 allow this mission. DogFightM2 needs
			// D1 to be 2 or more.
			if (PlayerPrefs.GetInt("D1") >= 1 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) {

			
			//Setting the Correct AI Setup
			
			
			AIModule.EB2 = true;
			
			// This method only sets these AIModule flags to true; it never clears them. Any flags
			// left true by earlier code stay true.
			AIModule.E15 = true;
			
			// The same three flags are set for mission 2, so the AI setup is the same for both
			// missions.
			AIModule.E17 = true;		
			
		
			//Load Mission
			
			DogFightManager.DogFightMission = M1;
			
			// These are static fields, so the values survive the Application.LoadLevel call below.
			// This component's own fields are not carried into the new scene.
			DogFightManager.EnemyCraft = M1EnemyCraft;
			
			// Copied without a check, so a squad size of 0 or less reaches DogFightManager as it
			// is.
			DogFightManager.SquadSize = M1SquadSize;
			
			// A wave count of 0 set here is passed on as 0.
			DogFightManager.Waves = M1Waves;
			
			// The left and right wingmen are assigned as a pair from the same mission's fields.
			DogFightManager.LeftWingman = M1LeftWingman;
			
			DogFightManager.RightWingman = M1RightWingman;
 
			// Each branch writes all three flags, so previous values cannot leave two difficulties
			// on at once. Only a value outside the three cases skips the writes.
			if (M1Difficulty == Difficulty.EASY){
				
				// EASY gives EasyAI = true, MediumAI = false and HardAI = false.
				DogFightManager.EasyAI = true;
				
				DogFightManager.MediumAI = false;
				
				DogFightManager.HardAI = false;
			}
			
			
			else if (M1Difficulty == Difficulty.MEDIUM){
				
				// MEDIUM turns on only MediumAI.
				DogFightManager.EasyAI = false;
				
				DogFightManager.MediumAI = true;
				
				DogFightManager.HardAI = false;
			}
			
			else if (M1Difficulty == Difficulty.HARD){
				
				// HARD turns on only HardAI.
				DogFightManager.EasyAI = false;
				
				DogFightManager.MediumAI = false;
				
				DogFightManager.HardAI = true;
			}
			
			// Each Stages value maps to a scene name made of "DogFight" plus the stage name, for
			// example Stages.CaliosSpace2 gives "DogFightCaliosSpace2". The chain has no final
			// else, so a stage not listed here keeps the previous LevelToLoad.
			if (M1Stage == Stages.OrrimarDay)
			
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M1Stage == Stages.OrrimarSpace)
			
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M1Stage == Stages.OrrimarDusk)
			
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M1Stage == Stages.ArdusaiSpace)
			
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M1Stage == Stages.ArdusaiDay)
			
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M1Stage == Stages.ArdusaiNight)
			
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M1Stage == Stages.CaliosSpace)
			
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M1Stage == Stages.CaliosDay)
			
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M1Stage == Stages.CaliosDusk)
			
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M1Stage == Stages.CaliosSpace2)
			
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M1Stage == Stages.MazzureDay)
			
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M1Stage == Stages.MazzureSpace)
			
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M1Stage == Stages.MazzureDay2)
			
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M1Stage == Stages.VolcathSpace)
			
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M1Stage == Stages.VolcathMoon)
			
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M1Stage == Stages.VolcathDay)
			
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M1Stage == Stages.HadiumPrimeSpace)
			
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M1Stage == Stages.HadiumPrimeDay)
			
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M1Stage == Stages.ElysiaSpace)
			
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M1Stage == Stages.OblivionShip)
			
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			// Set before the hangar scene loads, so it is already in place when the new scene
			// starts.
			MenuManager.IsDogfights = true;
			
			// Sets the hangar's craft selection back to index 0 each time a mission starts.
			HangarManager.SelectedCraft = 0;
			
			// Called last so that every static value above is set before the current scene is
			// replaced. The scene name is fixed, so the chosen stage reaches the game only through
			// HangarManager.LevelToLoad.
			Application.LoadLevel("ReliantHangar");

		}
	}
	
	
	/// <summary>
	/// Launches mission 2 with the same steps as DogFightM1 but reads the M2 fields and needs a
	/// higher D1 value.
	/// </summary>
	public void DogFightM2(){
		
		// D1 must be at least 2, so a saved D1 of 1 unlocks mission 1 but not this one. DOGFIGHTS1
		// still only needs to be 1.
		if (PlayerPrefs.GetInt("D1") >= 2 && PlayerPrefs.GetInt ("DOGFIGHTS1") >= 1) {
				
			
			//Setting the Correct AI Setup
			
			
			AIModule.EB2 = true;
			
			// Sets the same AIModule flags that DogFightM1 sets, and never clears them.
			AIModule.E15 = true;
			
			AIModule.E17 = true;		
			
			
			//Load Mission
			
			DogFightManager.DogFightMission = M2;
			
			// All of these DogFightManager values are static and are set before
			// Application.LoadLevel, so they are still there after the scene change.
			DogFightManager.EnemyCraft = M2EnemyCraft;
			
			// The squad size and wave count are copied without range checks, just as in
			// DogFightM1.
			DogFightManager.SquadSize = M2SquadSize;
			
			DogFightManager.Waves = M2Waves;
			
			// Passes the M2 wingmen on as they are, including null if they were not assigned.
			DogFightManager.LeftWingman = M2LeftWingman;
			
			DogFightManager.RightWingman = M2RightWingman;
			
			// Writes all three difficulty flags in each matching branch. A Difficulty value
			// outside the three cases leaves the flags from the last launch in place.
			if (M2Difficulty == Difficulty.EASY){
				
				DogFightManager.EasyAI = true;
				
				DogFightManager.MediumAI = false;
				
				DogFightManager.HardAI = false;
			}
			
			
			else if (M2Difficulty == Difficulty.MEDIUM){
				
				DogFightManager.EasyAI = false;
				
				DogFightManager.MediumAI = true;
				
				DogFightManager.HardAI = false;
			}
			
			else if (M2Difficulty == Difficulty.HARD){
				
				DogFightManager.EasyAI = false;
				
				DogFightManager.MediumAI = false;
				
				DogFightManager.HardAI = true;
			}

			// The same stage-to-scene table as in DogFightM1. Any change to the Stages list has to
			// be made in both chains, or a new stage will keep the previous LevelToLoad.
			if (M2Stage == Stages.OrrimarDay)
				
				HangarManager.LevelToLoad = "DogFightOrrimarDay";
			
			else if (M2Stage == Stages.OrrimarSpace)
				
				HangarManager.LevelToLoad = "DogFightOrrimarSpace";
			
			else if (M2Stage == Stages.OrrimarDusk)
				
				HangarManager.LevelToLoad = "DogFightOrrimarDusk";
			
			else if (M2Stage == Stages.ArdusaiSpace)
				
				HangarManager.LevelToLoad = "DogFightArdusaiSpace";
			
			else if (M2Stage == Stages.ArdusaiDay)
				
				HangarManager.LevelToLoad = "DogFightArdusaiDay";
			
			else if (M2Stage == Stages.ArdusaiNight)
				
				HangarManager.LevelToLoad = "DogFightArdusaiNight";
			
			else if (M2Stage == Stages.CaliosSpace)
				
				HangarManager.LevelToLoad = "DogFightCaliosSpace";
			
			else if (M2Stage == Stages.CaliosDay)
				
				HangarManager.LevelToLoad = "DogFightCaliosDay";
			
			else if (M2Stage == Stages.CaliosDusk)
				
				HangarManager.LevelToLoad = "DogFightCaliosDusk";
			
			else if (M2Stage == Stages.CaliosSpace2)
				
				HangarManager.LevelToLoad = "DogFightCaliosSpace2";
			
			else if (M2Stage == Stages.MazzureDay)
				
				HangarManager.LevelToLoad = "DogFightMazzureDay";
			
			else if (M2Stage == Stages.MazzureSpace)
				
				HangarManager.LevelToLoad = "DogFightMazzureSpace";
			
			else if (M2Stage == Stages.MazzureDay2)
				
				HangarManager.LevelToLoad = "DogFightMazzureDay2";
			
			else if (M2Stage == Stages.VolcathSpace)
				
				HangarManager.LevelToLoad = "DogFightVolcathSpace";
			
			else if (M2Stage == Stages.VolcathMoon)
				
				HangarManager.LevelToLoad = "DogFightVolcathMoon";
			
			else if (M2Stage == Stages.VolcathDay)
				
				HangarManager.LevelToLoad = "DogFightVolcathDay";
			
			else if (M2Stage == Stages.HadiumPrimeSpace)
				
				HangarManager.LevelToLoad = "DogFightHadiumPrimeSpace";
			
			else if (M2Stage == Stages.HadiumPrimeDay)
				
				HangarManager.LevelToLoad = "DogFightHadiumPrimeDay";
			
			else if (M2Stage == Stages.ElysiaSpace)
				
				HangarManager.LevelToLoad = "DogFightElysiaSpace";
			
			else if (M2Stage == Stages.OblivionShip)
				
				HangarManager.LevelToLoad = "DogFightOblivionShip";
			
			// Marks the next scene as entered from dogfights, as DogFightM1 does.
			MenuManager.IsDogfights = true;
			
			// Resets the craft choice to index 0 for this mission as well.
			HangarManager.SelectedCraft = 0;
			
			// Loads the same hangar scene as mission 1. The mission-specific level reaches the
			// game only through HangarManager.LevelToLoad.
			Application.LoadLevel("ReliantHangar");
			
		}
	}
}
