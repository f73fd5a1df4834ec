/*
 * Runs the mission's radio messages and its ending. Each message coroutine walks the shared Msgs,
 * MsgTimes and Portrait fields, shows one message at a time in a HUD panel and appends it to the
 * mission log. MissionStart loads the opening message set into those fields and waits until
 * PlayMsgs is idle before starting it; PlayingMSGS marks that PlayMsgs is running. When the last
 * message of a completed mission plays, PlayMsgs scores the mission, can run the ending cutscene
 * and then loads the results scene; after a failure it reloads the current level. AttractModeOn
 * turns the live scene into an unattended demo.
 */
#pragma warning disable 109
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

	public partial class MissionManager : MonoBehaviour
	{
		/// <summary>
		/// Same message loop as PlayMsgs, but shown in the cutscene panel with its own portrait
		/// widgets and an optional chime. It plays no voice clips or music and does no scoring, and
		/// it does nothing in attract mode.
		/// </summary>
		public virtual IEnumerator PlayCSMsgs()
		{
			if (AttractMode == false)
			{
				if (MissionComplete && !PlayingCSMSGS)
				{
					PlayingCSMSGS = true;
				}
				else if (MissionIsFailed && !PlayingCSMSGS)
				{
					PlayingCSMSGS = true;
				}

				int i;
				i = 0;
				int cnt;
				cnt = 0;
				string[] msgList = Msgs;
				// The count is taken once, while Msgs[i] and MsgTimes[i] are indexed on every
				// pass, so MsgTimes needs at least as many entries as Msgs.
				int msgCount = msgList.Length;
				while (cnt < msgCount)
				{
					yield return new WaitForSeconds(0.5f);
					if (CSMsgSound != null)
					{
						AudioSource.PlayClipAtPoint(CSMsgSound, base.transform.position);
					}

					CutSceneMSG.SetActive(true);
					// The sprite is looked up under the short portrait key. For one speaker the
					// name is swapped to a longer display form for the log and the name label,
					// then swapped back so the next message's sprite lookup still uses the short
					// key.
					CPortraitIMG.spriteName = Portrait;
					if (Portrait == "RORTAN")
					{
						Portrait = "GENERAL RORTAN";
					}

					// NGUI colour markup tints the speaker name in the log, and [-] ends the tint
					// before the message text; a blank line separates entries.
					MissionLogOBJ.text = string.Empty + MissionLogOBJ.text + "\n" + "\n[ffc800]" + Portrait + ":[-]" + Msgs[i];
					UpdateCurrentOBJ();
					CPortraitName.text = Portrait + ":";
					if (Portrait == "GENERAL RORTAN")
					{
						Portrait = "RORTAN";
					}

					((UILabel)CutSceneMSG.GetComponentInChildren(typeof(UILabel))).text = Msgs[i];
					((TweenWidth)CutSceneMSG.GetComponentInChildren(typeof(TweenWidth))).duration = MsgTimes[i];
					((TweenWidth)CutSceneMSG.GetComponentInChildren(typeof(TweenWidth))).ResetToBeginning();
					// The width tween's duration equals this wait, so its bar fills exactly while
					// the message is shown; e.g. MsgTimes[i] of 4 gives a 4-second sweep and 4.5
					// seconds per message counting the half-second lead.
					yield return new WaitForSeconds(MsgTimes[i]);
					CutSceneMSG.SetActive(false);
					CutSceneMSG.transform.localScale = new Vector3(0, 0, 0);
					// Collapses the panel and queues a 0.2-second scale-up from 0.1 to full size,
					// so the next activation pops in.
					TweenScale.Begin(CutSceneMSG, 0.2f, new Vector3(1f, 1f, 1f)).from = new Vector3(0.1f, 0.1f, 0.1f);
					i++;
					cnt++;
				}
			}
		}

		/// <summary>
		/// Waits one second after the language setup, then copies the opening message set into the
		/// shared fields that PlayMsgs reads.
		/// </summary>
		public virtual IEnumerator MissionStart()
		{
			LanguageUP();
			yield return new WaitForSeconds((float)1);
			MMsgSound = null;
			Portrait = string.Empty + MissionStartMsgCharacter;
			Msgs = MissionStartMsgs;
			MMsgSound = MissionStartMsgsAudio;
			MsgTimes = MissionStartMsgTimes;
			if (AttractMode == false)
			{
				// Waits while another PlayMsgs run holds PlayingMSGS, so this run does not start
				// on top of one in progress.
				while (PlayingMSGS == true)
				{
					yield return null;
				}
				if ((PlayingMSGS == false))
				{
					StartCoroutine_Auto(PlayMsgs());
				}
			}
		}

#if MISSIONMANAGER_RADIO_REPEATS // PlayMsgs, AttractModeOn and PlayCutscene2 stand also in MissionManager.MessagesAndCutscenes.cs, which is built
		/// <summary>
		/// Holds PlayingMSGS for its whole run and clears it at the end; in attract mode it only
		/// sets and clears the flag.
		/// </summary>
		public virtual IEnumerator PlayMsgs()
		{
			PlayingMSGS = true;
			if (AttractMode == false)
			{
				// Completion is checked before failure, so when both are set, the heroic track and
				// the scoring branch are the ones that run.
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

				int i;
				i = 0;
				int cnt;
				cnt = 0;
				string[] msgList = Msgs;
				int msgCount = msgList.Length;
				while (cnt < msgCount)
				{
					yield return new WaitForSeconds(0.5f);
					AudioSource.PlayClipAtPoint(MsgSound, base.transform.position);
					// Voice clips are indexed in step with Msgs, so a non-empty MMsgSound needs
					// one clip per message; they play at volume 2, louder than the default-volume
					// chime.
					if (MMsgSound.Length != 0)
					{
						AudioSource.PlayClipAtPoint(MMsgSound[i], base.transform.position, 2f);
					}

					CMDHUDMsg.SetActive(true);
					PortraitIMG.spriteName = Portrait;
					if (Portrait == "RORTAN")
					{
						Portrait = "GENERAL RORTAN";
					}

					MissionLogOBJ.text = string.Empty + MissionLogOBJ.text + "\n" + "\n[ffc800]" + Portrait + ":[-]" + Msgs[i];
					UpdateCurrentOBJ();
					PortraitName.text = Portrait + ":";
					if (Portrait == "GENERAL RORTAN")
					{
						Portrait = "RORTAN";
					}

					((UILabel)CMDHUDMsg.GetComponentInChildren(typeof(UILabel))).text = Msgs[i];
					((TweenWidth)CMDHUDMsg.GetComponentInChildren(typeof(TweenWidth))).duration = MsgTimes[i];
					((TweenWidth)CMDHUDMsg.GetComponentInChildren(typeof(TweenWidth))).ResetToBeginning();
					yield return new WaitForSeconds(MsgTimes[i]);
					CMDHUDMsg.SetActive(false);
					CMDHUDMsg.transform.localScale = new Vector3(0, 0, 0);
					TweenScale.Begin(CMDHUDMsg, 0.2f, new Vector3(1f, 1f, 1f)).from = new Vector3(0.1f, 0.1f, 0.1f);
					i++;
					// Scoring runs only after the last message of a completed mission.
					// MissionCStatus gains a point for losing at most one life, for finishing
					// within TimeObjective and, outside dogfights, for the secondary objective. In
					// a dogfight it gains a point when the chosen ship is not one of the listed
					// fighters. E.g. one life lost, time under the limit and secondary done gives
					// three points before TallyMedal.
					if (i >= Msgs.Length && MissionComplete)
					{
						if (Results.LivesLost <= 1)
						{
							MissionCStatus++;
						}

						if (!DogFightMode)
						{
							Key = "MISSION_TITLE";
							// The localization key is LocalizationNum followed by MISSION_TITLE,
							// looked up on SheetName.
							MissionTitle = Language.Get(string.Empty + LocalizationNum + Key, SheetName);
						}

						// The results name is taken from the title label and set before
						// SceneManager.UpdateResults is called.
						Results.MissionName = MissionTitleOBJ.text;
						SceneManager.UpdateResults();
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
						if (EndingCutScene && MissionIsFailed == false)
						{
							// Holds the results load until the ending cutscene coroutine returns.
							yield return StartCoroutine(PlayCutscene2());
						}

						Application.LoadLevel("Results");
					}
					else if (i >= Msgs.Length && MissionIsFailed)
					{
						// A failed mission restarts by reloading the current scene.
						Application.LoadLevel(Application.loadedLevel);
					}
					// On the last message cnt reaches msgCount here, so the loop exits right after
					// the level load is requested.
					cnt++;
				}
			}
			PlayingMSGS = false;
			yield break;
		}

		/// <summary>
		/// Switches the live scene into a demo: sound off, HUD and controls hidden, the player ship
		/// flown by waypoint steering and the camera orbiting w1.
		/// </summary>
		public virtual IEnumerator AttractModeOn()
		{
			// Zeroes the global listener volume; sources set to ignore listener volume, as
			// MusicVolumeCMD does, are not silenced by this.
			AudioListener.volume = (float)0;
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
			// The three squadrons are started one frame apart.
			StartCoroutine_Auto(ActivateSquadron1());
			yield return null;
			StartCoroutine_Auto(ActivateSquadron2());
			yield return null;
			StartCoroutine_Auto(ActivateSquadron3());
			yield return null;
			int i;
			for (i = 0; i < HUDElements.Length; i++)
			{
				HUDElements[i].SetActive(false);
			}

			ControlStick.SetActive(false);
			Camera radarCam;
			radarCam = (Camera)RadarOBJ.GetComponentInChildren(typeof(Camera));
			radarCam.enabled = false;
			GameObject RadarBGCamera;
			RadarBGCamera = GameObject.Find("RadarBGCamera");
			RadarBGCamera.SetActive(false);
			PlayerCMD.Attract();
			// The player ship is steered by an added scriptSeekSteer that loops over random
			// waypoints with waypointRadius 21.
			PlayerObject.AddComponent("scriptSeekSteer");
			scriptSeekSteer scriptSS1;
			scriptSS1 = (scriptSeekSteer)PlayerObject.GetComponent(typeof(scriptSeekSteer));
			scriptSS1.RandomWaypoints = true;
			scriptSS1.loop = true;
			scriptSS1.waypointRadius = 21f;
			MainCam.transform.parent = w1.transform;
			// The camera target is placed one unit below w1 with w1's rotation, parented to it and
			// spun at 4 rotations per minute.
			PlayerCMD.CamTarget.transform.position = w1.transform.position;
			float newY;
			PlayerCMD.CamTarget.transform.position = new Vector3(PlayerCMD.CamTarget.transform.position.x, newY = PlayerCMD.CamTarget.transform.position.y - 1, PlayerCMD.CamTarget.transform.position.z);
			PlayerCMD.CamTarget.transform.rotation = w1.transform.rotation;
			PlayerCMD.CamTarget.transform.parent = w1.transform;
			PlayerCMD.CamTarget.AddComponent("scriptRotationLoop");
			scriptRotationLoop scriptRL2;
			scriptRL2 = (scriptRotationLoop)PlayerCMD.CamTarget.GetComponent(typeof(scriptRotationLoop));
			scriptRL2.rotationsPerMinute = 4;
			if (MusicVolumeCMD.MusicMuted == true)
			{
				MainCam.audio.volume = (float)0;
			}

			GameUI.SetActive(false);
			MenuUI.SetActive(true);
			// RandomActor is called every 7 seconds, starting 7 seconds from now.
			InvokeRepeating("RandomActor", (float)7, (float)7);
		}

		/// <summary>
		/// Hides the gameplay UI and the player, hands the scene to Cutscene2 and blocks until
		/// waiting is cleared. PlayMsgs waits on this before loading the results.
		/// </summary>
		public virtual IEnumerator PlayCutscene2()
		{
			if (EndingCutScene)
			{
				PlayerCMD.StopAllCoroutines();
			}

			// Waits one frame after stopping the player's coroutines before tearing down the HUD.
			yield return null;
			int i;
			for (i = 0; i < HUDElements.Length; i++)
			{
				HUDElements[i].SetActive(false);
			}

			ControlStick.SetActive(false);
			RadarOBJ.SetActive(false);
			print("Cutscene2");
			Cutscene2.SetActive(true);
			MainCam.transform.parent = null;
			ChaseCamera ChCam;
			ChCam = (ChaseCamera)MainCam.GetComponent(typeof(ChaseCamera));
			ChCam.enabled = false;
			AudioListener AListener;
			AListener = (AudioListener)MainCam.GetComponent(typeof(AudioListener));
			AListener.enabled = false;
			ChaseTarget ChTarget;
			// The chase target is fetched before the player is deactivated, because
			// GetComponentInChildren skips inactive objects by default.
			ChTarget = (ChaseTarget)PlayerObject.GetComponentInChildren(typeof(ChaseTarget));
			Cutscene2CMD.PTarget = ChTarget;
			PlayerObject.SetActive(false);
			scriptXwingOpen.playerAlive = false;
			if (w1 != null)
			{
				w1.SetActive(false);
			}

			if (w2 != null)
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
			// SceneTime is the sum of the four scene lengths, e.g. 5+6+4+5 gives 20;
			// SceneTimeCount then runs once a second, starting after one second.
			SceneTime = Cutscene2CMD.Scene1Time + Cutscene2CMD.Scene2Time + Cutscene2CMD.Scene3Time + Cutscene2CMD.Scene4Time;
			waiting = true;
			InvokeRepeating("SceneTimeCount", 1f, 1f);
			// Nothing in this coroutine clears waiting, so it stays suspended until another method
			// sets the flag false.
			while (waiting == true)
			{
				yield return null;
			}
		}
#endif
	}
    #pragma warning restore 109
