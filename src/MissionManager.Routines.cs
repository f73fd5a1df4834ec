/*
 * Runs the mission's scripted flow as coroutines on the MissionManager. The start routine picks
 * and spawns the player ship, colour-matched wingmen, the radar and the first nav point. The
 * nav-point routine moves the mission from one nav point to the next and can mark it complete. The
 * secondary-objective routine re-shows the current nav point, and the squadron routines spawn
 * enemy fighters from a pool. The routines pass dialogue through shared fields (Portrait, Msgs,
 * MMsgSound, MsgTimes, CurrentObjective). Each one waits while PlayingMSGS is true, loads those
 * fields, then starts PlayMsgs only if nothing is playing yet.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class MissionManager : MonoBehaviour
{
	public virtual void  Main (){}

	public IEnumerator MissionStartRoutine()
	{
		// Ship choice: with no ship selected and not a bomber mission, the E15 is used. A tutorial
		// forces the E15 even over a chosen ship. Bomber always gives the EB2. A chosen ship in a
		// normal, non-bomber mission is kept as is.
		LanguageUP();
		if (MissionManager.SelectedShip == null && !Bomber)
		{
			MissionManager.SelectedShip = "E15 STARFIGHTER";
		}
		else if (Tutorial && !Bomber)
		{
			MissionManager.SelectedShip = "E15 STARFIGHTER";
		}
		else if (Bomber)
		{
			MissionManager.SelectedShip = "EB2 STAR BOMBER";
		}
		MainCam = Camera.main;
		if (!AttractMode)
		{
			// Outside attract mode, the master volume follows the options slider. Music is muted
			// on the camera source and effects are muted by zeroing the whole listener.
			UnityEngine.AudioListener.volume = scriptPauseOptions.hSliderValue3;
			if (MusicVolumeCMD.MusicMuted)
			{
				MainCam.audio.volume = (float) 0;
			}
			if (scriptPauseOptions.FXMuted)
			{
				UnityEngine.AudioListener.volume = (float) 0;
			}
		}
		CutSceneUI.SetActive(false);
		CMDHUDMsg.SetActive(false);
		SkipButton.SetActive(false);
		// The prefab is loaded by name, e.g. "EB2 STAR BOMBER" + " Prefab", so a prefab with
		// exactly that name must sit in a Resources folder.
		Object.Instantiate((UnityEngine.GameObject) UnityEngine.Resources.Load(RuntimeServices.op_Addition(MissionManager.SelectedShip, " Prefab"), typeof(UnityEngine.GameObject)), PlayerSpawn1.position, PlayerSpawn1.rotation);
		// The player is found again by tag rather than taken from Instantiate, so the ship prefab
		// must carry the "Player" tag.
		PlayerObject = GameObject.FindWithTag("Player");
		Cutscene1CMD.Player = PlayerObject;
		PlayerCMD = (scriptXwingOpen) PlayerObject.GetComponent(typeof(scriptXwingOpen));
		if (!scriptPauseOptions.AutoTarget)
		{
			// TargetingAid is set on the scriptXwingOpen class rather than on PlayerCMD, so the
			// setting is not tied to this ship instance.
			scriptXwingOpen.TargetingAid = false;
		}
		if (PlayerInvincible)
		{
			PlayerCMD.IsInvincible = true;
		}
		if (StaticRespawn)
		{
			PlayerCMD.StaticRespawn = true;
		}
		if (AttractMode)
		{
			PlayerCMD.AttractMode = true;
		}
		CamMusic = (UnityEngine.AudioSource) UnityEngine.Camera.main.GetComponent(typeof(UnityEngine.AudioSource));
		// LeftWingman works here as an on/off switch (an assigned prefab). It is then swapped for
		// the variant matching the player's colour flag, checked in order Blue to Snow. If no flag
		// is set, the assigned prefab is used.
		if (LeftWingman)
		{
			if (PlayerCMD.Blue)
			{
				LeftWingman = LeftWingmanBlue;
			}
			else if (PlayerCMD.Green)
			{
				LeftWingman = LeftWingmanGreen;
			}
			else if (PlayerCMD.White)
			{
				LeftWingman = LeftWingmanWhite;
			}
			else if (PlayerCMD.Yellow)
			{
				LeftWingman = LeftWingmanYellow;
			}
			else if (PlayerCMD.Grey)
			{
				LeftWingman = LeftWingmanGrey;
			}
			else if (PlayerCMD.Desert)
			{
				LeftWingman = LeftWingmanDesert;
			}
			else if (PlayerCMD.Forest)
			{
				LeftWingman = LeftWingmanForest;
			}
			else if (PlayerCMD.Snow)
			{
				LeftWingman = LeftWingmanSnow;
			}
			// The spawn transform itself is moved, and the right wingman below adds 10 to the
			// already shifted x. With x = 0, left spawns at -5 and right at +5. The spawn point is
			// left shifted afterwards: at +5 with both wingmen, -5 with only the left, and +10
			// with only the right.
			float leftX = PlayerSpawn1.position.x - 5;
			Vector3 leftSpawn = PlayerSpawn1.position;
			leftSpawn.x = leftX;
			PlayerSpawn1.position = leftSpawn;
			LeftWingmanClone = (GameObject) UnityEngine.Object.Instantiate(LeftWingman, PlayerSpawn1.position, PlayerSpawn1.rotation);
			LeftWingmanCMD = (scriptWingMan) LeftWingmanClone.GetComponent(typeof(scriptWingMan));
			// Concatenating with an empty string turns LeftWingmanCharacter into its string form
			// for the wingman's name.
			LeftWingmanCMD.Name = RuntimeServices.op_Addition(string.Empty, (object) LeftWingmanCharacter);
		}
		if (RightWingman)
		{
			if (PlayerCMD.Blue)
			{
				RightWingman = RightWingmanBlue;
			}
			else if (PlayerCMD.Green)
			{
				RightWingman = RightWingmanGreen;
			}
			else if (PlayerCMD.White)
			{
				RightWingman = RightWingmanWhite;
			}
			else if (PlayerCMD.Yellow)
			{
				RightWingman = RightWingmanYellow;
			}
			else if (PlayerCMD.Grey)
			{
				RightWingman = RightWingmanGrey;
			}
			else if (PlayerCMD.Desert)
			{
				RightWingman = RightWingmanDesert;
			}
			else if (PlayerCMD.Forest)
			{
				RightWingman = RightWingmanForest;
			}
			else if (PlayerCMD.Snow)
			{
				RightWingman = RightWingmanSnow;
			}
			float rightX = PlayerSpawn1.position.x + 10;
			Vector3 rightSpawn = PlayerSpawn1.position;
			rightSpawn.x = rightX;
			PlayerSpawn1.position = rightSpawn;
			RightWingmanClone = (GameObject) UnityEngine.Object.Instantiate(RightWingman, PlayerSpawn1.position, PlayerSpawn1.rotation);
			RightWingmanCMD = (scriptWingMan) RightWingmanClone.GetComponent(typeof(scriptWingMan));
			RightWingmanCMD.Name = RuntimeServices.op_Addition(string.Empty, (object) RightWingmanCharacter);
		}
		// Wingmen are looked up by tag, so each prefab variant must carry the matching
		// WingManLeft/WingManRight tag; otherwise w1/w2 are null.
		w1 = GameObject.FindGameObjectWithTag("WingManLeft");
		w2 = GameObject.FindGameObjectWithTag("WingManRight");
		// The radar is parked at y = -1000 and then found by its clone name, which only works if
		// the Radar prefab is named "RadarPrefab".
		Object.Instantiate(Radar, new Vector3((float) 0, (float) - 1000, (float) 0), UnityEngine.Quaternion.identity);
		RadarOBJ = UnityEngine.GameObject.Find("RadarPrefab(Clone)");
		// A null EnemyStructures1 array is skipped; otherwise every listed structure is activated
		// at start.
		if (!RuntimeServices.EqualityOperator(EnemyStructures1, null))
		{
			GameObject[] structures = EnemyStructures1;
			int structureCount = ((System.Array) structures).Length;
			for (int index = 0; index < structureCount; index++)
			{
				structures[index].SetActive(true);
			}
		}
		if (StartNav1)
		{
			NavPoint1.SetActive(true);
			NavPoint1.tag = "NavPoint";
			// The off-screen indicators are refreshed after tagging, so they pick up the newly
			// tagged nav point.
			OffscreenIndicators.FindOffscreenNavs();
		}
		CurrentObjective = MissionStartObjective;
		MissionTitleOBJ.text = MissionTitle;
		MissionObjectivesOBJ.text = MissionObjectives;
		UnityEngine.AudioListener cutsceneListener = (UnityEngine.AudioListener) Cutscene1CMD.CSCam.GetComponent(typeof(UnityEngine.AudioListener));
		// This runs in every mode, including attract mode, and sets the master volume to 0 when
		// effects are muted, else to the slider value.
		UnityEngine.AudioListener.volume = scriptPauseOptions.FXMuted ? (float) 0 : scriptPauseOptions.hSliderValue3;
		// This is the routine's only yield, so outside attract mode it finishes in the first
		// frame. In attract mode the music fades in from 0 to the slider over 2 seconds, starts
		// after 0.5 s, and the main camera's listener is enabled 0.5 s later.
		if (AttractMode)
		{
			UnityEngine.AudioListener.pause = false;
			if (MusicVolumeCMD.MusicMuted)
			{
				MainCam.audio.volume = (float) 0;
			}
			else
			{
				StartCoroutine(LerpVolume((float) 0, MusicVolumeCMD.MusicVolSlider, 2f));
			}
			StartCoroutine_Auto(AttractModeOn());
			MainCam.audio.PlayDelayed(0.5f);
			UnityEngine.AudioListener mainListener = (UnityEngine.AudioListener) MainCam.gameObject.GetComponent(typeof(UnityEngine.AudioListener));
			Count = 0;
			yield return new WaitForSeconds(0.5f);
			((UnityEngine.Behaviour) mainListener).enabled = true;
		}
	}

	/// <summary>
	/// The flags are tested in order 1 to 4, and only the first active one is handled per call.
	/// Example with Stages = 2: the first call moves from nav 1 to nav 2, and the second call
	/// clears nav 2 and sets MissionComplete.
	/// </summary>
	public IEnumerator NavPointCompleteRoutine()
	{
		// Any ground attack is cancelled and the wingmen regroup before the next nav point is
		// shown.
		if (PlayerCMD.AttackingGround)
		{
			PlayerCMD.AttackingGround = false;
			PlayerCMD.WingmanForm();
		}
		if (NavPoint1Active)
		{
			NavPoint1Active = false;
			// Untagging removes the finished nav point from FindOffscreenNavs, which works from
			// the "NavPoint" tag.
			NavPoint1.tag = "Untagged";
			// The Unity object check is false for a missing or destroyed NavPoint2. In that case
			// no next flag is set, and later calls handle no nav branch.
			if ((UnityEngine.Object) NavPoint2)
			{
				NavPoint2Active = true;
				NavPoint2.SetActive(true);
				NavPoint2.tag = "NavPoint";
			}
			OffscreenIndicators.FindOffscreenNavs();
			// The routine waits for any current dialogue to finish before overwriting the shared
			// message fields.
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) NavPoint1CompleteMsgsCharacter);
			Msgs = NavPoint1CompleteMsgs;
			MMsgSound = NavPoint1CompleteMsgsAudio;
			CurrentObjective = NavPoint1CompleteObjective;
			MsgTimes = NavPoint1CompleteMsgTimes;
			// MissionComplete is set one second after the completion messages are loaded, and only
			// when this nav point is the last stage.
			yield return new WaitForSeconds((float) 1);
			if (Stages == 1)
			{
				MissionComplete = true;
			}
			// If another routine began playback during the one-second wait, this call does not
			// start PlayMsgs again.
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		else if (NavPoint2Active)
		{
			NavPoint2Active = false;
			NavPoint2.tag = "Untagged";
			if ((UnityEngine.Object) NavPoint3)
			{
				NavPoint3Active = true;
				NavPoint3.SetActive(true);
				NavPoint3.tag = "NavPoint";
			}
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) NavPoint2CompleteMsgsCharacter);
			Msgs = NavPoint2CompleteMsgs;
			MMsgSound = NavPoint2CompleteMsgsAudio;
			CurrentObjective = NavPoint2CompleteObjective;
			MsgTimes = NavPoint2CompleteMsgTimes;
			yield return new WaitForSeconds((float) 1);
			if (Stages == 2)
			{
				MissionComplete = true;
			}
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		else if (NavPoint3Active)
		{
			NavPoint3Active = false;
			NavPoint3.tag = "Untagged";
			if ((UnityEngine.Object) NavPoint4)
			{
				NavPoint4Active = true;
				NavPoint4.SetActive(true);
				NavPoint4.tag = "NavPoint";
			}
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) NavPoint3CompleteMsgsCharacter);
			Msgs = NavPoint3CompleteMsgs;
			MMsgSound = NavPoint3CompleteMsgsAudio;
			CurrentObjective = NavPoint3CompleteObjective;
			MsgTimes = NavPoint3CompleteMsgTimes;
			yield return new WaitForSeconds((float) 1);
			if (Stages == 3)
			{
				MissionComplete = true;
			}
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		else if (NavPoint4Active)
		{
			NavPoint4Active = false;
			NavPoint4.tag = "Untagged";
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) NavPoint4CompleteMsgsCharacter);
			Msgs = NavPoint4CompleteMsgs;
			MMsgSound = NavPoint4CompleteMsgsAudio;
			CurrentObjective = NavPoint4CompleteObjective;
			MsgTimes = NavPoint4CompleteMsgTimes;
			yield return new WaitForSeconds((float) 1);
			if (Stages == 4)
			{
				MissionComplete = true;
			}
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		// Clearing every squadron flag lets the squadron routines spawn again, because each one
		// spawns only while its flag is false.
		if (Squadron1Active)
		{
			Squadron1Active = false;
		}
		if (Squadron2Active)
		{
			Squadron2Active = false;
		}
		if (Squadron3Active)
		{
			Squadron3Active = false;
		}
		if (Squadron4Active)
		{
			Squadron4Active = false;
		}
	}

	/// <summary>
	/// Unlike the nav routine, this keeps the current flag active and re-shows its nav point. The
	/// objective goes back to the previous stage's text: the start objective on nav 1, nav 1's
	/// completion objective on nav 2, and so on. There is no delay and no MissionComplete check.
	/// </summary>
	public IEnumerator SecondaryCompleteRoutine()
	{
		SecondaryComplete = true;
		Debug.Log("Secondary OBJ Complete");
		if (PlayerCMD.AttackingGround)
		{
			PlayerCMD.AttackingGround = false;
			PlayerCMD.WingmanForm();
		}
		if (NavPoint1Active)
		{
			NavPoint1.SetActive(true);
			NavPoint1.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) SecondaryCompleteMsgsCharacter);
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			CurrentObjective = MissionStartObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		else if (NavPoint2Active)
		{
			NavPoint2.SetActive(true);
			NavPoint2.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) SecondaryCompleteMsgsCharacter);
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			CurrentObjective = NavPoint1CompleteObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		// This is a plain if, not else-if, so the nav 3 and nav 4 branches are tested even after
		// nav 1 or 2 was handled. Each branch that runs waits for playback again before loading
		// messages.
		if (NavPoint3Active)
		{
			NavPoint3.SetActive(true);
			NavPoint3.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) SecondaryCompleteMsgsCharacter);
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			CurrentObjective = NavPoint2CompleteObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
		if (NavPoint4Active)
		{
			NavPoint4.SetActive(true);
			NavPoint4.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) SecondaryCompleteMsgsCharacter);
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			CurrentObjective = NavPoint3CompleteObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
		}
	}

	/// <summary>
	/// The flag guard makes repeated calls do nothing until the nav routine clears it. With
	/// Squad1Size = 0, nothing spawns, but the flag is still set and the messages still play.
	/// </summary>
	public IEnumerator Squadron1Routine()
	{
		if (!Squadron1Active)
		{
			for (int index = 0; index < Squad1Size; index++)
			{
				// Fighters come from the "Enemy" pool at positions from RandomReSpawn, with no
				// rotation.
				Transform enemy = PathologicalGames.PoolManager.Pools["Enemy"].Spawn(Squad1EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter fighter = (scriptTiefighter) enemy.gameObject.GetComponent(typeof(scriptTiefighter));
				fighter.NumberOfWaves = Squadron1Waves;
				fighter.InSpace = InSpace;
				// Only this squadron receives FlightFloor and the DogFightMode setting.
				fighter.FlightFloor = FlightFloor;
				fighter.AttackPrimary = Squadron1PrimaryTarget;
				fighter.AttackSecondary = Squadron1SecondaryTarget;
				if (DogFightMode)
				{
					// DogFightMode is only ever switched on here; when the manager's flag is off,
					// the fighter keeps its current value.
					fighter.DogFightMode = true;
				}
				if (!HasLasers)
				{
					fighter.HasLasers = false;
					// A fighter without lasers is also set to ignore collisions.
					fighter.NoCollisions = true;
				}
			}
			Squadron1Active = true;
			// Enemy tracking and off-screen target indicators are refreshed once, after the whole
			// squadron has spawned.
			SceneManager.UpdateActiveEnemies();
			OffscreenIndicators.FindOffscreenTargets();
			// The player's waiting voice line starts only if a left wingman exists, the player is
			// not already waiting for orders, and that wingman is not checking targets.
			if (LeftWingmanCMD != (UnityEngine.Object) null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
			{
				PlayerCMD.StartVoiceWaiting();
			}
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) Squadron1MsgsCharacter);
			Msgs = Squadron1Msgs;
			MMsgSound = Squadron1MsgsAudio;
			CurrentObjective = Squadron1Objective;
			MsgTimes = Squadron1MsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
			// The ground attack is cancelled after the messages are queued, so wingmen regroup to
			// face the new squadron.
			if (PlayerCMD.AttackingGround)
			{
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}

	/// <summary>
	/// Works like Squadron1Routine with the squadron 2 fields. It does not set FlightFloor or
	/// DogFightMode, and it starts each fighter's Start coroutine itself.
	/// </summary>
	public IEnumerator Squadron2Routine()
	{
		if (!Squadron2Active)
		{
			for (int index = 0; index < Squad2Size; index++)
			{
				Transform enemy = PathologicalGames.PoolManager.Pools["Enemy"].Spawn(Squad2EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter fighter = (scriptTiefighter) enemy.gameObject.GetComponent(typeof(scriptTiefighter));
				fighter.NumberOfWaves = Squadron2Waves;
				fighter.InSpace = InSpace;
				fighter.AttackPrimary = Squadron2PrimaryTarget;
				fighter.AttackSecondary = Squadron2SecondaryTarget;
				// StartCoroutine runs the fighter's Start up to its first yield at once, before
				// the HasLasers and NoCollisions settings below are applied. The coroutine is
				// owned by this manager.
				StartCoroutine_Auto(fighter.Start());
				if (!HasLasers)
				{
					fighter.HasLasers = false;
					fighter.NoCollisions = true;
				}
			}
			Squadron2Active = true;
			SceneManager.UpdateActiveEnemies();
			OffscreenIndicators.FindOffscreenTargets();
			if (LeftWingmanCMD != (UnityEngine.Object) null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
			{
				PlayerCMD.StartVoiceWaiting();
			}
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) Squadron2MsgsCharacter);
			Msgs = Squadron2Msgs;
			MMsgSound = Squadron2MsgsAudio;
			CurrentObjective = Squadron2Objective;
			MsgTimes = Squadron2MsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
			if (PlayerCMD.AttackingGround)
			{
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}

	/// <summary>
	/// Works like Squadron2Routine with the squadron 3 fields, including starting each fighter's
	/// Start coroutine from this manager.
	/// </summary>
	public IEnumerator Squadron3Routine()
	{
		if (!Squadron3Active)
		{
			for (int index = 0; index < Squad3Size; index++)
			{
				Transform enemy = PathologicalGames.PoolManager.Pools["Enemy"].Spawn(Squad3EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter fighter = (scriptTiefighter) enemy.gameObject.GetComponent(typeof(scriptTiefighter));
				fighter.NumberOfWaves = Squadron3Waves;
				fighter.InSpace = InSpace;
				fighter.AttackPrimary = Squadron3PrimaryTarget;
				fighter.AttackSecondary = Squadron3SecondaryTarget;
				StartCoroutine_Auto(fighter.Start());
				if (!HasLasers)
				{
					fighter.HasLasers = false;
					fighter.NoCollisions = true;
				}
			}
			// The flag is set only after every fighter has spawned, which blocks further spawns
			// until NavPointCompleteRoutine clears it.
			Squadron3Active = true;
			SceneManager.UpdateActiveEnemies();
			OffscreenIndicators.FindOffscreenTargets();
			if (LeftWingmanCMD != (UnityEngine.Object) null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
			{
				PlayerCMD.StartVoiceWaiting();
			}
			while (PlayingMSGS)
			{
				yield return null;
			}
			MMsgSound = null;
			Portrait = RuntimeServices.op_Addition(string.Empty, (object) Squadron3MsgsCharacter);
			Msgs = Squadron3Msgs;
			MMsgSound = Squadron3MsgsAudio;
			CurrentObjective = Squadron3Objective;
			MsgTimes = Squadron3MsgTimes;
			if (!PlayingMSGS)
			{
				StartCoroutine_Auto(PlayMsgs());
			}
			if (PlayerCMD.AttackingGround)
			{
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}
}
