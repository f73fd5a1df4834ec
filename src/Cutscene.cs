/*
 * Runs a level-opening cutscene as a chain of up to four timed shots, then hands control back to
 * the mission. Start sets the global audio volume, optionally detaches Props, disables PTarget,
 * and starts Scene1 to Scene4 in turn, waiting each shot's time before starting the next, and
 * finally starts End. Each shot picks a look target, sets the follow distance, and can move the
 * camera, shake it, zoom the field of view and play a list of clips. One second into each shot, it
 * calls a MissionManager method chosen by the CS flags. End, also reached through Skip, reparents
 * the props, notifies MissionManager, re-enables PTarget and deactivates this object.
 */
using UnityEngine;
using System;
using System.Collections;


/* 	CUTSCENE.JS - Controls the cutscene that plays at the beginning of each level.
	Triggers sound effects, animations, sequence of events and exits after cutscene is done.
*/

public class Cutscene : MonoBehaviour
{
    /// <summary>
    /// Select which MissionManager method set the shots call, checked in order CS1, CS2, CS3, CS4
    /// with the first true flag winning; because CS1 defaults to true, the others take effect only
    /// when CS1 is cleared.
    /// </summary>
    public bool CS1 = true, CS2, CS3, CS4;
    /// <summary>
    /// Whole seconds Start waits after launching each shot; a zero time for shots 2 to 4 skips that
    /// shot entirely, while Scene1 always runs whatever Scene1Time is.
    /// </summary>
    public int Scene1Time, Scene2Time, Scene3Time, Scene4Time;
    
    //scene1
    public bool Scene1CamSwitch;
    public bool Scene1TargetSwitch;
    /// <summary>
    /// Only 1, 2 and 3 select AltTarget1 to AltTarget3; any other value leaves Target1 deactivated
    /// but still assigned as the look target.
    /// </summary>
    public int Scene1Target = 1;
    /// <summary>
    /// Follow distance for the shot; Scene1 adds 25 to it when a shuttle is the player's ship, so
    /// 10 becomes 35.
    /// </summary>
    public int Dist1 = 10;
    public bool Zoom1;
    /// <summary>
    /// Field of view values LerpZoom moves between over ZoomTime1 seconds; the ints are widened to
    /// float for the call.
    /// </summary>
    public int ZoomLevel1Start;
    public int ZoomLevel1End;
    public float ZoomTime1;
    public AudioClip[] FXToPlay1;

    //scene2
    public bool Scene2CamSwitch;
    public bool Scene2TargetSwitch;
    public int Scene2Target = 1;
    public int Dist2 = 10;
    public bool Zoom2;
    public int ZoomLevel2Start;
    public int ZoomLevel2End;
    public float ZoomTime2;
    public AudioClip[] FXToPlay2;

    //scene3
    public bool Scene3CamSwitch;
    public bool Scene3TargetSwitch;
    public int Scene3Target = 1;
    public int Dist3 = 10;
    /// <summary>
    /// Starts the repeating Shake in shot 3; the shake keeps running into shot 4 until Scene4, Skip
    /// or End cancels it.
    /// </summary>
    public bool Cshake3;
    public bool Zoom3;
    public int ZoomLevel3Start;
    public int ZoomLevel3End;
    public float ZoomTime3;
    public AudioClip[] FXToPlay3;

    //scene4
    public bool Scene4CamSwitch;
    public bool Scene4TargetSwitch;
    public int Scene4Target = 1;
    public int Dist4 = 10;
    public bool Cshake4;
    public bool Zoom4;
    public int ZoomLevel4Start;
    public int ZoomLevel4End;    
    public float ZoomTime4;
    public AudioClip[] FXToPlay4;


    // other public vars
    public Camera CSCam;
    public GameObject AltCamPoint1;
    public GameObject Target1;
    public GameObject AltTarget1;
    public GameObject AltTarget2;
    public GameObject AltTarget3;
    /// <summary>
    /// Objects unparented at Start when Detach is set, and parented back under this object in End.
    /// </summary>
    public GameObject[] Props;
    public MissionManager MissionCMD;
    public SmoothLookAt LookAtCMD;
    public ChaseCamera FollowCMD;
    public ChaseTarget PTarget;
    public GameObject Player;
    public bool Detach = true;
    /// <summary>
    /// Shared clip list PlayFX reads; each shot overwrites it before starting PlayFX, so a list
    /// still playing keeps its own enumerator.
    /// </summary>
    public AudioClip[] FXToPlay;



