/*
 * Drives the mission's story and presentation layer: it queues and plays HUD and cutscene message
 * sequences, switches between gameplay, cutscene and attract-mode cameras and UI, spawns scripted
 * groups, and ends the mission by scoring results and loading the next scene. Message sequences
 * share a set of fields (Portrait, Msgs, MsgTimes, MMsgSound or CSMsgSound) that a loader method
 * fills before it starts PlayMsgs or PlayCutSceneMsgs, so only one set can be loaded at a time.
 * The PlayingMSGS flag is set for the length of PlayMsgs, and loaders such as ActivateStructure6
 * and MissionStartMS wait for it to clear before they overwrite those fields. Cutscene 2 blocks
 * through the waiting flag, which SceneTimeCount or SkipCutScene clears.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = System.Array;

public partial class MissionManager : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Runs its body once, guarded by Structure6Active. It turns every object in EnemyStructures6
	/// into a live target, then waits for any running message sequence to finish before it loads
	/// the Structure6 messages and objective and plays them.
	/// </summary>
	public virtual IEnumerator ActivateStructure6()
	{
		if (!Structure6Active)
		{
			// The player is put into ground-attack mode and WingmanHold is called only on the
			// first switch, so a player already attacking ground is left as is.
			if (!PlayerCMD.AttackingGround)
			{
				PlayerCMD.AttackingGround = true;
				PlayerCMD.WingmanHold();
			}
			Structure6Active = true;
			// Count is a class field stepped in lockstep with i and used as the array index, so it
			// must be reset here.
			Count = 0;
			for (int i = 0; i < EnemyStructures6.Length; i++)
			{
				EnemyStructureManager ESCMD = (EnemyStructureManager)EnemyStructures6[Count].GetComponent(typeof(EnemyStructureManager));
				ESCMD.IsTarget = true;
				ESCMD.HUDIndicatorOn();
				HUDIndicator HUDCMD = (HUDIndicator)EnemyStructures6[Count].GetComponent(typeof(HUDIndicator));
				// Objects that carry a MechMovementMotor get their movement, animation and the
				// "AI" and "AIPatrol" child objects switched on. Those children are expected to
				// exist, because FindChild's result is used without a check.
				if ((MechMovementMotor)EnemyStructures6[Count].GetComponent(typeof(MechMovementMotor)) != null)
				{
					MechMovementMotor MechMove = (MechMovementMotor)EnemyStructures6[Count].GetComponent(typeof(MechMovementMotor));
					MechMove.enabled = true;
					MechAnimation MechAni = (MechAnimation)EnemyStructures6[Count].GetComponentInChildren(typeof(MechAnimation));
					MechAni.enabled = true;
					UnityEngine.Animation Ani = (UnityEngine.Animation)EnemyStructures6[Count].GetComponentInChildren(typeof(UnityEngine.Animation));
					Ani.enabled = true;
					UnityEngine.Transform AICMD = EnemyStructures6[Count].transform.FindChild("AI");
					AICMD.gameObject.SetActive(true);
					UnityEngine.Transform AIPTRL = EnemyStructures6[Count].transform.FindChild("AIPatrol");
					AIPTRL.gameObject.SetActive(true);
				}
				// A non-master structure is tagged "Enemy" by default. If its HUDIndicator has a
				// Target, that Target takes the "Enemy" tag and the structure itself is untagged.
				if (!ESCMD.IsMasterStructure)
				{
					EnemyStructures6[Count].tag = "Enemy";
					if ((UnityEngine.Object)HUDCMD.Target != (UnityEngine.Object)null)
					{
						EnemyStructures6[Count].tag = "Untagged";
						HUDCMD.Target.gameObject.tag = "Enemy";
					}
				}
				OffscreenIndicators.FindOffscreenTargets();
				Count++;
			}
			if (updateStructures)
			{
				SceneManager.UpdateActiveEnemies();
			}
			// Waiting here keeps the fields below from being overwritten while PlayMsgs is still
			// reading the previous message set.
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			// Concatenating with string.Empty gives Portrait a string value, which PlayMsgs then
			// compares and uses as a sprite name.
			Portrait = RuntimeServices.op_Addition(string.Empty, Structure6MsgsCharacter);
			Msgs = Structure6Msgs;
			MMsgSound = Structure6MsgsAudio;
			CurrentObjective = Structure6Objective;
			MsgTimes = Structure6MsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
	}

	/// <summary>
	/// DeActivateStructure1 to 4 each hide one entry of DisableStructures, at indices 0 to 3 in
	/// order.
	/// </summary>
	public virtual void DeActivateStructure1() => DisableStructures[0].SetActive(false);

	public virtual void DeActivateStructure2() => DisableStructures[1].SetActive(false);

	public virtual void DeActivateStructure3() => DisableStructures[2].SetActive(false);

	public virtual void DeActivateStructure4() => DisableStructures[3].SetActive(false);

	/// <summary>
	/// Plays the loaded message set inside a cutscene panel, one message per step. It has the same
	/// timing and mission-log behaviour as PlayMsgs, but plays the single CSMsgSound clip for each
	/// message and does not touch music or the end of the mission.
	/// </summary>
	public virtual IEnumerator PlayCutSceneMsgs()
	{
		if (!AttractMode)
		{
			if (MissionComplete && !PlayingCSMSGS)
			{
				PlayingCSMSGS = true;
			}
			else if (MissionIsFailed && !PlayingCSMSGS)
			{
				PlayingCSMSGS = true;
			}
			int MsgCount = 0;
			// For each message it waits 0.5 s, shows the panel for MsgTimes[MsgCount] seconds,
			// then hides it. A set of 3 messages with times 4, 4 and 5 therefore takes about 3 ×
			// 0.5 + 13 = 14.5 s.
			for (int i = 0, msgTotal = Msgs.Length; i < msgTotal; i++)
			{
				yield return new UnityEngine.WaitForSeconds(0.5f);
				if ((UnityEngine.Object)CSMsgSound != (UnityEngine.Object)null)
				{
					UnityEngine.AudioSource.PlayClipAtPoint(CSMsgSound, transform.position);
				}
				CutSceneMSG.SetActive(true);
				CPortraitIMG.spriteName = Portrait;
				// The sprite name is set from Portrait first. Portrait is then swapped to the
				// longer display name for the log and name label, and restored afterwards so the
				// next message still finds the sprite.
				if (Portrait == "RORTAN")
				{
					Portrait = "GENERAL RORTAN";
				}
				// Appends a blank line and then the speaker's name, wrapped in NGUI colour markup,
				// followed by the message, so the mission log keeps every message shown so far.
				MissionLogOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, MissionLogOBJ.text), "\n"), "\n[ffc800]"), Portrait), ":[-]"), Msgs[MsgCount]);
				UpdateCurrentOBJ();
				CPortraitName.text = RuntimeServices.op_Addition(Portrait, ":");
				if (Portrait == "GENERAL RORTAN")
				{
					Portrait = "RORTAN";
				}
				((UILabel)CutSceneMSG.GetComponentInChildren(typeof(UILabel))).text = Msgs[MsgCount];
				((UITweener)CutSceneMSG.GetComponentInChildren(typeof(TweenWidth))).duration = MsgTimes[MsgCount];
				((UITweener)CutSceneMSG.GetComponentInChildren(typeof(TweenWidth))).ResetToBeginning();
				yield return new UnityEngine.WaitForSeconds(MsgTimes[MsgCount]);
				CutSceneMSG.SetActive(false);
				// The panel's scale is set to zero and a 0.2 s scale tween from 0.1 to 1 is
				// started, so it pops in the next time it is activated.
				CutSceneMSG.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
				TweenScale.Begin(CutSceneMSG, 0.2f, new UnityEngine.Vector3(1, 1, 1)).from = new UnityEngine.Vector3(0.1f, 0.1f, 0.1f);
				MsgCount++;
			}
		}
	}

	/// <summary>
	/// Plays the loaded HUD message set and, once the last message of a completed or failed mission
	/// has been shown, ends the mission. PlayingMSGS stays true from the first line until the loop
	/// ends, which is what the other loaders wait on.
	/// </summary>
	public virtual IEnumerator PlayMsgs()
	{
		PlayingMSGS = true;
		if (!AttractMode)
		{
			// Victory or failure music starts before the first message, chosen by whichever
			// mission-end flag is set.
			if (MissionComplete)
			{
				CamMusic.audio.clip = HeroicMusic;
				CamMusic.audio.Play();
			}
			else if (MissionIsFailed)
			{
				CamMusic.audio.clip = FailureMusic;
				CamMusic.audio.Play();
			}
			int MsgCount = 0;
			for (int i = 0, msgTotal = Msgs.Length; i < msgTotal; i++)
			{
				yield return new UnityEngine.WaitForSeconds(0.5f);
				UnityEngine.AudioSource.PlayClipAtPoint(MsgSound, transform.position);
				// The voice clip for a message is played, at volume 2, only when the MMsgSound
				// array is non-empty. It is indexed by MsgCount, so it needs at least one clip per
				// message. MsgSound is played for every message.
				if (((Array)MMsgSound).Length != 0)
				{
					UnityEngine.AudioSource.PlayClipAtPoint(MMsgSound[MsgCount], transform.position, 2f);
				}
				CMDHUDMsg.SetActive(true);
				PortraitIMG.spriteName = Portrait;
				if (Portrait == "RORTAN")
				{
					Portrait = "GENERAL RORTAN";
				}
				MissionLogOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, MissionLogOBJ.text), "\n"), "\n[ffc800]"), Portrait), ":[-]"), Msgs[MsgCount]);
				UpdateCurrentOBJ();
				PortraitName.text = RuntimeServices.op_Addition(Portrait, ":");
				if (Portrait == "GENERAL RORTAN")
				{
					Portrait = "RORTAN";
				}
				((UILabel)CMDHUDMsg.GetComponentInChildren(typeof(UILabel))).text = Msgs[MsgCount];
				((UITweener)CMDHUDMsg.GetComponentInChildren(typeof(TweenWidth))).duration = MsgTimes[MsgCount];
				((UITweener)CMDHUDMsg.GetComponentInChildren(typeof(TweenWidth))).ResetToBeginning();
				yield return new UnityEngine.WaitForSeconds(MsgTimes[MsgCount]);
				CMDHUDMsg.SetActive(false);
				CMDHUDMsg.transform.localScale = new UnityEngine.Vector3(0, 0, 0);
				TweenScale.Begin(CMDHUDMsg, 0.2f, new UnityEngine.Vector3(1, 1, 1)).from = new UnityEngine.Vector3(0.1f, 0.1f, 0.1f);
				MsgCount++;
				// The end-of-mission branches run only after the last message, when MsgCount
				// reaches the length of Msgs.
				if (MsgCount >= ((Array)Msgs).Length && MissionComplete)
				{
					if (!DogFightMode)
					{
						Key = "MISSION_TITLE";
						MissionTitle = Language.Get(RuntimeServices.op_Addition((object)LocalizationNum, Key), SheetName);
					}
					// UpdateResults runs after MissionName is set and before LivesLost and
					// CompletionTime are compared, so the values it fills in are the ones judged.
					Results.MissionName = MissionTitleOBJ.text;
					SceneManager.UpdateResults();
					// MissionCStatus gains one point for each of the following: at most one life
					// lost, completion within TimeObjective, the secondary objective outside
					// dogfight mode, and a dogfight flown in a ship not on the list below. For
					// example, 0 lives lost and a time inside the objective give 2 before
					// TallyMedal reads it.
					if (Results.LivesLost <= 1)
					{
						MissionCStatus++;
					}
					if (Results.CompletionTime <= TimeObjective)
					{
						Results.TimeObjective = true;
						MissionCStatus++;
					}
					if (SecondaryComplete && !DogFightMode)
					{
						Results.SecondaryObjective = true;
						MissionCStatus++;
					}
					if (DogFightMode && SelectedShip != "E17 INTERCEPTOR" && SelectedShip != "E17 INTERCEPTOR-B" && SelectedShip != "E17 INTERCEPTOR-G" && SelectedShip != "E17 INTERCEPTOR-W" && SelectedShip != "E17 INTERCEPTOR-Y" && SelectedShip != "E22 ASSAULT FIGHTER" && SelectedShip != "E22 ASSAULT FIGHTER-B" && SelectedShip != "E22 ASSAULT FIGHTER-G" && SelectedShip != "E22 ASSAULT FIGHTER-W" && SelectedShip != "E22 ASSAULT FIGHTER-Y" && SelectedShip != "HADIAN INTERCEPTOR" && SelectedShip != "HADIAN INTERCEPTOR-D" && SelectedShip != "HADIAN INTERCEPTOR-F" && SelectedShip != "HADIAN INTERCEPTOR-S")
					{
						MissionCStatus++;
					}
					TallyMedal();
					SceneManager.AddStats();
					// When an ending cutscene exists, this coroutine yields until PlayCutscene2
					// returns, which happens once its waiting flag clears, and only then loads the
					// Results scene.
					if (EndingCutScene && !MissionIsFailed)
					{
						yield return StartCoroutine(PlayCutscene2());
					}
					UnityEngine.Application.LoadLevel("Results");
				}
				else if (MsgCount >= ((Array)Msgs).Length && MissionIsFailed)
				{
					UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
				}
			}
		}
		PlayingMSGS = false;
	}

	/// <summary>
	/// Returns a respawn point 485 to 499 units behind the player along its forward axis (integer
	/// Random.Range excludes 500), at a height within 50 units of the player's, kept inside the
	/// flight band.
	/// </summary>
	public virtual UnityEngine.Vector3 RandomReSpawn()
	{
		UnityEngine.Vector3 playerPos = PlayerObject.transform.position;
		UnityEngine.Vector3 Position = PlayerObject.transform.position + UnityEngine.Random.onUnitSphere * (float)(diameter * 2);
		UnityEngine.Vector3 behindPlayer = playerPos - PlayerObject.transform.forward * (float)UnityEngine.Random.Range(485, 500);
		Position = new UnityEngine.Vector3(behindPlayer.x, UnityEngine.Random.Range(PlayerObject.transform.position.y - 50, PlayerObject.transform.position.y + 50), behindPlayer.z);
		// Heights below FlightFloor are moved to 10 above it, and heights above FlightCeiling to
		// 10 below it. For example, with a floor of 0 and a player at y 30, a draw of -15 becomes
		// y 10.
		if (!(Position.y >= FlightFloor))
		{
			Position.y = FlightFloor + 10;
		}
		else if (!(Position.y <= FlightCeiling))
		{
			Position.y = FlightCeiling - 10;
		}
		return Position;
	}

	/// <summary>
	/// Rebuilds the objective label as a newline, the localized "CURRENT_OBJ" heading and a colon,
	/// a newline and then CurrentObjective, all upper-cased. The localization key is
	/// LocalizationNum followed by the key text.
	/// </summary>
	public virtual void UpdateCurrentOBJ()
	{
		bool isTrue = true;
		Key = "CURRENT_OBJ";
		CurrentObjectivesOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("\n", Language.Get(RuntimeServices.op_Addition((object)LocalizationNum, Key), SheetName)), ":\n"), CurrentObjective);
		CurrentObjectivesOBJ.text = CurrentObjectivesOBJ.text.ToUpper();
		// With no nav point flagged active the label stops here. Otherwise the distance of the
		// first flagged nav point that is also active in the hierarchy is appended, followed by "
		// FT".
		if (!NavPoint1Active && !NavPoint2Active && !NavPoint3Active && !NavPoint4Active)
		{
			return;
		}
		if (NavPoint1Active && NavPoint1.activeInHierarchy == isTrue)
		{
			NavPointCMD = (NavPointScript)NavPoint1.GetComponent(typeof(NavPointScript));
			CurrentObjectivesOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CurrentObjectivesOBJ.text, " "), NavPointCMD.DistSQR.ToString()), " FT");
		}
		else if (NavPoint2Active && NavPoint2.activeInHierarchy == isTrue)
		{
			NavPointCMD = (NavPointScript)NavPoint2.GetComponent(typeof(NavPointScript));
			CurrentObjectivesOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CurrentObjectivesOBJ.text, " "), NavPointCMD.DistSQR.ToString()), " FT");
		}
		else if (NavPoint3Active && NavPoint3.activeInHierarchy == isTrue)
		{
			NavPointCMD = (NavPointScript)NavPoint3.GetComponent(typeof(NavPointScript));
			CurrentObjectivesOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CurrentObjectivesOBJ.text, " "), NavPointCMD.DistSQR.ToString()), " FT");
		}
		else if (NavPoint4Active && NavPoint4.activeInHierarchy == isTrue)
		{
			NavPointCMD = (NavPointScript)NavPoint4.GetComponent(typeof(NavPointScript));
			CurrentObjectivesOBJ.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CurrentObjectivesOBJ.text, " "), NavPointCMD.DistSQR.ToString()), " FT");
		}
	}

	/// <summary>
	/// Moves each friendly in HspaceFriendlies1 to the spawn point at the same index and activates
	/// it. HspaceFriendliesSpawn needs at least as many entries. The offscreen nav indicators are
	/// refreshed afterwards so the new arrivals are picked up.
	/// </summary>
	public virtual void HyperspaceGroup1()
	{
		Count = 0;
		UnityEngine.GameObject friendly;
		for (int index = 0; index < HspaceFriendlies1.Length; index++)
		{
			friendly = HspaceFriendlies1[index];
			friendly.transform.position = HspaceFriendliesSpawn[Count].position;
			friendly.SetActive(true);
			Count++;
		}
		OffscreenIndicators.FindOffscreenNavs();
	}

	/// <summary>
	/// Same as HyperspaceGroup1, using HspaceFriendlies2 and HspaceFriendliesSpawn2.
	/// </summary>
	public virtual void HyperspaceGroup2()
	{
		Count = 0;
		UnityEngine.GameObject friendly;
		for (int index = 0; index < HspaceFriendlies2.Length; index++)
		{
			friendly = HspaceFriendlies2[index];
			friendly.transform.position = HspaceFriendliesSpawn2[Count].position;
			friendly.SetActive(true);
			Count++;
		}
		OffscreenIndicators.FindOffscreenNavs();
	}

	/// <summary>
	/// Places and activates the HspaceEnemies1 group on HspaceEnemiesSpawn by index. Unlike the
	/// friendly groups, it does not refresh offscreen indicators.
	/// </summary>
	public virtual void EnemyHyperspaceGroup1()
	{
		Count = 0;
		UnityEngine.GameObject enemy;
		for (int index = 0; index < HspaceEnemies1.Length; index++)
		{
			enemy = HspaceEnemies1[index];
			enemy.transform.position = HspaceEnemiesSpawn[Count].position;
			enemy.SetActive(true);
			Count++;
		}
	}

	/// <summary>
	/// Loads the mission-failed message set and starts PlayMsgs at once, without the PlayingMSGS
	/// wait the other loaders use. The MissionIsFailed flag makes PlayMsgs play failure music and
	/// reload the level after the last message.
	/// </summary>
	public virtual void MissionFailed()
	{
		MissionIsFailed = true;
		Portrait = RuntimeServices.op_Addition(string.Empty, MissionFailedMsgCharacter);
		Msgs = MissionFailedMsgs;
		MMsgSound = MissionFailedMsgsAudio;
		MsgTimes = MissionFailedMsgTimes;
		StartCoroutine_Auto(PlayMsgs());
	}

	/// <summary>
	/// StopAllCoroutines halts every coroutine on this behaviour, including any PlayMsgs,
	/// PlayCutSceneMsgs or PlayCutscene2 in progress. The branches below then restart whatever the
	/// skipped cutscene would have led into.
	/// </summary>
	public virtual void SkipCutScene()
	{
		bool isTrue = true;
		StopAllCoroutines();
		// AudioSource.PlayClipAtPoint creates a temporary object named "One shot audio". Find
		// returns one such object, which is destroyed to cut its sound short.
		UnityEngine.GameObject Audio = UnityEngine.GameObject.Find("One shot audio");
		UnityEngine.Object.Destroy(Audio);
		CMDHUDMsg.SetActive(false);
		CutSceneMSG.SetActive(false);
		CutSceneUI.SetActive(false);
		GameUI.SetActive(true);
		if (Cutscene1.activeInHierarchy == isTrue)
		{
			// Skipping cutscene 1 restarts the mission-start messages and lets the cutscene run
			// its own End.
			StartCoroutine_Auto(MissionStartMS());
			StartCoroutine_Auto(Cutscene1CMD.End());
		}
		else if (Cutscene2.activeInHierarchy == isTrue && !MissionComplete)
		{
			StartCoroutine_Auto(Cutscene2CMD.End());
			waiting = false;
		}
		else if (Cutscene2.activeInHierarchy == isTrue && MissionComplete)
		{
			StartCoroutine_Auto(Cutscene2CMD.End());
			waiting = false;
			UnityEngine.Application.LoadLevel("Results");
		}
	}

	/// <summary>
	/// Refreshes language text, waits one second and then for any playing messages, and loads the
	/// mission-start message set. In attract mode the set is loaded but not played.
	/// </summary>
	public virtual IEnumerator MissionStartMS()
	{
		LanguageUP();
		yield return new UnityEngine.WaitForSeconds(1);
		while (PlayingMSGS)
		{
			yield return null;
		}
		MMsgSound = null;
		Portrait = RuntimeServices.op_Addition(string.Empty, MissionStartMsgCharacter);
		Msgs = MissionStartMsgs;
		MMsgSound = MissionStartMsgsAudio;
		MsgTimes = MissionStartMsgTimes;
		if (!AttractMode)
		{
			while (PlayingMSGS)
			{
				yield return null;
			}
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
	}

	/// <summary>
	/// Hands control back from cutscene 1 to gameplay by restoring mission music, UI, camera, audio
	/// settings, HUD and the player. When an ending cutscene is active it returns at once and
	/// leaves that cutscene in place.
	/// </summary>
	public virtual void EndCutScene()
	{
		bool isTrue = true;
		UnityEngine.MonoBehaviour.print("CutsceneEnd");
		if (EndingCutScene && Cutscene2.activeInHierarchy == isTrue)
		{
			return;
		}
		CamMusic.audio.clip = Cutscene1CMD.MissionMusic;
		CamMusic.audio.Play();
		SkipButton.SetActive(false);
		CutSceneUI.SetActive(false);
		GameUI.SetActive(true);
		// Nav point 1 is shown only when StartNav1 is set. Nav points 2 to 4 are re-activated only
		// if they are already active in the hierarchy.
		if (NavPoint1Active && StartNav1)
		{
			NavPoint1.SetActive(true);
		}
		else if (NavPoint2Active && NavPoint2.activeInHierarchy == isTrue)
		{
			NavPoint2.SetActive(true);
		}
		else if (NavPoint3Active && NavPoint3.activeInHierarchy == isTrue)
		{
			NavPoint3.SetActive(true);
		}
		else if (NavPoint4Active && NavPoint4.activeInHierarchy == isTrue)
		{
			NavPoint4.SetActive(true);
		}
		RadarOBJ.SetActive(true);
		// The main camera is parented back to the player, undoing the detachment done by
		// PlayCutscene1.
		MainCam.transform.parent = PlayerObject.transform;
		ChaseCam.enabled = true;
		MainCam.enabled = true;
		// Music volume comes from the music slider unless muted. The global listener volume comes
		// from the effects slider unless effects are muted.
		if (!MusicVolumeCMD.MusicMuted)
		{
			MainCam.audio.volume = MusicVolumeCMD.MusicVolSlider;
		}
		else
		{
			MainCam.audio.volume = 0f;
		}
		UnityEngine.AudioListener Listener = (UnityEngine.AudioListener)MainCam.GetComponent(typeof(UnityEngine.AudioListener));
		Listener.enabled = true;
		if (!scriptPauseOptions.FXMuted)
		{
			UnityEngine.AudioListener.volume = scriptPauseOptions.hSliderValue3;
		}
		else
		{
			UnityEngine.AudioListener.volume = 0f;
		}
		UnityEngine.GameObject element;
		for (int index = 0; index < HUDElements.Length; index++)
		{
			element = HUDElements[index];
			element.SetActive(true);
		}
		// The on-screen control stick appears only when neither accelerometer nor gamepad controls
		// are selected. With a gamepad, HUDElements[1] is hidden again right after all HUD
		// elements were shown.
		if (!scriptPauseOptions.AccelerControls && !scriptPauseOptions.GamePadControls)
		{
			ControlStick.SetActive(true);
		}
		if (scriptPauseOptions.GamePadControls)
		{
			HUDElements[1].SetActive(false);
		}
		PlayerObject.SetActive(true);
		scriptXwingOpen.playerAlive = true;
		StartCoroutine_Auto(PlayerCMD.MediumSpeed());
		if ((UnityEngine.Object)w1 != (UnityEngine.Object)null)
		{
			w1.SetActive(true);
		}
		if ((UnityEngine.Object)w2 != (UnityEngine.Object)null)
		{
			w2.SetActive(true);
		}
	}

	/// <summary>
	/// Turns the scene into a self-running demo: audio muted, the first flagged nav point hidden,
	/// squadrons started, HUD and radar hidden, the player given seek-steer AI, and the camera
	/// attached to w1. It then switches to the menu UI and starts RandomActor every 7 seconds after
	/// a 7-second delay.
	/// </summary>
	public virtual IEnumerator AttractModeOn()
	{
		bool isTrue = true;
		UnityEngine.AudioListener.volume = 0f;
		if (NavPoint1Active)
		{
			NavPoint1.SetActive(false);
		}
		else if (NavPoint2Active)
		{
			NavPoint2.SetActive(false);
		}
		else if (NavPoint3Active)
		{
			NavPoint3.SetActive(false);
		}
		else if (NavPoint4Active)
		{
			NavPoint4.SetActive(false);
		}
		SceneManager.AttractMode = true;
		// The three squadron coroutines are started one frame apart.
		StartCoroutine_Auto(ActivateSquadron1());
		yield return null;
		StartCoroutine_Auto(ActivateSquadron2());
		yield return null;
		StartCoroutine_Auto(ActivateSquadron3());
		yield return null;
		UnityEngine.GameObject element;
		for (int index = 0; index < HUDElements.Length; index++)
		{
			element = HUDElements[index];
			element.SetActive(false);
		}
		ControlStick.SetActive(false);
		UnityEngine.Camera RadarCam = (UnityEngine.Camera)RadarOBJ.GetComponentInChildren(typeof(UnityEngine.Camera));
		RadarCam.enabled = false;
		UnityEngine.GameObject RadarBG = UnityEngine.GameObject.Find("RadarBGCamera");
		RadarBG.SetActive(false);
		PlayerCMD.Attract();
		// scriptSeekSteer is added at runtime and set to loop over random waypoints with a 21-unit
		// arrival radius, so the player object flies itself.
		PlayerObject.AddComponent("scriptSeekSteer");
		scriptSeekSteer PlayerSteer = (scriptSeekSteer)PlayerObject.GetComponent(typeof(scriptSeekSteer));
		PlayerSteer.RandomWaypoints = true;
		PlayerSteer.loop = true;
		PlayerSteer.waypointRadius = 21f;
		MainCam.transform.parent = w1.transform;
		PlayerCMD.CamTarget.transform.position = w1.transform.position;
		// The camera target is placed at w1, moved 1 unit lower, matched to w1's rotation and
		// parented to it. scriptRotationLoop then turns it at 4 rpm.
		float loweredY = PlayerCMD.CamTarget.transform.position.y - 1;
		UnityEngine.Vector3 camTargetPos = PlayerCMD.CamTarget.transform.position;
		camTargetPos.y = loweredY;
		UnityEngine.Vector3 appliedPos;
		PlayerCMD.CamTarget.transform.position = appliedPos = camTargetPos;
		PlayerCMD.CamTarget.transform.rotation = w1.transform.rotation;
		PlayerCMD.CamTarget.transform.parent = w1.transform;
		PlayerCMD.CamTarget.AddComponent("scriptRotationLoop");
		scriptRotationLoop CamRot = (scriptRotationLoop)PlayerCMD.CamTarget.GetComponent(typeof(scriptRotationLoop));
		CamRot.rotationsPerMinute = 4;
		if (MusicVolumeCMD.MusicMuted == isTrue)
		{
			MainCam.audio.volume = 0f;
		}
		GameUI.SetActive(false);
		MenuUI.SetActive(true);
		InvokeRepeating("RandomActor", 7f, 7f);
	}

	/// <summary>
	/// Chooses a new object for the attract-mode camera to follow, using the same 1-unit-lowered
	/// target setup as AttractModeOn.
	/// </summary>
	public virtual void RandomActor()
	{
		// Integer Random.Range(0, 15) yields 0 to 14. Values 0 to 5 pick w2 (6 of 15), 6 to 10
		// pick w1 (5), and 11 to 14 pick a random entry of SceneManager.gos (4).
		int RandomInt = UnityEngine.Random.Range(0, 15);
		if (RandomInt <= 5)
		{
			MainCam.transform.parent = w2.transform;
			PlayerCMD.CamTarget.transform.position = w2.transform.position;
			float loweredY = PlayerCMD.CamTarget.transform.position.y - 1;
			UnityEngine.Vector3 camTargetPos = PlayerCMD.CamTarget.transform.position;
			camTargetPos.y = loweredY;
			UnityEngine.Vector3 appliedPos;
			PlayerCMD.CamTarget.transform.position = appliedPos = camTargetPos;
			PlayerCMD.CamTarget.transform.rotation = w2.transform.rotation;
			PlayerCMD.CamTarget.transform.parent = w2.transform;
		}
		else if (RandomInt > 5 && RandomInt <= 10)
		{
			MainCam.transform.parent = w1.transform;
			PlayerCMD.CamTarget.transform.position = w1.transform.position;
			float loweredY = PlayerCMD.CamTarget.transform.position.y - 1;
			UnityEngine.Vector3 camTargetPos = PlayerCMD.CamTarget.transform.position;
			camTargetPos.y = loweredY;
			UnityEngine.Vector3 appliedPos;
			PlayerCMD.CamTarget.transform.position = appliedPos = camTargetPos;
			PlayerCMD.CamTarget.transform.rotation = w1.transform.rotation;
			PlayerCMD.CamTarget.transform.parent = w1.transform;
		}
		else if (RandomInt > 10 && RandomInt <= 15)
		{
			UnityEngine.GameObject go = SceneManager.gos[UnityEngine.Random.Range(0, Extensions.get_length(SceneManager.gos))];
			MainCam.transform.parent = go.transform;
			PlayerCMD.CamTarget.transform.position = go.transform.position;
			float loweredY = PlayerCMD.CamTarget.transform.position.y - 1;
			UnityEngine.Vector3 camTargetPos = PlayerCMD.CamTarget.transform.position;
			camTargetPos.y = loweredY;
			UnityEngine.Vector3 appliedPos;
			PlayerCMD.CamTarget.transform.position = appliedPos = camTargetPos;
			PlayerCMD.CamTarget.transform.rotation = go.transform.rotation;
			PlayerCMD.CamTarget.transform.parent = go.transform;
		}
	}

	/// <summary>
	/// Starts cutscene 1 by stopping gameplay presentation: HUD, controls, the first flagged nav
	/// point and radar are hidden, and the chase camera and its listener are disabled. The player's
	/// ChaseTarget is handed to Cutscene1CMD before the player is deactivated.
	/// </summary>
	public virtual void PlayCutscene1()
	{
		CamMusic.enabled = true;
		CamMusic.audio.Play();
		UnityEngine.GameObject element;
		for (int index = 0; index < HUDElements.Length; index++)
		{
			element = HUDElements[index];
			element.SetActive(false);
		}
		ControlStick.SetActive(false);
		if (NavPoint1Active)
		{
			NavPoint1.SetActive(false);
		}
		else if (NavPoint2Active)
		{
			NavPoint2.SetActive(false);
		}
		else if (NavPoint3Active)
		{
			NavPoint3.SetActive(false);
		}
		else if (NavPoint4Active)
		{
			NavPoint4.SetActive(false);
		}
		RadarOBJ.SetActive(false);
		UnityEngine.MonoBehaviour.print("Cutscene1");
		Cutscene1.SetActive(true);
		// The camera is unparented so the cutscene can move it freely. EndCutScene parents it back
		// to the player.
		MainCam.transform.parent = null;
		ChaseCamera ChaseCam = (ChaseCamera)MainCam.GetComponent(typeof(ChaseCamera));
		ChaseCam.enabled = false;
		UnityEngine.AudioListener Listener = (UnityEngine.AudioListener)MainCam.GetComponent(typeof(UnityEngine.AudioListener));
		Listener.enabled = false;
		ChaseTarget ptarget = (ChaseTarget)PlayerObject.GetComponentInChildren(typeof(ChaseTarget));
		Cutscene1CMD.PTarget = ptarget;
		PlayerObject.SetActive(false);
		scriptXwingOpen.playerAlive = false;
		if ((UnityEngine.Object)w1 != (UnityEngine.Object)null)
		{
			w1.SetActive(false);
		}
		if ((UnityEngine.Object)w2 != (UnityEngine.Object)null)
		{
			w2.SetActive(false);
		}
		GameUI.SetActive(false);
		SkipButton.SetActive(true);
		CutSceneUI.SetActive(true);
	}

	/// <summary>
	/// Plays the ending or mid-mission cutscene 2 and does not return until the waiting flag
	/// clears. PlayMsgs relies on this to delay loading Results.
	/// </summary>
	public virtual IEnumerator PlayCutscene2()
	{
		bool isTrue = true;
		if (EndingCutScene)
		{
			// For an ending cutscene, the player's own coroutines are stopped first. One frame is
			// then yielded before the scene is torn down.
			PlayerCMD.StopAllCoroutines();
		}
		yield return null;
		UnityEngine.GameObject element;
		for (int index = 0; index < HUDElements.Length; index++)
		{
			element = HUDElements[index];
			element.SetActive(false);
		}
		ControlStick.SetActive(false);
		RadarOBJ.SetActive(false);
		UnityEngine.MonoBehaviour.print("Cutscene2");
		Cutscene2.SetActive(true);
		MainCam.transform.parent = null;
		ChaseCamera ChaseCam = (ChaseCamera)MainCam.GetComponent(typeof(ChaseCamera));
		ChaseCam.enabled = false;
		UnityEngine.AudioListener listener = (UnityEngine.AudioListener)MainCam.GetComponent(typeof(UnityEngine.AudioListener));
		listener.enabled = false;
		ChaseTarget ptarget = (ChaseTarget)PlayerObject.GetComponentInChildren(typeof(ChaseTarget));
		Cutscene2CMD.PTarget = ptarget;
		PlayerObject.SetActive(false);
		scriptXwingOpen.playerAlive = false;
		if ((UnityEngine.Object)w1 != (UnityEngine.Object)null)
		{
			w1.SetActive(false);
		}
		if ((UnityEngine.Object)w2 != (UnityEngine.Object)null)
		{
			w2.SetActive(false);
		}
		if (EndingCutScene)
		{
			SceneManager.TurnOffEnemyHUD();
		}
		GameUI.SetActive(false);
		SkipButton.SetActive(true);
		CutSceneUI.SetActive(true);
		// SceneTime is the sum of the four scene lengths. For example, 3 + 4 + 5 + 6 gives 18, so
		// SceneTimeCount clears waiting after about 18 one-second ticks unless a skip clears it
		// first.
		SceneTime = Cutscene2CMD.Scene1Time + Cutscene2CMD.Scene2Time + Cutscene2CMD.Scene3Time + Cutscene2CMD.Scene4Time;
		waiting = true;
		InvokeRepeating("SceneTimeCount", 1f, 1f);
		while (waiting == isTrue)
		{
			yield return null;
		}
	}

	/// <summary>
	/// Called once a second by InvokeRepeating. When TCount equals SceneTime it stops itself,
	/// resets the counter for the next use and releases PlayCutscene2.
	/// </summary>
	public virtual void SceneTimeCount()
	{
		TCount++;
		if (TCount == SceneTime)
		{
			CancelInvoke("SceneTimeCount");
			TCount = 0;
			waiting = false;
			UnityEngine.Debug.Log((object)"waiting Over");
		}
	}

	/// <summary>
	/// Removes w1 and w2 from play. Each is moved 100000 units down before being deactivated, and
	/// every reference held by PlayerCMD, SceneManager and this class is cleared, so later null
	/// checks on them skip their code.
	/// </summary>
	public virtual void DeActivateWingmen()
	{
		if ((UnityEngine.Object)w1 != (UnityEngine.Object)null)
		{
			UnityEngine.GameObject[] WingmenHUDs = null;
			// Every object tagged "FriendlyHUD" is hidden, but only when w1 is present.
			WingmenHUDs = UnityEngine.GameObject.FindGameObjectsWithTag("FriendlyHUD");
			UnityEngine.GameObject hud;
			for (int index = 0; index < WingmenHUDs.Length; index++)
			{
				hud = WingmenHUDs[index];
				hud.SetActive(false);
			}
			float droppedY = w1.transform.position.y - 100000;
			UnityEngine.Vector3 wingmanPos = w1.transform.position;
			wingmanPos.y = droppedY;
			UnityEngine.Vector3 appliedPos;
			w1.transform.position = appliedPos = wingmanPos;
			w1.SetActive(false);
			PlayerCMD.WingManLeftCMD = null;
			SceneManager.WingManLeftCMD = null;
			LeftWingmanCMD = null;
			w1 = null;
		}
		if ((UnityEngine.Object)w2 != (UnityEngine.Object)null)
		{
			float droppedY = w2.transform.position.y - 100000;
			UnityEngine.Vector3 wingmanPos = w2.transform.position;
			wingmanPos.y = droppedY;
			UnityEngine.Vector3 appliedPos;
			w2.transform.position = appliedPos = wingmanPos;
			w2.SetActive(false);
			PlayerCMD.WingManRightCMD = null;
			SceneManager.WingManRightCMD = null;
			RightWingmanCMD = null;
			w2 = null;
		}
	}

	/// <summary>
	/// Scene1S1 and Scene1S2 each load one cutscene message set, with its single CSMsgSound clip,
	/// and start PlayCutSceneMsgs. Unlike PlayMsgs loaders, they do not wait for anything first.
	/// </summary>
	public virtual void Scene1S1()
	{
		CSMsgSound = null;
		Portrait = RuntimeServices.op_Addition(string.Empty, Scene1S1Character);
		Msgs = Scene1S1Msgs;
		MsgTimes = Scene1S1MsgTimes;
		CSMsgSound = Scene1S1MsgsAudio;
		StartCoroutine_Auto(PlayCutSceneMsgs());
	}

	public virtual void Scene1S2()
	{
		CSMsgSound = null;
		Portrait = RuntimeServices.op_Addition(string.Empty, Scene1S2Character);
		Msgs = Scene1S2Msgs;
		MsgTimes = Scene1S2MsgTimes;
		CSMsgSound = Scene1S2MsgsAudio;
		StartCoroutine_Auto(PlayCutSceneMsgs());
	}
}
