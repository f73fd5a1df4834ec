/*
 * Turns gamepad buttons and on-screen touch pads into player commands: throttle level, weapon
 * switch, camera change, pause and wingman orders. Update polls input each frame and calls the
 * public handlers. The player ship component carries out each action, while this class keeps the
 * HUD sprites and its own state flags in step. Start must run first, because it looks up the
 * player ship, mission manager, scene manager, pause component and speed sprites that every
 * handler uses.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class OBJButtonTouch : MonoBehaviour
{
    public Camera ControlCam;
    public GameObject HighSpeedButton;
    public GameObject HighSpeedButtonInactive;
    public GameObject MediumSpeedButton;
    public GameObject MediumSpeedButtonInactive;
    public GameObject LowSpeedButton;
    public GameObject LowSpeedButtonInactive;
    public GameObject LaserButton;
    public GameObject LaserButtonActive;
    public GameObject MissileButton;
    public GameObject MultiMissileButton;
    public GameObject CameraButton;
    public UISprite CommandButton;
    public UISprite CommandButtonShadow;
    public UISprite SpeedButton;
    public UISprite SpeedButtonShadow;
    public UISprite SpeedButton2;
    public UISprite SpeedButton2Shadow;
    public GameObject CommandButtonGO;
    public GameObject SpeedButtonGO;
    public GameObject SpeedButton2GO;
    public GameObject PauseButton;
    public GameObject PlayerOBJ;
    public GameObject PauseOBJ;
    public scriptPauseOptions PauseCMD;
    public scriptXwingOpen PlayerCMD;
    public bool FiringLasers;
    /// <summary>
    /// After any speed handler changes state, exactly one of HighSpeed, MediumSpeed and LowSpeed is
    /// true. Medium is the starting throttle.
    /// </summary>
    public bool HighSpeed;
    public bool MediumSpeed = true;
    public bool LowSpeed;
    /// <summary>
    /// Attacking, Protecting and Formation hold the current wingman order. Command cycles through
    /// them, starting from Formation.
    /// </summary>
    public bool Attacking;
    public bool Protecting;
    public bool Formation = true;
    /// <summary>
    /// Static, so every instance reads and writes the same pause flag.
    /// </summary>
    [System.NonSerialized]
    public static bool Paused;
    public int LaserTouch;
    public int layerMask = 4194304;
    public SceneManager Manager;
    public MissionManager MissionCMD;
    public bool HasSpeedCNTRL = true;

    public virtual void Start()
    {
        PlayerOBJ = GameObject.FindWithTag("Player");
        PlayerCMD = ((scriptXwingOpen)(PlayerOBJ.GetComponent(typeof(scriptXwingOpen))));
        // Looks up objects by name. If either named object is absent, Find returns null and the
        // GetComponent call throws.
        MissionCMD = ((MissionManager)(GameObject.Find("MissionManager").GetComponent(typeof(MissionManager))));
        PauseCMD = ((scriptPauseOptions)(PauseOBJ.GetComponent(typeof(scriptPauseOptions))));
        CommandButton = ((UISprite)(CommandButtonGO.GetComponent(typeof(UISprite))));
        SpeedButton = ((UISprite)(SpeedButtonGO.GetComponent(typeof(UISprite))));
        SpeedButton2 = ((UISprite)(SpeedButton2GO.GetComponent(typeof(UISprite))));
        Manager = ((SceneManager)(GameObject.Find("Prefab SceneManager").GetComponent(typeof(SceneManager))));
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("360_LeftThumbStickButton"))
        {
            Command();
        }
        if (Input.GetButtonDown("360_YButton"))
        {
            SwitchW();
        }
        if (Input.GetButtonDown("360_RightThumbStickButton") && !PlayerCMD.PressingCamButton)
        {
            ChangeCam();
        }
        // && binds tighter than ||, so the high-speed touch pad alone is enough. HasSpeedCNTRL
        // gates only the right-bumper branch, which also needs the left bumper up. Both branches
        // skip attract mode and a throttle that is already high.
        if (PlayerCMD.HighSpeedTouchPad.IsFingerDown() && !HighSpeed && !PlayerCMD.AttractMode || Input.GetButton("360_RightBumper") && !HighSpeed && !Input.GetButton("360_LeftBumper") && !PlayerCMD.AttractMode && HasSpeedCNTRL)
        {
            HitHighSpeedButton();
        }
        // With no pad or bumper held, the throttle falls back to medium, so high and low last only
        // while their input is held.
        if (!PlayerCMD.HighSpeedTouchPad.IsFingerDown() && !PlayerCMD.LowSpeedTouchPad.IsFingerDown() && !Input.GetButton("360_LeftBumper") && !Input.GetButton("360_RightBumper") && !MediumSpeed && !PlayerCMD.AttractMode)
        {
            HitMediumSpeedButton();
        }
        // Mirrors the high-speed test, using the low-speed pad and the left bumper.
        if (PlayerCMD.LowSpeedTouchPad.IsFingerDown() && !LowSpeed && !PlayerCMD.AttractMode || Input.GetButton("360_LeftBumper") && !LowSpeed && !Input.GetButton("360_RightBumper") && !PlayerCMD.AttractMode && HasSpeedCNTRL)
        {
            HitLowSpeedButton();
        }
    }

    public virtual void PressFireButton()
    {
        PlayerCMD.PressingLaser = true;
        if (scriptXwingOpen.TargetingAid)
        {
            PlayerCMD.TargetingAidOn();
        }
    }

    public virtual void ReleaseFireButton()
    {
        PlayerCMD.PressingLaser = false;
        if (scriptXwingOpen.TargetingAid)
        {
            PlayerCMD.TargetingAidOff();
        }
    }

    public virtual void SwitchW()
    {
        PlayerCMD.SwitchWeapon();
    }

    public virtual void HitHighSpeedButton()
    {
        // The !HighSpeed guard makes the repeated per-frame calls from Update do nothing after the
        // first while the input stays held.
        if (scriptXwingOpen.playerAlive && !HighSpeed)
        {
            StartCoroutine(PlayerCMD.HighSpeed());
            SpeedButton.spriteName = "HUDSpeedHighT";
            SpeedButton2.spriteName = "HUDSpeedHighT";
            SpeedButtonShadow.spriteName = "HUDSpeedHighT";
            SpeedButton2Shadow.spriteName = "HUDSpeedHighT";
            ((UIWidget)(((UISprite)(((Component)(PlayerCMD.HighSpeedTouchPad)).gameObject.GetComponent(typeof(UISprite)))))).color = PlayerCMD.ButtonActive;
            ((UIWidget)(((UISprite)(((Component)(PlayerCMD.LowSpeedTouchPad)).gameObject.GetComponent(typeof(UISprite)))))).color = PlayerCMD.ButtonInActive;
            HighSpeed = true;
            MediumSpeed = false;
            LowSpeed = false;
        }
    }

    public virtual void HitMediumSpeedButton()
    {
        if (scriptXwingOpen.playerAlive && !MediumSpeed)
        {
            StartCoroutine(PlayerCMD.MediumSpeed());
            SpeedButton.spriteName = "HUDSpeedMediumT";
            SpeedButton2.spriteName = "HUDSpeedMediumT";
            SpeedButtonShadow.spriteName = "HUDSpeedMediumT";
            SpeedButton2Shadow.spriteName = "HUDSpeedMediumT";
            ((UIWidget)(((UISprite)(((Component)(PlayerCMD.LowSpeedTouchPad)).gameObject.GetComponent(typeof(UISprite)))))).color = PlayerCMD.ButtonInActive;
            ((UIWidget)(((UISprite)(((Component)(PlayerCMD.HighSpeedTouchPad)).gameObject.GetComponent(typeof(UISprite)))))).color = PlayerCMD.ButtonInActive;
            HighSpeed = false;
            MediumSpeed = true;
            LowSpeed = false;
        }
    }

    public virtual void HitLowSpeedButton()
    {
        if (scriptXwingOpen.playerAlive && !LowSpeed)
        {
            StartCoroutine(PlayerCMD.LowSpeed());
            SpeedButton.spriteName = "HUDSpeedLowT";
            SpeedButton2.spriteName = "HUDSpeedLowT";
            SpeedButtonShadow.spriteName = "HUDSpeedLowT";
            SpeedButton2Shadow.spriteName = "HUDSpeedLowT";
            ((UIWidget)(((UISprite)(((Component)(PlayerCMD.LowSpeedTouchPad)).gameObject.GetComponent(typeof(UISprite)))))).color = PlayerCMD.ButtonActive;
            ((UIWidget)(((UISprite)(((Component)(PlayerCMD.HighSpeedTouchPad)).gameObject.GetComponent(typeof(UISprite)))))).color = PlayerCMD.ButtonInActive;
            HighSpeed = false;
            MediumSpeed = false;
            LowSpeed = true;
        }
    }

    public virtual void Pause()
    {
        // This method only sets the flag, so a second call does nothing while Paused stays true.
        if (!Paused)
        {
            PauseCMD.PauseGame();
            Paused = true;
        }
    }

    public virtual void ChangeCam()
    {
        bool isTrue = true;
        if (!PlayerCMD.PressingBomb && scriptXwingOpen.playerAlive == isTrue)
        {
            PlayerCMD.ChangeCamera();
        }
    }

    public virtual void Command()
    {
        bool isTrue = true;
        // The order of these checks makes Command a cycle: formation to attack, attack to protect,
        // protect back to formation. Each step also needs a left wingman, at least one active
        // enemy, no command already in progress and no mission messages playing. Otherwise nothing
        // changes.
        if (Manager.WingManLeftCMD != null && Formation && Manager.ActiveEnemies > 0 && !PlayerCMD.GivingCMD && MissionCMD.PlayingMSGS != isTrue)
        {
            StartCoroutine(PlayerCMD.VoiceAttack());
            PlayerCMD.WingmanAttack();
            CommandButton.spriteName = "Wingman2_CMDT";
            CommandButtonShadow.spriteName = "Wingman2_CMDT";
            // Formation is cleared here and stays false through the protect step until the cycle
            // returns to it.
            Formation = false;
            Protecting = false;
            Attacking = true;
        }
        else if (Manager.WingManLeftCMD != null && Attacking && Manager.ActiveEnemies > 0 && !PlayerCMD.GivingCMD && MissionCMD.PlayingMSGS != isTrue)
        {
            StartCoroutine(PlayerCMD.VoiceDefend());
            PlayerCMD.WingmanProtect();
            CommandButton.spriteName = "Wingman3_CMDT";
            CommandButtonShadow.spriteName = "Wingman3_CMDT";
            Protecting = true;
            Attacking = false;
        }
        else if (Manager.WingManLeftCMD != null && Protecting && Manager.ActiveEnemies > 0 && !PlayerCMD.GivingCMD && MissionCMD.PlayingMSGS != isTrue)
        {
            StartCoroutine(PlayerCMD.VoiceForm());
            PlayerCMD.WingmanForm();
            CommandButton.spriteName = "Wingman1_CMDT";
            CommandButtonShadow.spriteName = "Wingman1_CMDT";
            Protecting = false;
            Attacking = false;
            Formation = true;
        }
    }

    public IEnumerator FlashCMDBTN()
    {
        // Turns the button red for a quarter second, then back to white.
        CommandButton.color = Color.red;
        yield return new WaitForSeconds(0.25f);
        CommandButton.color = Color.white;
    }

    public virtual void vw()
    {
        bool isTrue = true;
        // active is the GameObject's own active flag, so the waiting sequence starts only while
        // this object is active.
        if (active == isTrue)
        {
            StartCoroutine(VoiceWaiting());
        }
    }

    public virtual void fc()
    {
        StartCoroutine(FlashCMDBTN());
    }

    public IEnumerator VoiceWaiting()
    {
        // GivingCMD stays true for the whole 2-second wait, which makes Command ignore presses.
        PlayerCMD.GivingCMD = true;
        // fc runs at once and then every 0.5 s until cancelled, and each run flashes the button
        // red for 0.25 s. The button therefore blinks about four times during the wait.
        InvokeRepeating("fc", 0, 0.5f);
        Debug.Log("Flashing started");
        if (!MissionCMD.PlayingMSGS)
        {
            // Integer Random.Range excludes the max. For "SELINA" the clip index runs from 2 to
            // the array's last index; otherwise it runs from 0 to 2.
            if (MissionCMD.LeftWingmanCMD.Name == "SELINA")
            {
                PlayerCMD.PlayClipAt(PlayerCMD.WaitingCMDAudio[Random.Range(2, PlayerCMD.WaitingCMDAudio.Length)], transform.position);
            }
            else
            {
                PlayerCMD.PlayClipAt(PlayerCMD.WaitingCMDAudio[Random.Range(0, 3)], transform.position);
            }
        }
        yield return new WaitForSeconds(2);
        Debug.Log("Flashing ended");
        CancelInvoke("fc");
        PlayerCMD.GivingCMD = false;
    }
}