    public AudioSource CamMusic;
    public AudioClip CutSceneMusic;
    /// <summary>
    /// Holds the clip the main camera's source had before Scene1 replaced it with CutSceneMusic.
    /// </summary>
    public AudioClip MissionMusic;



    /// <summary>
    /// Last CutsceneActor found above a shot's look target; null when that target has no such
    /// component in itself or its parents.
    /// </summary>
    public CutsceneActor CutscenePlayer;

    /// <summary>
    /// Unity runs this coroutine at startup; the shot coroutines run alongside it, so a shot's own
    /// one-second wait overlaps the time Start waits.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // Always true, so comparisons against it are checks for true.
        var muted = true;
        //grab the Mission Manager
        MissionCMD = (MissionManager)GameObject.Find("MissionManager").GetComponent(typeof(MissionManager)); //good

        // setup audio
        if(scriptPauseOptions.FXMuted == muted)
        {
            // AudioListener.volume is global, so muting here silences every source in the scene,
            // not only the cutscene's.
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = scriptPauseOptions.hSliderValue3; //added
        }
        // Takes the AudioSource on the main camera, which Scene1 then uses for the cutscene music.
        CamMusic = (AudioSource)Camera.main.GetComponent(typeof(AudioSource));
        MissionMusic = CamMusic.audio.clip;
        

        if (Detach)
        {
            DetachProps();
        }        
        // Kept off for the whole cutscene and switched back on one frame after End notifies
        // MissionManager.
        PTarget.enabled =false;

        StartCoroutine(Scene1()); //we only run first scene to start off with.
        // Scene1 runs whatever its time is; with Scene1Time at 0 the wait ends on the next frame.
        yield return new WaitForSeconds(Scene1Time);

        // A shot whose time is zero is skipped, and so is its MissionManager call; later shots are
        // still checked on their own.
        if(Scene2Time !=0)
        {
            StartCoroutine(Scene2()); //check scene2 is needed so if there is an error in scene1, we can skip scene2.
            yield return new WaitForSeconds(Scene2Time);
        }

        if (Scene3Time != 0)
        {
            StartCoroutine(Scene3());
            yield return new WaitForSeconds(Scene3Time);
        }

        if (Scene4Time != 0)
        {
            StartCoroutine(Scene4());
            yield return new WaitForSeconds(Scene4Time);
        }


