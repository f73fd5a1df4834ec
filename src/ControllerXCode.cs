/*
 * Sets up a game scene when the component wakes and keeps its shared state in static fields that
 * any script can read without holding an instance. Awake runs in a fixed order: it resets the run
 * flags, applies the initial pause state through Time.timeScale, spawns the chosen aircraft
 * prefab, and then looks up the tagged camera, game controller and accelerometer objects to cache
 * their components. Each frame, Update turns debug key presses into numeric codes for getInput.
 * getInput is the single dispatcher for those codes: it pauses or resumes the game, reloads the
 * level, calibrates the aircraft, switches the camera option, and passes bonus and turn actions to
 * GameLogic while the player is alive and the game is not finished.
 */
using System;
using UnityEngine;

[Serializable]
public class ControllerXCode : MonoBehaviour
{
    /// <summary>
    /// Copied into the static isDebug by initializeConfiguration, so the debug key check reads the
    /// static value rather than this instance field.
    /// </summary>
    public bool isDebugMode = true;
    [NonSerialized]
    public static bool isDebug;

    public bool isGameInitiallyPaused;
    public CameraOption initialCameraOption = CameraOption.Camera1Standart;
    public AircraftOption initialAircraft = AircraftOption.Aircraft4;
    public Transform aircraft1Prefab;
    public Transform aircraft2Prefab;
    public Transform aircraft3Prefab;
    public Transform aircraft4Prefab;
    public float aircraftSpeedInitial = 3f;
    public float aircraftSpeedIncrementByDistance = 1f;
    public float aircraftSpeedIncrementValue = 0.01f;

    [NonSerialized]
    public static AircraftOption selectedAircraft;
    [NonSerialized]
    public static CameraOption selectedCamera;
    [NonSerialized]
    public static GameObject currentCamera;
    [NonSerialized]
    public static ControllerMusicGame scriptMusicGame;
    [NonSerialized]
    public static MotionBlur currentCameraMotionBlur;
    [NonSerialized]
    public static GameObject currentAircraft;
    [NonSerialized]
    public static Transform currentAircraftTransform;
    [NonSerialized]
    public static bool isGamePaused;
    [NonSerialized]
    public static bool isUserAlive;
    [NonSerialized]
    public static bool isGameFinished;
    [NonSerialized]
    public static ControllerAircraftByAccelerometerForGame sciptAircraftController;
    [NonSerialized]
    public static GameLogic sciptGameLogic;
    [NonSerialized]
    public static AudioSource audioSourceMusicGame;
    [NonSerialized]
    public static AudioSource audioSourceHeartBeatGame;
    [NonSerialized]
    public static AudioSource audioSourceShieldUse;

    /// <summary>
    /// The spawn point that Awake passes to initializeAircraft; every prefab uses
    /// aircraftInitialRotation.
    /// </summary>
    public Vector3 aircraftInitialPosition = new Vector3(0, 1.65f, -20);
    public Quaternion aircraftInitialRotation = Quaternion.identity;

    private Transform aircraftTransform;
    private GameObject aircraftControllerScript;

    public void  Awake()
    {
        // Configuration runs first so that isDebug and selectedCamera are set before anything else
        // reads them, and the component lookups run last, after the aircraft exists.
        initializeConfiguration();
        initializeGamePauseOrResume();
        initializeAircraft(initialAircraft, aircraftInitialPosition);
        initializeGameForAttachOtherScripts();
    }

    public void  Update()
    {
        checkKeyboardInputInDebugMode();
    }

    public virtual void  initializeConfiguration()
    {
        // Static fields survive the scene reload that getInput(4) triggers, so these flags are
        // reset on every Awake; otherwise a reload after death or a finished game would keep bonus
        // and turn actions blocked.
        isUserAlive = true;
        isGameFinished = false;
        isDebug = isDebugMode;
        selectedCamera = initialCameraOption;
    }

    public virtual void  initializeGameForAttachOtherScripts()
    {
        // FindWithTag returns null when no object has the tag; the GameLogic lookup is then
        // skipped, and getInput ignores every action that needs it.
        GameObject controller = GameObject.FindWithTag("GameController");

        if (controller) 
            sciptGameLogic = controller.GetComponent("GameLogic") as GameLogic;

        currentCamera = GameObject.FindWithTag("MainCamera");
        // Unlike the controller lookup, these camera lookups have no guard, so the scene needs a
        // MainCamera-tagged object that carries ControllerMusicGame.
        scriptMusicGame = currentCamera.GetComponent("ControllerMusicGame") as ControllerMusicGame;
        audioSourceMusicGame = currentCamera.audio;
        audioSourceHeartBeatGame = scriptMusicGame.heartBeatSound;
        audioSourceShieldUse = scriptMusicGame.shieldBonusUseSound;
        currentCameraMotionBlur = currentCamera.GetComponent("MotionBlur") as MotionBlur;

        Transform accelerometerBasedControl = GameObject.FindGameObjectWithTag("AccelerometerBasedControl").transform;
        sciptAircraftController = accelerometerBasedControl.GetComponent("ControllerAircraftByAccelerometerForGame") as ControllerAircraftByAccelerometerForGame;
        // A missing aircraft controller is only logged; after that, getInput(5) does nothing.
        if (!sciptAircraftController) 
            Debug.LogError("Error !!!");
    }

    public virtual void  initializeGamePauseOrResume()
    {
        // A timeScale of 0 stops scaled time but not Update, so the debug "p" key can still resume
        // a game that starts paused.
        if (isGameInitiallyPaused)
            makeGamePause();
        else
            makeGameResume();
    }

