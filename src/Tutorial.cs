/*
 * Drives a tutorial mission by limiting the player's controls at the start and unlocking them as
 * stages finish. Start finds the player, the mission manager and the control objects, and hides
 * each button whose Has flag is off. For Tut2 it begins polling CheckNavComplete every 0.1
 * seconds. Each polling method watches MissionManager or input flags, unlocks the next control or
 * starts a mission coroutine, then cancels itself and starts the next poll. RingsComplete starts
 * the speed drill, which CheckForSpeed polls.
 */
using System;
using Boo.Lang.Runtime;
using System.Collections;
using UnityEngine;

[Serializable]
public class Tutorial : MonoBehaviour
{
	public bool ring1;

	public bool ring2;

	public bool ring3;

	public bool ring4;

	public bool ring5;

	public bool ring6;

	public bool ring7;

	public bool ring8;

	public GameObject ring1HUD;

	public GameObject ring2HUD;

	public GameObject ring3HUD;

	public GameObject ring4HUD;

	public GameObject ring5HUD;

	public GameObject ring6HUD;

	public GameObject ring7HUD;

	public GameObject ring8HUD;

	/// <summary>
	/// These track speed drill progress, which must go high, then low, then medium; CheckForSpeed
	/// sets each flag once.
	/// </summary>
	public bool HiSpeedTest;

	public bool LoSpeedTest;

	public bool MedSpeedTest;

	public OBJButtonTouch ControlCMD;

	public scriptXwingOpen PlayerCMD;

	public GameObject LaserButton;

	public GameObject MissileButton;

	public GameObject WeaponSwitch;

	public GameObject SpeedControl;

	public GameObject SpeedControlAlt;

	public bool HasSpeedControl = true;

	public bool HasLaserButton = true;

	public bool HasMissileButton = true;

	public bool HasWeaponSwitchButton = true;

	public GameObject NavPoint1;

	public bool HasNav1 = true;

	public MissionManager MissionCMD;

	/// <summary>
	/// Set as the first and second nav points are passed, so each stage's unlock runs only once.
	/// </summary>
	public bool Nav1C;

	public bool Nav2C;

	public bool Tut1 = true;

	public bool Tut2;

	public bool Tut3;

	public GameObject Alert;