        // End runs after the last enabled shot's time, or is also started by Skip, so it can run
        // twice.
        // An intro that plays to its end starts the opening radio messages, as a skip does.
        if (gameObject == MissionCMD.Cutscene1) MissionCMD.StartCoroutine_Auto(MissionCMD.MissionStartMS());
        // Reached after the last enabled shot's wait, for example 3 + 4 seconds when only shots 1
        // and 2 have nonzero times.
        StartCoroutine(End());
    }

    /// <summary>
    /// First shot: switches the camera source to the cutscene music, frames the target and, after
    /// one second, calls the selected MissionManager step.
    /// </summary>
    public virtual IEnumerator Scene1()
    {
        var muted = true;

        CamMusic.audio.clip = CutSceneMusic;
        CamMusic.audio.Play();


        
        print("shot1");


        FollowCMD.enabled = true;
        LookAtCMD.enabled = false;
        // Every shot starts from Target1 with follow on and look-at off; the switch and camera
        // options below then override this default.
        Target1.SetActive(true);
        LookAtCMD.target = Target1.transform;

        // Only the chosen alternate target is left active; the other two alternates and Target1
        // are deactivated.
        if (Scene1TargetSwitch)
        {
            Target1.SetActive(false);
            if (Scene1Target == 1)
            {
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget1.SetActive(true);
                LookAtCMD.target = AltTarget1.transform;
            }
            else if (Scene1Target == 2)
            {
                AltTarget1.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget2.SetActive(true);
                LookAtCMD.target = AltTarget2.transform;
            }
            else if (Scene1Target == 3)
            {
                AltTarget1.SetActive(false);
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(true);
                LookAtCMD.target = AltTarget3.transform;
            }
        }

        // set shuttle camera varible higher if ship being played is the priority taxi
        CutscenePlayer = (CutsceneActor)LookAtCMD.target.GetComponentInParent(typeof(CutsceneActor));
        // Only a target that belongs to an actor flagged as the player's gets the wider view, and
        // only for the five listed ship names.
        if (CutscenePlayer != null)
        {
            if (CutscenePlayer.IsPlayerActor == muted)
            {
                if (MissionManager.SelectedShip == "EC4 SHUTTLE" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-D" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-F" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-S" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-H")
                {
                    // Adds to the field itself, so the larger distance stays in Dist1 after this
                    // shot.
                    Dist1 += 25;
                    Debug.Log("Extending camera view for shuttle");
                }
            }
        }

        // Applied after the shuttle check so the extra 25 reaches the follow component.
        FollowCMD.desiredDistance = Dist1;

        //new public vars
        if (Scene1CamSwitch)
        {
            // Places the camera at AltCamPoint1, turns following off and look-at on; every shot
            // uses the same AltCamPoint1.
            CSCam.transform.position = AltCamPoint1.transform.position;
            FollowCMD.enabled = false;
            LookAtCMD.enabled = true;
        }
        if (Zoom1)
        {
            StartCoroutine(LerpZoom(ZoomLevel1Start, ZoomLevel1End, ZoomTime1));
        }
        // An assigned empty array passes this check; PlayFX then plays nothing.
        if(FXToPlay1 != null)
        {
            FXToPlay = FXToPlay1;
            StartCoroutine(PlayFX());
        }






        // The MissionManager step runs one second into the shot, not at its end.
        yield return new WaitForSeconds(1);




        // With every CS flag false, the shot runs but calls no MissionManager step.
        if (CS1)
            MissionCMD.Scene1S1();
        else if (CS2)
            MissionCMD.Scene2S1();
        else if (CS3)
            MissionCMD.Scene3S1();
        else if (CS4)
            MissionCMD.Scene4S1();
        
    }

    /// <summary>
    /// Same sequence as Scene1 with the shot 2 settings, except it leaves the camera music as
    /// Scene1 set it.
    /// </summary>
    public virtual IEnumerator Scene2()
    {
        var muted = true;
        print("shot2");

        FollowCMD.enabled = true;
        LookAtCMD.enabled = false;
        Target1.SetActive(true);
        LookAtCMD.target = Target1.transform;

        if (Scene2TargetSwitch)
        {
            Target1.SetActive(false);
            if (Scene2Target == 1)
            {
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget1.SetActive(true);
                LookAtCMD.target = AltTarget1.transform;
            }
            else if (Scene2Target == 2)
            {
                AltTarget1.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget2.SetActive(true);
                LookAtCMD.target = AltTarget2.transform;
            }
            else if (Scene2Target == 3)
            {
                AltTarget1.SetActive(false);
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(true);
                LookAtCMD.target = AltTarget3.transform;
            }
        }

        // set shuttle camera varible higher if ship being played is the priority taxi
        CutscenePlayer = (CutsceneActor)LookAtCMD.target.GetComponentInParent(typeof(CutsceneActor));
        if (CutscenePlayer != null)
        {
            if (CutscenePlayer.IsPlayerActor == muted)
            {
                if (MissionManager.SelectedShip == "EC4 SHUTTLE" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-D" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-F" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-S" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-H")
                {
                    Dist2 += 25;
                    Debug.Log("Extending camera view for shuttle");
                }
            }
        }

        FollowCMD.desiredDistance = Dist2;

        // new public vars
        if (Scene2CamSwitch)
        {
            CSCam.transform.position = AltCamPoint1.transform.position;
            FollowCMD.enabled = false;
            LookAtCMD.enabled = true;
        }
        if (Zoom2)
        {
            StartCoroutine(LerpZoom(ZoomLevel2Start, ZoomLevel2End, ZoomTime2));
        }
        if (FXToPlay2 != null)
        {
            FXToPlay = FXToPlay2;
            StartCoroutine(PlayFX());
        }
        yield return new WaitForSeconds(1);


        if (CS1)
            MissionCMD.Scene1S2();
        else if (CS2)
            MissionCMD.Scene2S2();
        else if (CS3)
            MissionCMD.Scene3S2();
        else if (CS4)
            MissionCMD.Scene4S2();
        
    }

    /// <summary>
    /// Same sequence as Scene2 with the shot 3 settings, plus an optional repeating camera shake.
    /// </summary>
    public virtual IEnumerator Scene3()
    {
        var muted = true;
        print("shot3");

        FollowCMD.enabled = true;
        LookAtCMD.enabled = false;
        Target1.SetActive(true);
        LookAtCMD.target = Target1.transform;

        if (Scene3TargetSwitch)
        {
            Target1.SetActive(false);
            if (Scene3Target == 1)
            {
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget1.SetActive(true);
                LookAtCMD.target = AltTarget1.transform;
            }
            else if (Scene3Target == 2)
            {
                AltTarget1.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget2.SetActive(true);
                LookAtCMD.target = AltTarget2.transform;
            }
            else if (Scene3Target == 3)
            {
                AltTarget1.SetActive(false);
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(true);
                LookAtCMD.target = AltTarget3.transform;
            }
        }

        // set shuttle camera varible higher if ship being played is the priority taxi
        CutscenePlayer = (CutsceneActor)LookAtCMD.target.GetComponentInParent(typeof(CutsceneActor));
        if (CutscenePlayer != null)
        {
            if (CutscenePlayer.IsPlayerActor == muted)
            {
                if (MissionManager.SelectedShip == "EC4 SHUTTLE" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-D" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-F" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-S" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-H")
                {
                    Dist3 += 25;
                    Debug.Log("Extending camera view for shuttle");
                }
            }
        }

        FollowCMD.desiredDistance = Dist3;

        // new public vars
        if (Scene3CamSwitch)
        {
            CSCam.transform.position = AltCamPoint1.transform.position;
            FollowCMD.enabled = false;
            LookAtCMD.enabled = true;
        }
         
        if (Cshake3 == muted)
        {
            // The repeat interval is drawn once, between 0.025 and 0.5 seconds, and stays fixed
            // until cancelled; each call draws a new rumble strength.
            InvokeRepeating("Shake", 0, UnityEngine.Random.Range(0.025f, 0.5f));
        }
        if(Zoom3)
        {
            StartCoroutine(LerpZoom(ZoomLevel3Start, ZoomLevel3End, ZoomTime3));
        }
        if (FXToPlay3 != null)
        {
            FXToPlay = FXToPlay3;
            StartCoroutine(PlayFX());
        }
        yield return new WaitForSeconds(1);


        if (CS1)
            MissionCMD.Scene1S3();
        else if (CS2)
            MissionCMD.Scene2S3();
        else if (CS3)
            MissionCMD.Scene3S3();
        else if (CS4)
            MissionCMD.Scene4S3();
    }

    /// <summary>
    /// Same sequence as Scene3 with the shot 4 settings; it first stops any shake left over from
    /// shot 3.
    /// </summary>
    public virtual IEnumerator Scene4()
    {
        var muted = true;
        // Cancelled before the Cshake4 check, so a shake continues in shot 4 only if Cshake4
        // starts a new one.
        CancelInvoke("Shake");
        print("shot4");

        FollowCMD.enabled = true;
        LookAtCMD.enabled = false;
        Target1.SetActive(true);
        LookAtCMD.target = Target1.transform;

        if (Scene4TargetSwitch)
        {
            Target1.SetActive(false);
            if (Scene4Target == 1)
            {
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget1.SetActive(true);
                LookAtCMD.target = AltTarget1.transform;
            }
            else if (Scene4Target == 2)
            {
                AltTarget1.SetActive(false);
                AltTarget3.SetActive(false);
                AltTarget2.SetActive(true);
                LookAtCMD.target = AltTarget2.transform;
            }
            else if (Scene4Target == 3)
            {
                AltTarget1.SetActive(false);
                AltTarget2.SetActive(false);
                AltTarget3.SetActive(true);
                LookAtCMD.target = AltTarget3.transform;
            }
        }

        // set shuttle camera varible higher if ship being played is the priority taxi
        CutscenePlayer = (CutsceneActor)LookAtCMD.target.GetComponentInParent(typeof(CutsceneActor));

        if (CutscenePlayer != null)
        {
            if (CutscenePlayer.IsPlayerActor == muted)
            {
                if (MissionManager.SelectedShip == "EC4 SHUTTLE" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-D" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-F" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-S" ||
                    MissionManager.SelectedShip == "EC4 SHUTTLE-H")
                {
                    Dist4 += 25;
                    Debug.Log("Extending camera view for shuttle");
                }
            }
        }

        FollowCMD.desiredDistance = Dist4;

        // new public vars
        if (Scene4CamSwitch)
        {
            CSCam.transform.position = AltCamPoint1.transform.position;
            FollowCMD.enabled = false;
            LookAtCMD.enabled = true;
        }
        if (Cshake4 == muted)
        {
            InvokeRepeating("Shake", 0, UnityEngine.Random.Range(0.025f, 0.5f));
        }
        if (Zoom4)
        {
            StartCoroutine(LerpZoom(ZoomLevel4Start, ZoomLevel4End, ZoomTime4));
        }
        if (FXToPlay4 != null)
        {
            FXToPlay = FXToPlay4;
            StartCoroutine(PlayFX());
        }
        yield return new WaitForSeconds(1);

        if (CS1)
            MissionCMD.Scene1S4();
        else if (CS2)
            MissionCMD.Scene2S4();
        else if (CS3)
            MissionCMD.Scene3S4();
        else if (CS4)
            MissionCMD.Scene4S4();
    }

    /// <summary>
    /// Tells MissionManager the cutscene was skipped and starts End at once; the shot waits in
    /// Start keep running on their own.
    /// </summary>
    public virtual void Skip()
    {
        CancelInvoke("Shake");
        MissionCMD.SkipCutScene();
        StartCoroutine(End());
    }

    /// <summary>
    /// Stops the shake and restores the props before MissionManager is notified, then deactivates
    /// this object, which also stops its coroutines.
    /// </summary>
    public virtual IEnumerator End()
    {
        CancelInvoke("Shake");
        foreach (GameObject Prop in Props)
        {
            // Props become children of this object again, so deactivating it at the end makes them
            // inactive as well.
            Prop.transform.parent = (gameObject).transform;
        }
        MissionCMD.EndCutScene();
        MissionCMD.PlayingCSMSGS = false; // added to allow more dialog CS messages
        // Waits one frame before re-enabling PTarget.
        yield return null;
        PTarget.enabled = true;

        gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves the camera's field of view linearly from start to end over time seconds, one step per
    /// frame.
    /// </summary>
    public virtual IEnumerator LerpZoom(float start, float end, float time)
    {
        float t = 0;
        // A time of 2 gives a rate of 0.5, so t reaches 1 after about two seconds; a time of 0
        // gives an infinite rate and the end value on the first frame.
        float rate = 1/time; 

        // The last step can push t past 1; Mathf.Lerp clamps t, so the final field of view equals
        // end.
        while (t < 1.0f)
        {
            t += Time.deltaTime * rate;

            CSCam.fieldOfView = Mathf.Lerp(start, end, t);
            yield return null;
        }
    }
    public virtual void DetachProps()
    {
        foreach (GameObject Prop in Props)
        {
            Prop.transform.parent = null;
        }
    }
    // camera shake 	
    public virtual void Shake()
    {

        // Reads the ChaseCamera on CSCam on every call rather than using FollowCMD.
        ChaseCamera Camera = (ChaseCamera)CSCam.GetComponent(typeof(ChaseCamera));
        Camera.rumble = UnityEngine.Random.Range(0.025f, 0.5f);

    }
    
   

    /// <summary>
    /// Plays each clip in FXToPlay one after another, waiting each clip's length so the next starts
    /// as the previous ends.
    /// </summary>
    public virtual IEnumerator PlayFX()
    {
        int clipsPlayed = 0;
        foreach (AudioClip audio in FXToPlay)
        {
            PlayClipAt(audio, transform.position);
            // The loop keeps its own enumerator, so a later shot reassigning FXToPlay starts a new
            // sequence without changing this one.
            yield return new WaitForSeconds(audio.length);
            clipsPlayed += 1;
        }
    }

    // Play audio clip
    public virtual AudioSource PlayClipAt(AudioClip clip, Vector3 pos)
    {

        // Each clip gets a fresh object at pos, so clips started by overlapping sequences do not
        // cut each other off.
        GameObject tempGO = new GameObject("TempAudio");
        tempGO.transform.position = pos;
        AudioSource aSource = (AudioSource)tempGO.AddComponent(typeof(AudioSource));
        aSource.clip = clip;
        // Plays at full loudness within 50 units of pos, at 0.3 volume.
        aSource.minDistance = 50;
        aSource.volume = 0.3f;


        aSource.Play();
        // Removes the temporary object once the clip's length has passed, which ends its sound.
        Destroy(tempGO, clip.length);
        return aSource;
    }
    public virtual void Main()
    {

    }
}