    public virtual void  initializeAircraft( AircraftOption selectedAircraft ,   Vector3  position  )
    {
        // A branch is taken only when the option matches and its prefab is assigned; for example,
        // Aircraft2 with no aircraft2Prefab falls through to the final else, which logs and spawns
        // aircraft4Prefab.
        if (selectedAircraft == AircraftOption.Aircraft1 && aircraft1Prefab)
            aircraftTransform = (Transform)Instantiate(aircraft1Prefab, position, aircraftInitialRotation);
        else if (selectedAircraft == AircraftOption.Aircraft2 && aircraft2Prefab)
            aircraftTransform = (Transform)Instantiate(aircraft2Prefab, position, aircraftInitialRotation);
        else if (selectedAircraft == AircraftOption.Aircraft3 && aircraft3Prefab)
            aircraftTransform = (Transform)Instantiate(aircraft3Prefab, position, aircraftInitialRotation);
        else if (selectedAircraft == AircraftOption.Aircraft4 && aircraft4Prefab)
            aircraftTransform = (Transform)Instantiate(aircraft4Prefab, position, aircraftInitialRotation);
        else
        {
            Debug.Log("ERROR - Please select aircraft in your prefabs.");
            
            aircraftTransform = (Transform)Instantiate(aircraft4Prefab, position, aircraftInitialRotation);
        }

        // Tagging the spawned instance lets other code find it by the "Aircraft" tag.
        aircraftTransform.tag = "Aircraft";

        ControllerXCode.selectedAircraft = initialAircraft;
        currentAircraft = aircraftTransform.gameObject;
        currentAircraftTransform = aircraftTransform;
    }

    public static void  makeGamePause()
    {
        isGamePaused = true;
        Time.timeScale = 0;
    }

    public static void  makeGameResume()
    {
        isGamePaused = false;
        Time.timeScale = 1;
    }

    public virtual void  checkKeyboardInputInDebugMode()
    {
        if (isDebug)
        {
            // Because this is an else-if chain, only one code is sent per frame and earlier keys
            // win. "p" sends 1 or 2 depending on isGamePaused, which has the same effect as code
            // 3.
            if (Input.GetKeyDown("p"))
            {
                if (isGamePaused) 
                    getInput(2);
                else 
                    getInput(1);
            }
            else if (Input.GetKeyDown("1")) 
                getInput(6);
            else if (Input.GetKeyDown("2")) 
                getInput(7);
            else if (Input.GetKeyDown("3")) 
                getInput(8);
            else if (Input.GetKeyDown("c"))
                getInput(5);
            else if (Input.GetKeyDown("r"))
                getInput(4);
            else if (Input.GetKeyDown("t"))
                getInput(10);
            else if (Input.GetKeyUp("t"))
                getInput(11);
        }
    }

    /// <summary>
    /// Accepts codes 1–8 and 10–12; any other value, including 9, only logs. The keyboard path
    /// never sends 3 or 12.
    /// </summary>
    public static void  getInput( int inputValue  )
    {
        if (inputValue == 1)//Pause the Game
            makeGamePause();
        else if (inputValue == 2)//Resume
            makeGameResume();
        else if (inputValue == 3)//Pause to Resume
        {
            // Toggles the state, so a repeated code 3 alternates between pause and resume.
            if (isGamePaused)
                makeGameResume();
            else
                makeGamePause();
        }
        else if (inputValue == 4)//Reset
            Application.LoadLevel(0);
        else if (inputValue == 5)//Calibrate Aircraft
        {
            // Calibration is skipped when no controller was found during setup.
            if (sciptAircraftController)
                sciptAircraftController.CalibrateAircraft();
        }
        else if (inputValue == 6)//Use Weapon Bonus
        {
            // Every bonus and turn action shares this guard: GameLogic must exist, the game must
            // be running and the user must be alive.
            if (sciptGameLogic && !isGameFinished && isUserAlive) 
                sciptGameLogic.UseWeaponBonus();
        }
        else if (inputValue == 7)//Use Time Bonus
        {
            // This bonus runs as a coroutine on GameLogic's own component, so it continues across
            // frames and stops if that object is disabled or destroyed.
            if (sciptGameLogic && !isGameFinished && isUserAlive) 
                sciptGameLogic.StartCoroutine(sciptGameLogic.UseTimeBonus());
        }
        else if (inputValue == 8)//Use Shield Bonus
        {
            if (sciptGameLogic && !isGameFinished && isUserAlive) 
                sciptGameLogic.StartCoroutine(sciptGameLogic.UseShieldBonus());
        }
        else if (inputValue == 10)//Turn start aircraft
        {
            if (sciptGameLogic && !isGameFinished && isUserAlive) 
                sciptGameLogic.TurnStartAircraft();
        }
        else if (inputValue == 11)//Turn end aircraft
        {
            if (sciptGameLogic && !isGameFinished && isUserAlive) 
                sciptGameLogic.TurnEndAircraft();
        }
        else if (inputValue == 12)//Change current camera
        {
            // Switches between the two options; any value other than Camera1Standart becomes
            // Camera1Standart. Only selectedCamera changes here.
            if (selectedCamera == CameraOption.Camera1Standart)
                selectedCamera = CameraOption.Camera2Action;
            else
                selectedCamera = CameraOption.Camera1Standart;
        }
        else
            Debug.Log("Error - Unrecognized input type");
    }

    public void  Main()
    {
    }

}
