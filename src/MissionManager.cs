/*
 * Holds the configuration and runtime state of one mission scene: campaign and mode flags,
 * objective counters, wingman and structure references, enemy squadron settings, scripted message
 * sets with their audio and timings, cutscene data and UI references. Unity serializes the public
 * fields, so scene values set in the Inspector replace the initializers below. The shown logic is
 * one step: Awake mutes the global audio listener when AttractMode is set. Awake runs when the
 * component loads, before any Start call, so the mute is in place before other objects begin
 * playing sound.
 */
using UnityEngine;

[System.Serializable]
public partial class MissionManager : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every MissionManager instead of being stored per
	/// component, and it outlives the object that set it; Unity does not serialize static fields,
	/// so it can't be set in the Inspector.
	/// </summary>
	[System.NonSerialized]
	public static string SelectedShip;
	public bool Campaign1;
	public bool Campaign2;
	public bool Tutorial;
	/// <summary>
	/// Initializers like 25 and 1 apply only when the component is first added or reset; after that
	/// the serialized scene value wins, so editing a default here does not change scenes already
	/// saved.
	/// </summary>
	public int LocalizationNum = 25;
	public int MissionNum = 1;
	public bool SecondaryComplete;

	//Which portion of mission are we on?
	public int TimeObjective;
	public int MissionCStatus;

	//Local Mission Variables
	public bool updateStructures;
	public bool DogFightMode;
	public bool StaticRespawn;
	public string MissionTitle;
	/// <summary>
	/// Each text field sits beside a separate UILabel scene reference; the string is serialized
	/// data and the label is an object link, so both must be assigned in the Inspector.
	/// </summary>
	public UILabel MissionTitleOBJ;
	public string MissionObjectives;
	public UILabel MissionObjectivesOBJ;
	public string CurrentObjective;
	public UILabel CurrentObjectivesOBJ;
	public UILabel MissionLogOBJ;
	public AudioClip HeroicMusic;
	public AudioClip FailureMusic;
	
	/// <summary>
	/// Each side has ten GameObject slots plus a Characters value; nothing here picks one, and any
	/// unassigned slot stays null.
	/// </summary>
	public GameObject LeftWingman;
	public GameObject LeftWingmanClone;
	public GameObject LeftWingmanBlue;
	public GameObject LeftWingmanGreen;
	public GameObject LeftWingmanWhite;
	public GameObject LeftWingmanYellow;
	public GameObject LeftWingmanGrey;
	public GameObject LeftWingmanDesert;
	public GameObject LeftWingmanForest;
	public GameObject LeftWingmanSnow;
	public Characters LeftWingmanCharacter;
	public GameObject RightWingman;
	public GameObject RightWingmanClone;
	public GameObject RightWingmanBlue;
	public GameObject RightWingmanGreen;
	public GameObject RightWingmanWhite;
	public GameObject RightWingmanYellow;
	public GameObject RightWingmanGrey;
	public GameObject RightWingmanDesert;
	public GameObject RightWingmanForest;
	public GameObject RightWingmanSnow;
	public Characters RightWingmanCharacter;

	public Transform PlayerSpawn1;
	public GameObject Radar;
	public SceneManager SceneManager;
	public OffscreenTargets OffscreenIndicators;

	/// <summary>
	/// With the defaults the allowed band is 400 - 285 = 115 units tall; keeping FlightFloor below
	/// FlightCeiling is up to whoever sets them in the Inspector.
	/// </summary>
	public int FlightFloor = 285;
	public int FlightCeiling = 400;
	public bool InSpace;
	public int diameter = 500;

	public GameObject CMDHUDMsg;
	
	//STRUCTURES
	public GameObject[] EnemyStructures1;
	/// <summary>
	/// The six EnemyStructures arrays and DisableStructures are independent; each may have any
	/// length, including zero.
	/// </summary>
	public GameObject[] EnemyStructures2;
	public GameObject[] EnemyStructures3;
	public GameObject[] EnemyStructures4;
	public GameObject[] EnemyStructures5;
	public GameObject[] EnemyStructures6;
	public GameObject[] DisableStructures;
	
	/// <summary>
	/// Prefab arrays and spawn transform arrays are declared as separate fields, so nothing ties
	/// their lengths together; a spawn list shorter than its prefab list has to be avoided when the
	/// scene is set up.
	/// </summary>
	public GameObject[] HspaceFriendlies1;
	public Transform[] HspaceFriendliesSpawn;
	public GameObject[] HspaceFriendlies2;
	public Transform[] HspaceFriendliesSpawn2;
	public GameObject[] HspaceEnemies1;
	public Transform[] HspaceEnemiesSpawn;
	public float HspaceEnemiesDelay;
	
	//STRUCTURE ACTIVES
	public bool Structure1Active = false;
	/// <summary>
	/// All six structure flags start false while HasLasers starts true; saved scene values override
	/// both.
	/// </summary>
	public bool Structure2Active = false;
	public bool Structure3Active = false;
	public bool Structure4Active = false;
	public bool Structure5Active = false;
	public bool Structure6Active = false;
	public bool HasLasers = true;
	
	//SQUADRONS
	public scriptTiefighter Squad1EnemyPrefab;
	/// <summary>
	/// Every squadron defaults to size 4, zero waves and both target flags true, so a squadron with
	/// no waves set in the Inspector has 0 in its Waves field.
	/// </summary>
	public int Squad1Size = 4;
	public int Squadron1Waves;
	public bool Squadron1PrimaryTarget = true;
	public bool Squadron1SecondaryTarget = true;
	public bool Squadron1Active;
	
	public scriptTiefighter Squad2EnemyPrefab;
	public int Squad2Size = 4;
	public int Squadron2Waves;
	public bool Squadron2PrimaryTarget = true;
	public bool Squadron2SecondaryTarget = true;
	public bool Squadron2Active;
	
	public scriptTiefighter Squad3EnemyPrefab;
	public int Squad3Size = 4;
	public int Squadron3Waves;
	public bool Squadron3PrimaryTarget = true;
	public bool Squadron3SecondaryTarget = true;
	public bool Squadron3Active;
	
	public scriptTiefighter Squad4EnemyPrefab;
	public int Squad4Size = 4;
	public int Squadron4Waves;
	public bool Squadron4PrimaryTarget = true;
	public bool Squadron4SecondaryTarget = true;
	public bool Squadron4Active;
	
	//CUTSCENE UI ELEMENTS
	public AudioClip MsgSound;
	public AudioClip CSMsgSound;
	/// <summary>
	/// Unlike MsgSound and CSMsgSound, this is an array of clips, so it can hold several sounds or
	/// none.
	/// </summary>
	public AudioClip[] MMsgSound;
	
	//MISSION VARIABLES
	public bool MissionComplete = false;
	public bool MissionIsFailed;
	
	
	//USED TO INCREMENT MISSION OBJECTIVES
	public int Stages = 0;
	
	//INCOMING MESSAGE VARIABLES
	public UISprite PortraitIMG;
	public UILabel PortraitName;
	public string Portrait;
	
	//INCOMING MESSAGE VARIABLES
	public UISprite CPortraitIMG;
	public UILabel CPortraitName;
	public string CPortrait;

	/// <summary>
	/// Msgs and MsgTimes are separate arrays of strings and ints; their lengths are not linked by
	/// the type.
	/// </summary>
	public string[] Msgs;
	public int[] MsgTimes;
	
	public GameObject NavPoint1;
	
	public Characters MissionStartMsgCharacter;
	
	/// <summary>
	/// The initializer makes a one-element array, so before the Inspector overrides it the field is
	/// non-null with Length 1.
	/// </summary>
	public string[] MissionStartMsgs = new string[]{""};
	public AudioClip[] MissionStartMsgsAudio;
	public string MissionStartObjective;
	public int[] MissionStartMsgTimes;
	
	public Characters MissionFailedMsgCharacter;
	public string[] MissionFailedMsgs = new string[]{""};
	public AudioClip[] MissionFailedMsgsAudio;
	public int[] MissionFailedMsgTimes;

			
	public string[] NavPoint1ReachedMsgs = new string[]{""};
	public int[] NavPoint1ReachedMsgTimes;
	
	//CUTSCENE FLAG
	public int Squadron1CutScene = 0;
	
	
	//PRIMARY OBJECTIVE ONE
	public Characters Squadron1MsgsCharacter;
	/// <summary>
	/// Each message set has the same shape: a speaker Characters value, message strings, matching
	/// audio clips, an objective string and int times, each kept in its own field.
	/// </summary>
	public string[] Squadron1Msgs = new string[]{""};
	public AudioClip[] Squadron1MsgsAudio;
	public string Squadron1Objective;
	public int[] Squadron1MsgTimes;
	
	//PRIMARY OBJECTIVE TWO
	
	public Characters Structure1MsgsCharacter;
	public string[] Structure1Msgs = new string[]{""};
	public AudioClip[] Structure1MsgsAudio;
	public string Structure1Objective;
	public int[] Structure1MsgTimes;

	public Characters NavPoint1CompleteMsgsCharacter;
	public string[] NavPoint1CompleteMsgs = new string[]{""};
	public AudioClip[] NavPoint1CompleteMsgsAudio;
	public string NavPoint1CompleteObjective;
	public int[] NavPoint1CompleteMsgTimes;

	public GameObject NavPoint2;
	/// <summary>
	/// NavPoint2 keeps its extra messages as an array, while NavPoint3Msg and NavPoint4Msg below
	/// are single strings.
	/// </summary>
	public string[] NavPoint2Msgs = new string[] { "" };
	public Characters NavPoint2ReachedMsgsCharacter;
	public string[] NavPoint2ReachedMsgs = new string[]{""};
	public int[] NavPoint2ReachedMsgTimes;


	public int Squadron2CutScene = 0;
	/// <summary>
	/// A float beside the int cutscene flags, so it can hold fractional values; its default is 0.
	/// </summary>
	public float SQ2CutSceneTime = 0;
	
	public Characters Squadron2MsgsCharacter;
	public string[] Squadron2Msgs = new string[]{""};
	public AudioClip[] Squadron2MsgsAudio;
	public string Squadron2Objective;
	public int[] Squadron2MsgTimes;
	
	
	//PRIMARY OBJECTIVE TWO
	public Characters Structure2MsgsCharacter;
	public string[] Structure2Msgs = new string[]{""};
	public AudioClip[] Structure2MsgsAudio;
	public string Structure2Objective;
	public int[] Structure2MsgTimes;
	
	public Characters NavPoint2CompleteMsgsCharacter;
	public string[] NavPoint2CompleteMsgs = new string[]{""};
	public AudioClip[] NavPoint2CompleteMsgsAudio;
	public string NavPoint2CompleteObjective;
	public int[] NavPoint2CompleteMsgTimes;
	
	public GameObject NavPoint3;
	public string NavPoint3Msg = "";
	public Characters NavPoint3ReachedMsgsCharacter;
	public string[] NavPoint3ReachedMsgs = new string[]{""};
	public int[] NavPoint3ReachedMsgTimes;

	
	public int Squadron3CutScene = 0;
	
	public Characters Squadron3MsgsCharacter;
	public string[] Squadron3Msgs = new string[]{""};
	public AudioClip[] Squadron3MsgsAudio;
	public string Squadron3Objective;
	public int[] Squadron3MsgTimes;
	
	//PRIMARY OBJECTIVE TWO
	public Characters Structure3MsgsCharacter;
	public string[] Structure3Msgs = new string[]{""};
	public AudioClip[] Structure3MsgsAudio;
	public string Structure3Objective;
	public int[] Structure3MsgTimes;
	
	public Characters NavPoint3CompleteMsgsCharacter;
	public string[] NavPoint3CompleteMsgs = new string[]{""};
	public AudioClip[] NavPoint3CompleteMsgsAudio;
	public string NavPoint3CompleteObjective;
	public int[] NavPoint3CompleteMsgTimes;
	
	public GameObject NavPoint4;
	public string NavPoint4Msg = "";
	public Characters NavPoint4ReachedMsgsCharacter;
	public string[] NavPoint4ReachedMsgs = new string[]{""};
	public int[] NavPoint4ReachedMsgTimes;
	
	//CUTSCENE FLAG
	public int Squadron4CutScene = 0;
	
	public Characters Squadron4MsgsCharacter;
	public string[] Squadron4Msgs = new string[]{""};
	public AudioClip[] Squadron4MsgsAudio;
	public string Squadron4Objective;
	public int[] Squadron4MsgTimes;
	
	//PRIMARY OBJECTIVE TWO
	public Characters Structure4MsgsCharacter;
	public string[] Structure4Msgs = new string[]{""};
	public AudioClip[] Structure4MsgsAudio;
	public string Structure4Objective;
	public int[] Structure4MsgTimes;
	
	public Characters Structure5MsgsCharacter;
	public string[] Structure5Msgs = new string[]{""};
	public AudioClip[] Structure5MsgsAudio;
	public string Structure5Objective;
	public int[] Structure5MsgTimes;
	
	public Characters Structure6MsgsCharacter;
	public string[] Structure6Msgs = new string[]{""};
	public AudioClip[] Structure6MsgsAudio;
	public string Structure6Objective;
	public int[] Structure6MsgTimes;

	public Characters NavPoint4CompleteMsgsCharacter;
	public string[] NavPoint4CompleteMsgs = new string[]{""};
	public string NavPoint4CompleteObjective;
	/// <summary>
	/// Same fields as the other Complete sets, only declared in a different order; Inspector data
	/// is matched by field name, so the order does not matter.
	/// </summary>
	public AudioClip[] NavPoint4CompleteMsgsAudio;
	public int[] NavPoint4CompleteMsgTimes;
	
	//END MISSION
	
	public Characters SecondaryCompleteMsgsCharacter;
	public string[] SecondaryCompleteMsgs = new string[]{""};
	public AudioClip[] SecondaryCompleteMsgsAudio;
	public string SecondaryCompleteObjective;
	public int[] SecondaryCompleteMsgTimes;
	
	//NAV POINTS ON OR OFF
	public bool NavPoint1Active = true;
	/// <summary>
	/// Only NavPoint1Active starts true; the other three start false.
	/// </summary>
	public bool NavPoint2Active;
	public bool NavPoint3Active;
	public bool NavPoint4Active;
	
	//PLAYER VARIABLES
	public GameObject PlayerObject;
	
	public scriptWingMan LeftWingmanCMD;
	public scriptWingMan RightWingmanCMD;
	public scriptXwingOpen PlayerCMD;
	public NavPointScript NavPointCMD;
	
	public AudioSource CamMusic;
	public int Count;
	public int TCount;
	/// <summary>
	/// Plain int counters that start at 0.
	/// </summary>
	public int SceneTime;
	
	public Camera MainCam;
	public ChaseCamera ChaseCam;
	
	//CUTSECENES
	public GameObject Cutscene1;
	public Cutscene Cutscene1CMD;
	public GameObject Cutscene2;
	public Cutscene Cutscene2CMD;
	
	public GameObject CutSceneMSG;
	public GameObject SkipButton;
	public GameObject[] HUDElements;
	public GameObject RadarOBJ;
	public GameObject w1;
	public GameObject w2;
	/// <summary>
	/// Defaults to 3; as an int it holds only whole values.
	/// </summary>
	public int MSG1Delay = 3;
	
	public bool waiting;

	public GameObject CutSceneUI;
	
	public Characters Scene1S1Character;
	public string[] Scene1S1Msgs = new string[]{""};
	/// <summary>
	/// Scene1 and Scene2 steps each take one AudioClip rather than an array; the Scene3 and Scene4
	/// steps below have no audio field.
	/// </summary>
	public AudioClip Scene1S1MsgsAudio;
	public int[] Scene1S1MsgTimes;
	
	public Characters Scene1S2Character;
	public string[] Scene1S2Msgs = new string[]{""};
	public AudioClip Scene1S2MsgsAudio;
	public int[] Scene1S2MsgTimes;
	
	public Characters Scene1S3Character;
	public string[] Scene1S3Msgs = new string[]{""};
	public AudioClip Scene1S3MsgsAudio;
	public int[] Scene1S3MsgTimes;
	
	public Characters Scene1S4Character;
	public string[] Scene1S4Msgs = new string[]{""};
	public AudioClip Scene1S4MsgsAudio;
	public int[] Scene1S4MsgTimes;
	
	public Characters Scene2S1Character;
	public string[] Scene2S1Msgs = new string[]{""};
	public AudioClip Scene2S1MsgsAudio;
	public int[] Scene2S1MsgTimes;
	
	public Characters Scene2S2Character;
	public string[] Scene2S2Msgs = new string[]{""};
	public AudioClip Scene2S2MsgsAudio;
	public int[] Scene2S2MsgTimes;
	
	public Characters Scene2S3Character;
	public string[] Scene2S3Msgs = new string[]{""};
	public AudioClip Scene2S3MsgsAudio;
	public int[] Scene2S3MsgTimes;
	
	public Characters Scene2S4Character;
	public string[] Scene2S4Msgs = new string[]{""};
	public AudioClip Scene2S4MsgsAudio;
	public int[] Scene2S4MsgTimes;

	public Characters Scene3S1Character;
	public string[] Scene3S1Msgs = new string[]{""};
	public int[] Scene3S1MsgTimes;
	
	public Characters Scene3S2Character;
	public string[] Scene3S2Msgs = new string[]{""};
	public int[] Scene3S2MsgTimes;
	
	public Characters Scene3S3Character;
	public string[] Scene3S3Msgs = new string[]{""};
	public int[] Scene3S3MsgTimes;
	
	public Characters Scene3S4Character;
	public string[] Scene3S4Msgs = new string[]{""};
	public int[] Scene3S4MsgTimes;
	
	public Characters Scene4S1Character;
	public string[] Scene4S1Msgs = new string[]{""};
	public int[] Scene4S1MsgTimes;
	
	public Characters Scene4S2Character;
	public string[] Scene4S2Msgs = new string[]{""};
	public int[] Scene4S2MsgTimes;
	
	public Characters Scene4S3Character;
	public string[] Scene4S3Msgs = new string[]{""};
	public int[] Scene4S3MsgTimes;
	
	public Characters Scene4S4Character;
	public string[] Scene4S4Msgs = new string[]{""};
	public int[] Scene4S4MsgTimes;
	
	/// <summary>
	/// This is the only field the shown logic reads; Awake tests it to decide whether to mute.
	/// </summary>
	public bool AttractMode;
	
	public scriptPauseOptions PauseCMD;
	
	public GameObject GameUI;
	public GameObject MenuUI;
	public GameObject ControlStick;
	
	
	public bool PlayingMSGS;
	/// <summary>
	/// Explicitly false, which is the same as the default for a bool.
	/// </summary>
	public bool PlayingCSMSGS = false;
	
	public bool StartNav1 = true;
	
	public bool Bomber = false;
	
	public bool PlayerInvincible;
	
	public bool EndingCutScene;
	
	public NGUILocalizeM2H MessageLBL;
	public string SheetName;
	/// <summary>
	/// Defaults to "MISSION_TITLE"; as a serialized field it can be replaced per scene in the
	/// Inspector.
	/// </summary>
	public string Key = "MISSION_TITLE";
	
	// Use this for initialization
	public virtual void Awake () {
		//if we are in attract mode ie. title screen, mute audio
		if(AttractMode){
			// AudioListener.pause and AudioListener.volume are global, so this silences every
			// audio source in the game, not only this object's; nothing in this method turns them
			// back on, so sound stays off until something else resets both values.
			AudioListener.pause = true;
			AudioListener.volume = 0;
		}
	}
	
	
	
	

}
