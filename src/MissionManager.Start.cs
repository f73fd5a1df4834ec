/*
 * Loads the mission's localized text and then sets up the scene when it starts. LanguageUP fills
 * every mission string and message array from the Language sheet and upper-cases each entry, using
 * the shared Key field as scratch space for each lookup key. Start, which Unity runs as a
 * coroutine, calls LanguageUP first. It then picks and spawns the player ship, applies the audio
 * and targeting settings, and spawns any wingmen beside the player. After that it places the
 * radar, activates the first objectives and shows the localized title and objectives. In attract
 * mode it also brings in the music and enables the main camera's listener after a short delay.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class MissionManager : MonoBehaviour
{
    /// <summary>
    /// Each lookup key is LocalizationNum followed by a section name, plus an index for array
    /// entries. The results feed the text that Start assigns, so this must run before those
    /// assignments.
    /// </summary>
    public virtual void LanguageUP()
    {
        // Key is not set before this lookup, so the title's key is whatever Key holds on entry.
        // Each later step overwrites Key, and after one full pass it holds "SCENE2_S4".
        MissionTitle = Language.Get(LocalizationNum + Key, SheetName);

  Key = "MISSION_OBJ";
            
  // Integer division and remainder split a count of seconds. For example, TimeObjective = 125
  // gives minutes 2 and seconds 5, which formats as "02:05".
  int minutes = TimeObjective / 60;
  int seconds = TimeObjective % 60;
  
  string timeString = string.Format("{0:00}:{1:00}", minutes, seconds);
  
  // Tutorial missions show only the localized objective text, with no time limit appended.
  if (!Tutorial)
  MissionObjectives =  Language.Get(LocalizationNum + Key, SheetName) + " " + timeString;
  else
  MissionObjectives =  Language.Get(LocalizationNum + Key, SheetName);

  // ToUpper runs before the replace, so a "newline" marker written in any case becomes "NEWLINE"
  // and is still turned into a line break.
  MissionObjectives = MissionObjectives.ToUpper();
  MissionObjectives = MissionObjectives.Replace("NEWLINE", "\n");

    Key = "MISSION_START_OBJ";
    MissionStartObjective = Language.Get(LocalizationNum + Key, SheetName);
    
    // The array's current length decides how many indexed keys are read. Entry i gets the key
    // prefix + "MISSION_START_" + i, so a 3-slot array reads suffixes 0, 1 and 2 and replaces
    // whatever the slots held.
    int i = 0;
    Key = "MISSION_START_";
    // foreach supplies only the count; writes go through the parallel counter i, since the loop
    // variable itself cannot be assigned.
    foreach (string MissionStartMsg in MissionStartMsgs)
    { 
        if (i <= MissionStartMsgs.Length)
        {
            MissionStartMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            MissionStartMsgs[i] = MissionStartMsgs[i].ToUpper();
        }
        i++;
    }

    // i must be reset before each array, or indexing would continue from the previous array's
    // length.
    i = 0;
    // Failure messages use the same indexed pattern, with the index appended directly after
    // "MISSION_FAILED_MSG".
    Key = "MISSION_FAILED_MSG";     
    foreach (string MissionFailedMsg in MissionFailedMsgs)
    { 
        if (i <= MissionFailedMsgs.Length)
        {
            MissionFailedMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            MissionFailedMsgs[i] = MissionFailedMsgs[i].ToUpper();
        }
        i++;
    }



    i = 0;
    // Each numbered squadron, structure and nav point section fills an indexed message array and
    // then reads one objective string under the matching _OBJ key.
    Key = "SQUADRON1_MSG";
    foreach (string Squadron1Msg in Squadron1Msgs)
    { 
        if (i <= Squadron1Msgs.Length)
        {
            Squadron1Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Squadron1Msgs[i] = Squadron1Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "SQUADRON1_OBJ";
    Squadron1Objective = Language.Get(LocalizationNum + Key, SheetName);
    Squadron1Objective = Squadron1Objective.ToUpper();

    i = 0;
    Key = "STRUCTURE1_MSG";
    foreach (string Structure1Msg in Structure1Msgs)
    { 
        if (i <= Structure1Msgs.Length)
        {
            Structure1Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Structure1Msgs[i] = Structure1Msgs[i].ToUpper();
        }
        i++;
    }

    Key = "STRUCTURE1_OBJ";
    Structure1Objective = Language.Get(LocalizationNum + Key, SheetName);
    Structure1Objective = Structure1Objective.ToUpper();

    i = 0;
    // Nav completion messages take keys such as prefix + "NAV1_COMPLETE0", with no separator
    // before the index.
    Key = "NAV1_COMPLETE";
    foreach (string NavPoint1CompleteMsg in NavPoint1CompleteMsgs)
    { 
        if (i <= NavPoint1CompleteMsgs.Length)
        {
            NavPoint1CompleteMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            NavPoint1CompleteMsgs[i] = NavPoint1CompleteMsgs[i].ToUpper();
        }
        i++;
    }

    Key = "NAV1_COMPLETE_OBJ";
    NavPoint1CompleteObjective = Language.Get(LocalizationNum + Key, SheetName);
    NavPoint1CompleteObjective = NavPoint1CompleteObjective.ToUpper();

    i = 0;
    Key = "SQUADRON2_MSG";
    foreach (string Squadron2Msg in Squadron2Msgs)
    { 
        if (i <= Squadron2Msgs.Length)
        {
            Squadron2Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Squadron2Msgs[i] = Squadron2Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "SQUADRON2_OBJ";
    Squadron2Objective = Language.Get(LocalizationNum + Key, SheetName);
    Squadron2Objective = Squadron2Objective.ToUpper();

    


    i = 0;
    Key = "STRUCTURE2_MSG";
    foreach (string Structure2Msg in Structure2Msgs)
    { 
        if (i <= Structure2Msgs.Length)
        {
            Structure2Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Structure2Msgs[i] = Structure2Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "STRUCTURE2_OBJ";
    Structure2Objective = Language.Get(LocalizationNum + Key, SheetName);
    Structure2Objective = Structure2Objective.ToUpper();

    i = 0;
    Key = "NAV2_COMPLETE";
    foreach (string NavPoint2CompleteMsg in NavPoint2CompleteMsgs)
    { 
        if (i <= NavPoint2CompleteMsgs.Length)
        {
            NavPoint2CompleteMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            NavPoint2CompleteMsgs[i] = NavPoint2CompleteMsgs[i].ToUpper();
        }
        i++;
    }

    Key = "NAV2_COMPLETE_OBJ";
    NavPoint2CompleteObjective = Language.Get(LocalizationNum + Key, SheetName);
    NavPoint2CompleteObjective = NavPoint2CompleteObjective.ToUpper();

    
    i = 0;
    Key = "SQUADRON3_MSG";
    foreach (string Squadron3Msg in Squadron3Msgs)
    { 
        if (i <= Squadron3Msgs.Length)
        {
            Squadron3Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Squadron3Msgs[i] = Squadron3Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "SQUADRON3_OBJ";
    Squadron3Objective = Language.Get(LocalizationNum + Key, SheetName);
    Squadron3Objective = Squadron3Objective.ToUpper();

    i = 0;
    Key = "STRUCTURE3_MSG";
    foreach (string Structure3Msg in Structure3Msgs)
    { 
        if (i <= Structure3Msgs.Length)
        {
            Structure3Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Structure3Msgs[i] = Structure3Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "STRUCTURE3_OBJ";
    Structure3Objective = Language.Get(LocalizationNum + Key, SheetName);
    Structure3Objective = Structure3Objective.ToUpper();

    i = 0;
    Key = "NAV3_COMPLETE";
    foreach (string NavPoint3CompleteMsg in NavPoint3CompleteMsgs)
    { 
        if (i <= NavPoint3CompleteMsgs.Length)
        {
            NavPoint3CompleteMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            NavPoint3CompleteMsgs[i] = NavPoint3CompleteMsgs[i].ToUpper();
        }
        i++;
    }

    Key = "NAV3_COMPLETE_OBJ";
    NavPoint3CompleteObjective = Language.Get(LocalizationNum + Key, SheetName);
    NavPoint3CompleteObjective = NavPoint3CompleteObjective.ToUpper();


    i = 0;
    Key = "SQUADRON4_MSG";
    foreach (string Squadron4Msg in Squadron4Msgs)
    { 
        if (i <= Squadron4Msgs.Length)
        {
            Squadron4Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Squadron4Msgs[i] = Squadron4Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "SQUADRON4_OBJ";
    Squadron4Objective = Language.Get(LocalizationNum + Key, SheetName);
    Squadron4Objective = Squadron4Objective.ToUpper();

    i = 0;
    Key = "STRUCTURE4_MSG";
    foreach (string Structure4Msg in Structure4Msgs)
    { 
        if (i <= Structure4Msgs.Length)
        {
            Structure4Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Structure4Msgs[i] = Structure4Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "STRUCTURE4_OBJ";
    Structure4Objective = Language.Get(LocalizationNum + Key, SheetName);
    Structure4Objective = Structure4Objective.ToUpper();

    i = 0;
    Key = "NAV4_COMPLETE";
    foreach (string NavPoint4CompleteMsg in NavPoint4CompleteMsgs)
    { 
        if (i <= NavPoint4CompleteMsgs.Length)
        {
            NavPoint4CompleteMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            NavPoint4CompleteMsgs[i] = NavPoint4CompleteMsgs[i].ToUpper();
        }
        i++;
    }

    Key = "NAV4_COMPLETE_OBJ";
    NavPoint4CompleteObjective = Language.Get(LocalizationNum + Key, SheetName);
    NavPoint4CompleteObjective = NavPoint4CompleteObjective.ToUpper();


    i = 0;
    Key = "STRUCTURE5_MSG";
    foreach (string Structure5Msg in Structure5Msgs)
    { 
        if (i <= Structure5Msgs.Length)
        {
            Structure5Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Structure5Msgs[i] = Structure5Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "STRUCTURE5_OBJ";
    Structure5Objective = Language.Get(LocalizationNum + Key, SheetName);
    Structure5Objective = Structure5Objective.ToUpper();


    i = 0;
    Key = "STRUCTURE6_MSG";
    foreach (string Structure6Msg in Structure6Msgs)
    { 
        if (i <= Structure6Msgs.Length)
        {
            Structure6Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Structure6Msgs[i] = Structure6Msgs[i].ToUpper();
        }
        i++;
    }
    
    Key = "STRUCTURE6_OBJ";
    Structure6Objective = Language.Get(LocalizationNum + Key, SheetName);
    Structure6Objective = Structure6Objective.ToUpper();

    i = 0;
    // Secondary completion messages are not tied to a numbered section and have no matching
    // objective key.
    Key = "SECONDARY_COMP";
    foreach (string tempmsg in SecondaryCompleteMsgs)
    { 
        if (i <= SecondaryCompleteMsgs.Length)
        {
            SecondaryCompleteMsgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            SecondaryCompleteMsgs[i] = SecondaryCompleteMsgs[i].ToUpper();
        }
        i++;
    }



    i = 0;
    // Scene message arrays read four sections per scene, from S1 to S4, each with its own indexed
    // keys.
    Key = "SCENE1_S1";
    foreach (string tempmsg in Scene1S1Msgs)
    { 
        if (i <= Scene1S1Msgs.Length)
        {
            Scene1S1Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene1S1Msgs[i] = Scene1S1Msgs[i].ToUpper();
        }
        i++;
    }

    i = 0;
    Key = "SCENE1_S2";
    foreach (string tempmsg in Scene1S2Msgs)
    { 
        if (i <= Scene1S2Msgs.Length)
        {
            Scene1S2Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene1S2Msgs[i] = Scene1S2Msgs[i].ToUpper();
        }
        i++;
    }

    i = 0;
    Key = "SCENE1_S3";
    foreach (string tempmsg in Scene1S3Msgs)
    { 
        if (i <= Scene1S3Msgs.Length)
        {
            Scene1S3Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene1S3Msgs[i] = Scene1S3Msgs[i].ToUpper();
        }
        i++;
    }

    i = 0;
    Key = "SCENE1_S4";
    foreach (string tempmsg in Scene1S4Msgs)
    { 
        if (i <= Scene1S4Msgs.Length)
        {
            Scene1S4Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene1S4Msgs[i] = Scene1S4Msgs[i].ToUpper();
        }
        i++;
    }


    i = 0;
    Key = "SCENE2_S1";
    foreach (string tempmsg in Scene2S1Msgs)
    { 
        if (i <= Scene2S1Msgs.Length)
        {
            Scene2S1Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene2S1Msgs[i] = Scene2S1Msgs[i].ToUpper();
        }
        i++;
    }

    i = 0;
    Key = "SCENE2_S2";
    foreach (string tempmsg in Scene2S2Msgs)
    { 
        if (i <= Scene2S2Msgs.Length)
        {
            Scene2S2Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene2S2Msgs[i] = Scene2S2Msgs[i].ToUpper();
        }
        i++;
    }

    i = 0;
    Key = "SCENE2_S3";
    foreach (string tempmsg in Scene2S3Msgs)
    { 
        if (i <= Scene2S3Msgs.Length)
        {
            Scene2S3Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene2S3Msgs[i] = Scene2S3Msgs[i].ToUpper();
        }
        i++;
    }

    i = 0;
    Key = "SCENE2_S4";
    foreach (string tempmsg in Scene2S4Msgs)
    { 
        if (i <= Scene2S4Msgs.Length)
        {
            Scene2S4Msgs[i] = Language.Get(LocalizationNum + Key + i, SheetName);
            Scene2S4Msgs[i] = Scene2S4Msgs[i].ToUpper();
        }
        i++;
    }

    }

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine. Everything before the single yield in the
	/// attract-mode branch runs in the first frame.
	/// </summary>
	public virtual System.Collections.IEnumerator Start ()
	{

        // Comparing a bool with isTrue gives the same result as testing the bool on its own.
        bool isTrue = true;
        
        // Localization runs first, so the objective and title strings assigned further down
        // already hold translated text.
        LanguageUP();



        // If no ship is chosen, or this is a tutorial, a non-bomber mission uses the starfighter.
        // Any bomber mission gets the star bomber. In every other case the existing SelectedShip
        // is kept.
        if (SelectedShip == null && Bomber == false)
        SelectedShip = "E15 STARFIGHTER";
        else if (Tutorial == true && Bomber == false)
        SelectedShip = "E15 STARFIGHTER";
        else if (Bomber == isTrue)
        SelectedShip = "EB2 STAR BOMBER";

        MainCam = Camera.main;

        // Outside attract mode the sound-effects slider sets the global listener volume. The music
        // and effects mute flags then override the camera music and the global volume with zero.
        if (!AttractMode)
        {
             AudioListener.volume = scriptPauseOptions.hSliderValue3;
         if (MusicVolumeCMD.MusicMuted == isTrue)
        MainCam.audio.volume = 0;

        if (scriptPauseOptions.FXMuted == isTrue)
        AudioListener.volume = 0;
        }

        CutSceneUI.SetActive(false);
   
        CMDHUDMsg.SetActive(false);

        SkipButton.SetActive(false);

		// The prefab is loaded by name from Resources. For example, "EB2 STAR BOMBER" loads "EB2
		// STAR BOMBER Prefab". The returned instance is not kept, so the player is located by tag
		// on the next line.
		Instantiate(Resources.Load(SelectedShip + " Prefab", typeof(GameObject)), PlayerSpawn1.position, PlayerSpawn1.rotation);

        PlayerObject = GameObject.FindWithTag("Player");
        Cutscene1CMD.Player = PlayerObject;
        
        // The Player-tagged object is expected to carry scriptXwingOpen. PlayerCMD then receives
        // the mission flags below.
        PlayerCMD = (scriptXwingOpen)PlayerObject.GetComponent(typeof(scriptXwingOpen));
        if (!scriptPauseOptions.AutoTarget)
        scriptXwingOpen.TargetingAid = false;
        
        if (PlayerInvincible)
        PlayerCMD.IsInvincible = true;
        
        if (StaticRespawn)
        PlayerCMD.StaticRespawn = true;
        
        if (AttractMode)
        PlayerCMD.AttractMode = true;

        CamMusic = (AudioSource) Camera.main.GetComponent(typeof(AudioSource));
		
		// The set LeftWingman is replaced by the variant whose color flag is the first one true on
		// the player, in the order listed. If no flag is set, the original object is spawned.
		if (LeftWingman)
		{
			if (PlayerCMD.Blue) LeftWingman = LeftWingmanBlue;
			else if (PlayerCMD.Green) LeftWingman = LeftWingmanGreen;
			else if (PlayerCMD.White) LeftWingman = LeftWingmanWhite;
			else if (PlayerCMD.Yellow) LeftWingman = LeftWingmanYellow;
			else if (PlayerCMD.Grey) LeftWingman = LeftWingmanGrey;
			else if (PlayerCMD.Desert) LeftWingman = LeftWingmanDesert;
			else if (PlayerCMD.Forest) LeftWingman = LeftWingmanForest;
			else if (PlayerCMD.Snow) LeftWingman = LeftWingmanSnow;

        	// The spawn transform is moved rather than copied. The left wingman appears 5 units
        	// left of the original point, and the shift persists for everything that spawns from
        	// PlayerSpawn1 later.
        	Vector3 leftSpawnPosition = PlayerSpawn1.position;
        	leftSpawnPosition.x = (leftSpawnPosition.x - 5);
        	PlayerSpawn1.position = leftSpawnPosition;
        	
	        LeftWingmanClone = (GameObject) Instantiate(LeftWingman, PlayerSpawn1.position, PlayerSpawn1.rotation);
	
	        LeftWingmanCMD = (scriptWingMan)LeftWingmanClone.GetComponent(typeof(scriptWingMan));
	        // Concatenating with an empty string converts the character value to the string that
	        // Name needs.
	        LeftWingmanCMD.Name = string.Empty + LeftWingmanCharacter;
		}
		
		if (RightWingman)
		{
            if (PlayerCMD.Blue) RightWingman = RightWingmanBlue;
            else if (PlayerCMD.Green) RightWingman = RightWingmanGreen;
            else if (PlayerCMD.White) RightWingman = RightWingmanWhite;
            else if (PlayerCMD.Yellow) RightWingman = RightWingmanYellow;
            else if (PlayerCMD.Grey) RightWingman = RightWingmanGrey;
            else if (PlayerCMD.Desert) RightWingman = RightWingmanDesert;
            else if (PlayerCMD.Forest) RightWingman = RightWingmanForest;
            else if (PlayerCMD.Snow) RightWingman = RightWingmanSnow;
		
			// The right shift starts from the already moved point. With spawn x = 0 and both
			// wingmen, left is at -5 and right at +5. With only a right wingman, it appears at
			// +10.
			Vector3 rightSpawnPosition = PlayerSpawn1.position;
			rightSpawnPosition.x = (rightSpawnPosition.x + 10);
			PlayerSpawn1.position = rightSpawnPosition;
		
	        RightWingmanClone = (GameObject) Instantiate(RightWingman, PlayerSpawn1.position, PlayerSpawn1.rotation);

	        RightWingmanCMD = (scriptWingMan)RightWingmanClone.GetComponent(typeof(scriptWingMan));
	        RightWingmanCMD.Name = string.Empty + RightWingmanCharacter;
        }

        // The wingmen are looked up by tag, so w1 or w2 is null when that wingman was not spawned
        // and no other object carries the tag.
        w1 = GameObject.FindGameObjectWithTag("WingManLeft");
      w2 = GameObject.FindGameObjectWithTag("WingManRight");

        // The radar is placed far below the play area. It is then found through Unity's "(Clone)"
        // suffix, which depends on the prefab being named RadarPrefab.
        Instantiate(Radar, new Vector3(0, -1000, 0), Quaternion.identity);
      RadarOBJ = GameObject.Find("RadarPrefab(Clone)");

      // All first-group enemy structures are switched on at mission start. If the array is null,
      // this step is skipped.
      if (EnemyStructures1 != null)
      {
      foreach(GameObject EnemyStructuresObjective in EnemyStructures1)
      {
      EnemyStructuresObjective.SetActive(true);
      }
      }

    // The first nav point is activated and tagged before the offscreen indicators are rebuilt.
    if (StartNav1)
    {
        NavPoint1.SetActive(true);
        NavPoint1.tag = "NavPoint";
        OffscreenIndicators.FindOffscreenNavs();
    }
    
     // The current objective starts as the localized start objective that LanguageUP produced.
     CurrentObjective = MissionStartObjective;


    MissionTitleOBJ.text = MissionTitle;
    MissionObjectivesOBJ.text = MissionObjectives;


     AudioListener CutSceneAL = (AudioListener) Cutscene1CMD.CSCam.GetComponent(typeof(AudioListener));
     // The global listener volume is applied again in every mode, including attract mode, which
     // skipped the block above. It is zero when effects are muted and the slider value otherwise.
     AudioListener.volume = (scriptPauseOptions.FXMuted == isTrue) ? 0 : scriptPauseOptions.hSliderValue3;

        // Attract mode unpauses audio and starts the demo coroutine. If music is not muted, the
        // music fades from 0 to the music slider value over 2 seconds; if it is muted, the volume
        // is set to 0.
        if (AttractMode)
        {
        AudioListener.pause = false;
        if (MusicVolumeCMD.MusicMuted == isTrue)
        MainCam.audio.volume = 0;
        else
        StartCoroutine(LerpVolume(0, MusicVolumeCMD.MusicVolSlider, 2.0f));

        StartCoroutine(AttractModeOn());
        // Music starts after half a second, which matches the wait below before the main camera's
        // listener is enabled.
        MainCam.audio.PlayDelayed(0.5f);           
        AudioListener AListen = (AudioListener)MainCam.gameObject.GetComponent(typeof(AudioListener));

        // Count is reset before the coroutine yields.
        Count = 0;
        // This yield is the only suspension point. Start finishes once the listener is enabled
        // half a second later.
        yield return new WaitForSeconds(0.5f);
        AListen.enabled = true;
        }

	}

}