	public virtual IEnumerator Start()
	{
		bool rtPad=true;
		PlayerCMD = (scriptXwingOpen) GameObject.FindWithTag("Player").GetComponent(typeof(scriptXwingOpen));
		MissionCMD = (MissionManager) GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));
		yield return null ;
		ControlCMD = (OBJButtonTouch) GameObject.FindWithTag("ControlCam").GetComponent(typeof(OBJButtonTouch));

		if (!HasSpeedControl)
		{
			SpeedControl.SetActive(false);
			SpeedControlAlt.SetActive(false);
			ControlCMD.HasSpeedCNTRL = false;
		}

		// With gamepad controls the on-screen speed controls are hidden, but HasSpeedCNTRL keeps
		// its value.
		if (scriptPauseOptions.GamePadControls == rtPad)
		{
			SpeedControl.SetActive(false);
			SpeedControlAlt.SetActive(false);
		}

		if (!HasLaserButton)
		{
			LaserButton.SetActive(false);
			PlayerCMD.HasLasers = false;
		}

		if (!HasMissileButton)
		{
			MissileButton.SetActive(false);
			PlayerCMD.HasMissiles = false;
			PlayerCMD.HasBombs = false;
		}

		if (!HasWeaponSwitchButton)
		{
			WeaponSwitch.SetActive(false);
			PlayerCMD.HasMissiles = false;
			PlayerCMD.HasBombs = false;
		}

		if (!HasNav1)
		{
		}

		if (Tut2)
			InvokeRepeating("CheckNavComplete", 0.1f, 0.1f);
		else if (Tut3)
		{
			InvokeRepeating("CheckNavComplete2", 0.1f, 0.1f);
		}
	}

	public virtual void CheckNavComplete2()
	{
		bool frRel;
		frRel=true;
		if (!Nav1C && !MissionCMD.NavPoint1Active && MissionCMD.NavPoint2Active == frRel)
		{
			Nav1C = true;
		}
		else if (!Nav2C && !MissionCMD.NavPoint2Active && MissionCMD.NavPoint3Active == frRel && !MissionCMD.NavPoint3.activeInHierarchy)
		{
			Nav2C = true;
			CancelInvoke("CheckNavComplete2");
			InvokeRepeating("CheckForRoll", 0.01f, 0.01f);
		}
	}

	public virtual void CheckNavComplete()
	{
		bool frRel;
		frRel=true;

		// A nav point counts as passed when its flag is off and the next one's is on. The second
		// stage also requires the third nav point object to be inactive in the hierarchy.
		if (!Nav1C && !MissionCMD.NavPoint1Active && MissionCMD.NavPoint2Active == frRel)
		{
			Nav1C = true;
			// Switches the player from lasers to missiles: the fire stick is reset and any held
			// laser shot is stopped before the laser button is hidden.
			PlayerCMD.fireTouchPad.ResetJoystick();

			PlayerCMD.PressingLaser = false;
			PlayerCMD.TargetingAidOff();
			LaserButton.SetActive(false);
			MissileButton.SetActive(true);
			PlayerCMD.HasMissiles = true;
			PlayerCMD.HasLasers = false;
		}
		else if (!Nav2C && !MissionCMD.NavPoint2Active && MissionCMD.NavPoint3Active == frRel && !MissionCMD.NavPoint3.activeInHierarchy)
		{
			Nav2C = true;
			WeaponSwitch.SetActive(true);
			PlayerCMD.HasMissiles = true;
			PlayerCMD.HasBombs = true;
			// Missiles are emptied and the missile button is greyed out, so switching to bombs is
			// the only action left. CheckForWeaponSwitch then polls every 0.01 seconds.
			PlayerCMD.MissileCount = 0;
			((UISprite) PlayerCMD.MissileButtonInactive.GetComponent(typeof(UISprite))).color = PlayerCMD.ButtonDisabled;
			((UILabel) PlayerCMD.MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = ("" + PlayerCMD.MissileCount);
			CancelInvoke("CheckNavComplete");
			InvokeRepeating("CheckForWeaponSwitch", 0.01f, 0.01f);
		}
	}

	public virtual void CheckForWeaponSwitch()
	{
		if (Nav2C && PlayerCMD.BombsOn)
		{
			WeaponSwitch.SetActive(false);
			CancelInvoke("CheckForWeaponSwitch");
		}
	}

	public virtual void CheckForRoll()
	{
		// Searches the scene by name every 0.01 seconds. The stage clears only when a MissileAlert
		// object exists and a roll is in progress.
		Alert = GameObject.Find("MissileAlert");
		if (Alert != null && (scriptXwingOpen.RollL || scriptXwingOpen.RollR))
		{
			StartCoroutine(MissionCMD.NavPointCleared());
			CancelInvoke("CheckForRoll");
		}
	}

	public virtual void CheckForSpeed()
	{
		bool frRel;
		frRel=true;

		// Each step needs the earlier ones, so speeds chosen out of order are ignored. For
		// example, choosing medium first does nothing until both high and low have been seen.
		if ((ControlCMD.HighSpeed == frRel) && !HiSpeedTest)
		{
			HiSpeedTest = true;
			StartCoroutine(MissionCMD.ActivateStructure3());
		}
		else if (ControlCMD.LowSpeed == frRel && HiSpeedTest && !LoSpeedTest)
		{
			LoSpeedTest = true;
			StartCoroutine(MissionCMD.ActivateStructure4());
		}
		else if ((ControlCMD.MediumSpeed == frRel) && LoSpeedTest && HiSpeedTest && !MedSpeedTest)
		{
			MedSpeedTest = true;
			StartCoroutine(MissionCMD.NavPointCleared());
			CancelInvoke("CheckForSpeed");
		}
	}

	public virtual void RingsComplete()
	{
		bool frRel;
		frRel=true;
		StartCoroutine(MissionCMD.ActivateStructure2());
		// Chooses which speed control to show: the touch slider for plain touch input, the
		// alternate control for accelerometer input, and none for a gamepad. In attract mode no
		// branch runs.
		if (!scriptPauseOptions.AccelerControls && !PlayerCMD.AttractMode && !scriptPauseOptions.GamePadControls)
		{
			SpeedControl.SetActive(true);
			HasSpeedControl = true;
			ControlCMD.HasSpeedCNTRL = true;
		}
		else if (scriptPauseOptions.AccelerControls == frRel && !PlayerCMD.AttractMode)
		{
			SpeedControlAlt.SetActive(true);
			HasSpeedControl = true;
			ControlCMD.HasSpeedCNTRL = true;
		}
		else if (scriptPauseOptions.GamePadControls == frRel && !PlayerCMD.AttractMode)
		{
			SpeedControlAlt.SetActive(false);
			SpeedControl.SetActive(false);
			HasSpeedControl = true;
			ControlCMD.HasSpeedCNTRL = true;
		}

		InvokeRepeating("CheckForSpeed", 0.1f, 0.1f);
	}

	public virtual void Main()
	{
	}
}
