/*
 * Drives mission progress as coroutines: clearing nav points in order, hiding and restoring the
 * current nav point around a secondary objective, spawning up to four enemy squadrons from a pool,
 * and turning on up to five groups of enemy structures. Each coroutine first changes scene state
 * (tags, active flags, spawned enemies) and asks OffscreenIndicators to rescan. It then waits
 * while PlayingMSGS is set, loads the shared message slot (Portrait, Msgs, MMsgSound,
 * CurrentObjective, MsgTimes), and starts PlayMsgs only if nothing is playing. Structure
 * activation switches the player into ground attack with wingmen holding, while nav clearing and
 * squadron activation switch them back to formation.
 */
using UnityEngine;
using System.Collections;
using PathologicalGames;

public partial class MissionManager : MonoBehaviour
{
	/// <summary>
	/// Because the branches are chained with else-if, one call advances exactly one nav point: the
	/// lowest-numbered one whose Active flag is set. For example, with NavPoint2Active set,
	/// NavPoint2 is untagged, NavPoint3 is shown if assigned, and the NavPoint2 completion messages
	/// are queued. Stages holds the number of the final nav point, so with Stages == 2 this same
	/// call also sets MissionComplete.
	/// </summary>
	public virtual IEnumerator NavPointCleared ()
	{
		// If player and wingman are attacking (like mechs)
		bool tempNavCheckBool = true;
		// Comparing against a local true is the same as testing AttackingGround directly. Ground
		// attack ends and wingmen re-form before the next nav point is shown.
		if (PlayerCMD.AttackingGround == tempNavCheckBool) {
			PlayerCMD.AttackingGround = false;
			PlayerCMD.WingmanForm();
		}
		
		if (NavPoint1Active) {
			NavPoint1Active = false;
			// Only the tag is cleared here; the cleared nav point's GameObject stays active.
			NavPoint1.tag = "Untagged";
			
			// Display next NavPoint
			if (NavPoint2) {
				// Unity's implicit bool on NavPoint2 is false when nothing is assigned, so a level
				// with one nav point shows no successor and relies on the Stages check below to
				// finish.
				NavPoint2Active = true;
				NavPoint2.SetActive(true);
				NavPoint2.tag = "NavPoint";
			}
			
			// Runs after both the old and the new nav point have been retagged, so the rescan sees
			// the updated tags.
			OffscreenIndicators.FindOffscreenNavs();
			
			// Wait until current messages are done playing before proceding
			while(PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			// Concatenating with string.Empty turns the character value into a string, and a null
			// becomes an empty string.
			Portrait = string.Empty + NavPoint1CompleteMsgsCharacter;
			Msgs = NavPoint1CompleteMsgs;
			MMsgSound = NavPoint1CompleteMsgsAudio;
			CurrentObjective = NavPoint1CompleteObjective;
			MsgTimes = NavPoint1CompleteMsgTimes;
			// MissionComplete is set only after this one-second pause, and the PlayingMSGS check
			// below is evaluated after it, so PlayMsgs starts only if nothing began playing in the
			// meantime.
			yield return new WaitForSeconds(1);
			
			// Special case, this is final NavPoint for this level/stage
			if (Stages == 1)
					MissionComplete = true;
			// Skipping the call while PlayingMSGS is set keeps two PlayMsgs coroutines from
			// running at once.
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		} else if (NavPoint2Active) {
			// Same steps as the first branch, moving from NavPoint2 to NavPoint3 and ending the
			// mission when Stages == 2.
			NavPoint2Active = false;
			NavPoint2.tag = "Untagged";
			
			// Display next NavPoint
			if (NavPoint3) {
				NavPoint3Active = true;
				NavPoint3.SetActive(true);
				NavPoint3.tag = "NavPoint";
			}
			
			OffscreenIndicators.FindOffscreenNavs();
			
			// Wait until current messages are done playing before proceding
			while(PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + NavPoint2CompleteMsgsCharacter;
			Msgs = NavPoint2CompleteMsgs;
			MMsgSound = NavPoint2CompleteMsgsAudio;
			CurrentObjective = NavPoint2CompleteObjective;
			MsgTimes = NavPoint2CompleteMsgTimes;
			yield return new WaitForSeconds(1);
			
			// Special case, this is final NavPoint for this level/stage
			if (Stages == 2)
					MissionComplete = true;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		} else if (NavPoint3Active) {
			// Same steps, moving from NavPoint3 to NavPoint4 and ending the mission when Stages ==
			// 3.
			NavPoint3Active = false;
			NavPoint3.tag = "Untagged";
			
			// Display next NavPoint
			if (NavPoint4) {
				NavPoint4Active = true;
				NavPoint4.SetActive(true);
				NavPoint4.tag = "NavPoint";
			}
			
			OffscreenIndicators.FindOffscreenNavs();
			
			// Wait until current messages are done playing before proceding
			while(PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + NavPoint3CompleteMsgsCharacter;
			Msgs = NavPoint3CompleteMsgs;
			MMsgSound = NavPoint3CompleteMsgsAudio;
			CurrentObjective = NavPoint3CompleteObjective;
			MsgTimes = NavPoint3CompleteMsgTimes;
			yield return new WaitForSeconds(1);
			
			// Special case, this is final NavPoint for this level/stage
			if (Stages == 3)
					MissionComplete = true;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		} else if (NavPoint4Active) {
			// Fourth and last nav point: there is no successor to show, so only the tag is cleared
			// before the rescan.
			NavPoint4Active = false;
			NavPoint4.tag = "Untagged";
			OffscreenIndicators.FindOffscreenNavs();
			
			// Wait until current messages are done playing before proceding
			while(PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + NavPoint4CompleteMsgsCharacter;
			Msgs = NavPoint4CompleteMsgs;
			MMsgSound = NavPoint4CompleteMsgsAudio;
			CurrentObjective = NavPoint4CompleteObjective;
			MsgTimes = NavPoint4CompleteMsgTimes;
			yield return new WaitForSeconds(1);
			
			// Special case, this is final NavPoint for this level/stage
			if (Stages == 4)
					MissionComplete = true;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
		// Runs after whichever branch ran, or when none did. All four squadron flags are cleared,
		// so each ActivateSquadron coroutine, which does nothing while its flag is set, can spawn
		// its squadron again later.
		if (Squadron1Active)
			Squadron1Active = false;
		if (Squadron2Active)
			Squadron2Active = false;
		if (Squadron3Active)
			Squadron3Active = false;
		if (Squadron4Active)
			Squadron4Active = false;
	}
	
	/// <summary>
	/// Hides the current nav point and removes its tag but leaves its Active flag set, so
	/// SecondaryObjectiveComplete can tell which one to bring back. NavPoint1 and NavPoint2 are
	/// tested with else-if, while NavPoint3 and NavPoint4 are tested with separate ifs, so more
	/// than one can be hidden in a single call.
	/// </summary>
	public virtual void StartSecondaryObjective ()
	{
		Debug.Log("Start Secondary OBJ");
		if (NavPoint1Active) {
			NavPoint1.SetActive(false);
			NavPoint1.tag = "Untagged";
			// Rescans after each nav point it hides, so the offscreen indicators drop the hidden
			// one.
			OffscreenIndicators.FindOffscreenNavs();
		} else if (NavPoint2Active) {
			NavPoint2.SetActive(false);
			NavPoint2.tag = "Untagged";
			OffscreenIndicators.FindOffscreenNavs();
		}
		if (NavPoint3Active) {
			NavPoint3.SetActive(false);
			NavPoint3.tag = "Untagged";
			OffscreenIndicators.FindOffscreenNavs();
		}
		if (NavPoint4Active) {
			NavPoint4.SetActive(false);
			NavPoint4.tag = "Untagged";
			OffscreenIndicators.FindOffscreenNavs();
		}
	}
	
	/// <summary>
	/// Re-shows and retags each nav point that StartSecondaryObjective hid, using the same if /
	/// else-if layout, and plays the secondary-complete messages. CurrentObjective goes back to the
	/// objective of the previous stage. For example, with NavPoint3Active set it becomes
	/// NavPoint2CompleteObjective, and with NavPoint1Active set it becomes MissionStartObjective.
	/// SecondaryComplete is set first, before any waiting. Unlike NavPointCleared, there is no
	/// one-second pause before PlayMsgs.
	/// </summary>
	public virtual IEnumerator SecondaryObjectiveComplete ()
	{
		bool tempNavCheckBool = true;
		SecondaryComplete = true;
		Debug.Log("Secondary OBJ Complete");
		
		// If player and wingman are attacking (like mechs)
		if (PlayerCMD.AttackingGround == tempNavCheckBool) {
			PlayerCMD.AttackingGround = false;
			PlayerCMD.WingmanForm();
		}
		
		if (NavPoint1Active) {
			NavPoint1.SetActive(true);
			NavPoint1.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + SecondaryCompleteMsgsCharacter;
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			// Nothing has been completed yet at nav point 1, so the objective reverts to the
			// mission-start text.
			CurrentObjective = MissionStartObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		} else if (NavPoint2Active) {
			NavPoint2.SetActive(true);
			NavPoint2.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + SecondaryCompleteMsgsCharacter;
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			// At nav point 2 the objective shown is the one set when nav point 1 was cleared.
			CurrentObjective = NavPoint1CompleteObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
		// This is a separate if, not part of the chain above, so if several Active flags are set
		// each matching block runs in turn, and each waits for the previous messages to finish.
		if (NavPoint3Active) {
			NavPoint3.SetActive(true);
			NavPoint3.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + SecondaryCompleteMsgsCharacter;
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			// At nav point 3 the objective shown is the one set when nav point 2 was cleared.
			CurrentObjective = NavPoint2CompleteObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
		if (NavPoint4Active) {
			NavPoint4.SetActive(true);
			NavPoint4.tag = "NavPoint";
			OffscreenIndicators.FindOffscreenNavs();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + SecondaryCompleteMsgsCharacter;
			Msgs = SecondaryCompleteMsgs;
			MMsgSound = SecondaryCompleteMsgsAudio;
			// At nav point 4 the objective shown is the one set when nav point 3 was cleared.
			CurrentObjective = NavPoint3CompleteObjective;
			MsgTimes = SecondaryCompleteMsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
	}
	
	/// <summary>
	/// Does nothing while Squadron1Active is set; NavPointCleared clears that flag. Otherwise it
	/// spawns Squad1Size fighters, for example three when Squad1Size is 3, and none when the size
	/// is zero or less, though the squadron is still marked active and its messages still play. It
	/// then registers the fighters, prompts the player's voice-waiting logic, queues the squadron
	/// messages, and ends ground attack.
	/// </summary>
	public virtual IEnumerator ActivateSquadron1 ()
	{
		bool tempNavCheckBool = true;
		if (!Squadron1Active) {
			int spawnCount = 0;
			while (spawnCount < Squad1Size) {
				// Each fighter comes from the "Enemy" pool at a position from RandomReSpawn with
				// no rotation. The prefab must carry a scriptTiefighter component; without one the
				// cast yields null and the settings below throw.
				Transform myInstance = PoolManager.Pools["Enemy"].Spawn(Squad1EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter scriptTiefighterCMD = null;
				scriptTiefighterCMD = (scriptTiefighter)myInstance.gameObject.GetComponent(typeof(scriptTiefighter));
				scriptTiefighterCMD.NumberOfWaves = Squadron1Waves;
				scriptTiefighterCMD.InSpace = InSpace;
				scriptTiefighterCMD.FlightFloor = FlightFloor;
				scriptTiefighterCMD.AttackPrimary = Squadron1PrimaryTarget;
				scriptTiefighterCMD.AttackSecondary = Squadron1SecondaryTarget;
				// Only a true DogFightMode is copied to the fighter; when it is false, the fighter
				// keeps whatever value it already has.
				if (DogFightMode == tempNavCheckBool)
					scriptTiefighterCMD.DogFightMode = true;
				// Fighters without lasers are also given NoCollisions.
				if (!HasLasers) {
					scriptTiefighterCMD.HasLasers = false;
					scriptTiefighterCMD.NoCollisions = true;
				}
				spawnCount++;
			}
				
			// Marked active only after every spawn, so the guard above stops a second call from
			// spawning a duplicate squadron.
			Squadron1Active = true;
			// Called once, after the whole squadron exists, so the active-enemy list includes all
			// of its fighters.
			this.SceneManager.UpdateActiveEnemies();
			
			OffscreenIndicators.FindOffscreenTargets();
			
			// The player's voice-waiting prompt starts only when there is a left wingman, the
			// player is not already waiting for orders, and that wingman is not checking targets.
			if (LeftWingmanCMD != null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
				PlayerCMD.StartVoiceWaiting();
		
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Squadron1MsgsCharacter;
			Msgs = Squadron1Msgs;
			MMsgSound = Squadron1MsgsAudio;
			CurrentObjective = Squadron1Objective;
			MsgTimes = Squadron1MsgTimes;		
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		
		
			// If player and wingman are attacking (like mechs)
			if (PlayerCMD.AttackingGround == tempNavCheckBool) {
				// Here ground attack ends after the messages are queued, whereas NavPointCleared
				// ends it before doing anything else.
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}
	
	/// <summary>
	/// Same flow as ActivateSquadron1 for squadron 2, except that FlightFloor and DogFightMode are
	/// not copied to the fighters.
	/// </summary>
	public virtual IEnumerator ActivateSquadron2 ()
	{
		bool tempNavCheckBool = true;
		if (!Squadron2Active) {
			int spawnCount = 0;
			while (spawnCount < Squad2Size) {
				Transform myInstance = PoolManager.Pools["Enemy"].Spawn(Squad2EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter scriptTiefighterCMD = null;
				scriptTiefighterCMD = (scriptTiefighter)myInstance.gameObject.GetComponent(typeof(scriptTiefighter));
				scriptTiefighterCMD.NumberOfWaves = Squadron2Waves;
				scriptTiefighterCMD.InSpace = InSpace;
				scriptTiefighterCMD.AttackPrimary = Squadron2PrimaryTarget;
				scriptTiefighterCMD.AttackSecondary = Squadron2SecondaryTarget;
				// Each fighter's Start coroutine is run after its targets are set and before the
				// HasLasers override; ActivateSquadron1 makes no such call.
				StartCoroutine(scriptTiefighterCMD.Start());
				if (!HasLasers) {
					scriptTiefighterCMD.HasLasers = false;
					scriptTiefighterCMD.NoCollisions = true;
				}
				spawnCount++;
			}
			Squadron2Active = true;
			this.SceneManager.UpdateActiveEnemies();
			
			OffscreenIndicators.FindOffscreenTargets();
			
			if (LeftWingmanCMD != null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
				PlayerCMD.StartVoiceWaiting();
		
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Squadron2MsgsCharacter;
			Msgs = Squadron2Msgs;
			MMsgSound = Squadron2MsgsAudio;
			CurrentObjective = Squadron2Objective;
			MsgTimes = Squadron2MsgTimes;		
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		
		
			// If player and wingman are attacking (like mechs)
			if (PlayerCMD.AttackingGround == tempNavCheckBool) {
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}
	
	/// <summary>
	/// Same flow as ActivateSquadron2, using the squadron 3 size, prefab, waves, targets and
	/// messages.
	/// </summary>
	public virtual IEnumerator ActivateSquadron3 ()
	{
		bool tempNavCheckBool = true;
		if (!Squadron3Active) {
			int spawnCount = 0;
			while (spawnCount < Squad3Size) {
				Transform myInstance = PoolManager.Pools["Enemy"].Spawn(Squad3EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter scriptTiefighterCMD = null;
				scriptTiefighterCMD = (scriptTiefighter)myInstance.gameObject.GetComponent(typeof(scriptTiefighter));
				scriptTiefighterCMD.NumberOfWaves = Squadron3Waves;
				scriptTiefighterCMD.InSpace = InSpace;
				scriptTiefighterCMD.AttackPrimary = Squadron3PrimaryTarget;
				scriptTiefighterCMD.AttackSecondary = Squadron3SecondaryTarget;
				StartCoroutine(scriptTiefighterCMD.Start());
				if (!HasLasers) {
					scriptTiefighterCMD.HasLasers = false;
					scriptTiefighterCMD.NoCollisions = true;
				}
				spawnCount++;
			}
			Squadron3Active = true;
			this.SceneManager.UpdateActiveEnemies();
			
			OffscreenIndicators.FindOffscreenTargets();
			
			if (LeftWingmanCMD != null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
				PlayerCMD.StartVoiceWaiting();
		
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Squadron3MsgsCharacter;
			Msgs = Squadron3Msgs;
			MMsgSound = Squadron3MsgsAudio;
			CurrentObjective = Squadron3Objective;
			MsgTimes = Squadron3MsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		
		
			// If player and wingman are attacking (like mechs)
			if (PlayerCMD.AttackingGround == tempNavCheckBool) {
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}
	
	/// <summary>
	/// Same flow as ActivateSquadron2, using the squadron 4 size, prefab, waves, targets and
	/// messages.
	/// </summary>
	public virtual IEnumerator ActivateSquadron4 ()
	{
		bool tempNavCheckBool = true;
		if (!Squadron4Active) {
			int spawnCount = 0;
			while (spawnCount < Squad4Size) {
				Transform myInstance = PoolManager.Pools["Enemy"].Spawn(Squad4EnemyPrefab.transform, RandomReSpawn(), Quaternion.identity);
				scriptTiefighter scriptTiefighterCMD = null;
				scriptTiefighterCMD = (scriptTiefighter)myInstance.gameObject.GetComponent(typeof(scriptTiefighter));
				scriptTiefighterCMD.NumberOfWaves = Squadron4Waves;
				scriptTiefighterCMD.InSpace = InSpace;
				scriptTiefighterCMD.AttackPrimary = Squadron4PrimaryTarget;
				scriptTiefighterCMD.AttackSecondary = Squadron4SecondaryTarget;
				StartCoroutine(scriptTiefighterCMD.Start());
				if (!HasLasers) {
					scriptTiefighterCMD.HasLasers = false;
					scriptTiefighterCMD.NoCollisions = true;
				}
				spawnCount++;
			}
			Squadron4Active = true;
			this.SceneManager.UpdateActiveEnemies();
			
			OffscreenIndicators.FindOffscreenTargets();
			
			if (LeftWingmanCMD != null && !PlayerCMD.WaitingForOrders && !LeftWingmanCMD.CheckingTargets)
				PlayerCMD.StartVoiceWaiting();
		
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Squadron4MsgsCharacter;
			Msgs = Squadron4Msgs;
			MMsgSound = Squadron4MsgsAudio;
			CurrentObjective = Squadron4Objective;
			MsgTimes = Squadron4MsgTimes;		
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		
		
			// If player and wingman are attacking (like mechs)
			if (PlayerCMD.AttackingGround == tempNavCheckBool) {
				PlayerCMD.AttackingGround = false;
				PlayerCMD.WingmanForm();
			}
		}
	}
	
	/// <summary>
	/// Does nothing while Structure1Active is set. Otherwise it puts the player into ground attack
	/// with wingmen holding, then marks every object in EnemyStructures1 as a target, turns on its
	/// HUD indicator and tags it "Enemy", and finally queues the Structure1 messages. Unlike
	/// structure groups 2 to 5, it does no mech enabling and makes no master-structure exception.
	/// </summary>
	public virtual IEnumerator ActivateStructure1 ()
	{
		if (!Structure1Active) {
			// WingmanHold is called only when ground attack was off, so activating a second
			// structure group does not repeat it.
			if (!PlayerCMD.AttackingGround) {
				PlayerCMD.AttackingGround = true;
				PlayerCMD.WingmanHold();
			}
			Structure1Active = true;
			// Count is a shared field that serves as the index alongside the foreach variable. The
			// loop never yields, so no other coroutine can change Count mid-loop. It is reset here
			// so indexing starts at the first element.
			Count = 0;
			foreach (GameObject structure in EnemyStructures1) {
				// Every element must carry an EnemyStructureManager; otherwise the cast yields
				// null and the next line throws.
				EnemyStructureManager ESCMD = (EnemyStructureManager)EnemyStructures1[Count].GetComponent(typeof(EnemyStructureManager));
				ESCMD.IsTarget = true;
				ESCMD.HUDIndicatorOn();
				EnemyStructures1[Count].tag = "Enemy";
				// The rescan runs once per structure, after each structure is tagged.
				OffscreenIndicators.FindOffscreenTargets();
				Count++;
			}
			
			// The active-enemy list is refreshed only when updateStructures is set.
			if (updateStructures)
				this.SceneManager.UpdateActiveEnemies();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Structure1MsgsCharacter;
			Msgs = Structure1Msgs;
			MMsgSound = Structure1MsgsAudio;
			CurrentObjective = Structure1Objective;
			MsgTimes = Structure1MsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
	}
	
	/// <summary>
	/// Same guard and ground-attack switch as ActivateStructure1, with two additions for each
	/// structure. A structure that has a MechMovementMotor has its movement, animation, and AI
	/// children switched on. Tagging then depends on the structure: a master structure is left with
	/// its current tag, a non-master structure with no HUD target is tagged "Enemy", and a
	/// non-master structure whose HUDIndicator has a Target is left untagged while that Target
	/// object is tagged "Enemy".
	/// </summary>
	public virtual IEnumerator ActivateStructure2 ()
	{
		if (!Structure2Active) {
			if (!PlayerCMD.AttackingGround) {
				PlayerCMD.AttackingGround = true;
				PlayerCMD.WingmanHold();
			}
			Structure2Active = true;
			Count = 0;
			foreach (GameObject structure in EnemyStructures2) {
				EnemyStructureManager ESCMD = (EnemyStructureManager)EnemyStructures2[Count].GetComponent(typeof(EnemyStructureManager));
				ESCMD.IsTarget = true;
				ESCMD.HUDIndicatorOn();
				// The HUDIndicator is read only in the non-master branch below, so non-master
				// structures must have one or that branch throws.
				HUDIndicator HUDCMD = (HUDIndicator)EnemyStructures2[Count].GetComponent(typeof(HUDIndicator));
				// If has Mech Motor Script
				if (EnemyStructures2[Count].GetComponent(typeof(MechMovementMotor)) != null) {
					// A mech must have MechAnimation and Animation components somewhere in its
					// children and direct children named "AI" and "AIPatrol". FindChild returns
					// null when a name is missing, and the SetActive call after it would then
					// throw.
					MechMovementMotor MechMove = (MechMovementMotor)EnemyStructures2[Count].GetComponent(typeof(MechMovementMotor));
					MechMove.enabled = true;
					MechAnimation MechAni = (MechAnimation)EnemyStructures2[Count].GetComponentInChildren(typeof(MechAnimation));
					MechAni.enabled = true;
					Animation Ani = (Animation)EnemyStructures2[Count].GetComponentInChildren(typeof(Animation));
					Ani.enabled = true;
					Transform AICMD = EnemyStructures2[Count].transform.FindChild("AI");
					AICMD.gameObject.SetActive(true);
					Transform AIPTRL = EnemyStructures2[Count].transform.FindChild("AIPatrol");
					AIPTRL.gameObject.SetActive(true);
				}
				// Master structures are skipped here, so their tag stays exactly as it was in the
				// scene.
				if (!ESCMD.IsMasterStructure) {
					EnemyStructures2[Count].tag = "Enemy";
					if (HUDCMD.Target != null) {
						// The tag is moved from the structure to its HUD target, so the target
						// object, not the structure itself, carries "Enemy".
						EnemyStructures2[Count].tag = "Untagged";
						HUDCMD.Target.gameObject.tag = "Enemy";
					}
				}
				OffscreenIndicators.FindOffscreenTargets();
				Count++;
			}
			
			// As in ActivateStructure1, the refresh happens only when updateStructures is set, and
			// after the whole group has been tagged.
			if (updateStructures)
				this.SceneManager.UpdateActiveEnemies();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Structure2MsgsCharacter;
			Msgs = Structure2Msgs;
			MMsgSound = Structure2MsgsAudio;
			CurrentObjective = Structure2Objective;
			MsgTimes = Structure2MsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
	}
	
	/// <summary>
	/// Same steps as ActivateStructure2, applied to EnemyStructures3 with the Structure3 messages
	/// and objective.
	/// </summary>
	public virtual IEnumerator ActivateStructure3 ()
	{
		if (!Structure3Active) {
			if (!PlayerCMD.AttackingGround) {
				PlayerCMD.AttackingGround = true;
				PlayerCMD.WingmanHold();
			}
			Structure3Active = true;
			Count = 0;
			foreach (GameObject structure in EnemyStructures3) {
				EnemyStructureManager ESCMD = (EnemyStructureManager)EnemyStructures3[Count].GetComponent(typeof(EnemyStructureManager));
				ESCMD.IsTarget = true;
				ESCMD.HUDIndicatorOn();
				HUDIndicator HUDCMD = (HUDIndicator)EnemyStructures3[Count].GetComponent(typeof(HUDIndicator));
				// If has Mech Motor Script
				if (EnemyStructures3[Count].GetComponent(typeof(MechMovementMotor)) != null) {
					MechMovementMotor MechMove = (MechMovementMotor)EnemyStructures3[Count].GetComponent(typeof(MechMovementMotor));
					MechMove.enabled = true;
					MechAnimation MechAni = (MechAnimation)EnemyStructures3[Count].GetComponentInChildren(typeof(MechAnimation));
					MechAni.enabled = true;
					Animation Ani = (Animation)EnemyStructures3[Count].GetComponentInChildren(typeof(Animation));
					Ani.enabled = true;
					Transform AICMD = EnemyStructures3[Count].transform.FindChild("AI");
					AICMD.gameObject.SetActive(true);
					Transform AIPTRL = EnemyStructures3[Count].transform.FindChild("AIPatrol");
					AIPTRL.gameObject.SetActive(true);
				}
				// Same tagging rule as group 2: master structures keep their tag, and a HUD target
				// takes the "Enemy" tag in place of its structure.
				if (!ESCMD.IsMasterStructure) {
					EnemyStructures3[Count].tag = "Enemy";
					if (HUDCMD.Target != null) {
						EnemyStructures3[Count].tag = "Untagged";
						HUDCMD.Target.gameObject.tag = "Enemy";
					}
				}
				OffscreenIndicators.FindOffscreenTargets();
				Count++;
			}
			
			if (updateStructures)
				this.SceneManager.UpdateActiveEnemies();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Structure3MsgsCharacter;
			Msgs = Structure3Msgs;
			MMsgSound = Structure3MsgsAudio;
			CurrentObjective = Structure3Objective;
			MsgTimes = Structure3MsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
	}
	
	/// <summary>
	/// Same steps as ActivateStructure2, applied to EnemyStructures4 with the Structure4 messages
	/// and objective.
	/// </summary>
	public virtual IEnumerator ActivateStructure4 ()
	{
		if (!Structure4Active) {
			if (!PlayerCMD.AttackingGround) {
				PlayerCMD.AttackingGround = true;
				PlayerCMD.WingmanHold();
			}
			Structure4Active = true;
			Count = 0;
			foreach (GameObject structure in EnemyStructures4) {
				EnemyStructureManager ESCMD = (EnemyStructureManager)EnemyStructures4[Count].GetComponent(typeof(EnemyStructureManager));
				ESCMD.IsTarget = true;
				ESCMD.HUDIndicatorOn();
				HUDIndicator HUDCMD = (HUDIndicator)EnemyStructures4[Count].GetComponent(typeof(HUDIndicator));
				// If has Mech Motor Script
				if (EnemyStructures4[Count].GetComponent(typeof(MechMovementMotor)) != null) {
					MechMovementMotor MechMove = (MechMovementMotor)EnemyStructures4[Count].GetComponent(typeof(MechMovementMotor));
					MechMove.enabled = true;
					MechAnimation MechAni = (MechAnimation)EnemyStructures4[Count].GetComponentInChildren(typeof(MechAnimation));
					MechAni.enabled = true;
					Animation Ani = (Animation)EnemyStructures4[Count].GetComponentInChildren(typeof(Animation));
					Ani.enabled = true;
					Transform AICMD = EnemyStructures4[Count].transform.FindChild("AI");
					AICMD.gameObject.SetActive(true);
					Transform AIPTRL = EnemyStructures4[Count].transform.FindChild("AIPatrol");
					AIPTRL.gameObject.SetActive(true);
				}
				// Same tagging rule as group 2: master structures keep their tag, and a HUD target
				// takes the "Enemy" tag in place of its structure.
				if (!ESCMD.IsMasterStructure) {
					EnemyStructures4[Count].tag = "Enemy";
					if (HUDCMD.Target != null) {
						EnemyStructures4[Count].tag = "Untagged";
						HUDCMD.Target.gameObject.tag = "Enemy";
					}
				}
				OffscreenIndicators.FindOffscreenTargets();
				Count++;
			}
			
			if (updateStructures)
				this.SceneManager.UpdateActiveEnemies();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Structure4MsgsCharacter;
			Msgs = Structure4Msgs;
			MMsgSound = Structure4MsgsAudio;
			CurrentObjective = Structure4Objective;
			MsgTimes = Structure4MsgTimes;
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
	}
	
	/// <summary>
	/// Same steps as ActivateStructure2, applied to EnemyStructures5 with the Structure5 messages
	/// and objective.
	/// </summary>
	public virtual IEnumerator ActivateStructure5 ()
	{
		if (!Structure5Active) {
			if (!PlayerCMD.AttackingGround) {
				PlayerCMD.AttackingGround = true;
				PlayerCMD.WingmanHold();
			}
			Structure5Active = true;
			Count = 0;
			foreach (GameObject structure in EnemyStructures5) {
				EnemyStructureManager ESCMD = (EnemyStructureManager)EnemyStructures5[Count].GetComponent(typeof(EnemyStructureManager));
				ESCMD.IsTarget = true;
				ESCMD.HUDIndicatorOn();
				HUDIndicator HUDCMD = (HUDIndicator)EnemyStructures5[Count].GetComponent(typeof(HUDIndicator));
				// If has Mech Motor Script
				if (EnemyStructures5[Count].GetComponent(typeof(MechMovementMotor)) != null) {
					MechMovementMotor MechMove = (MechMovementMotor)EnemyStructures5[Count].GetComponent(typeof(MechMovementMotor));
					MechMove.enabled = true;
					MechAnimation MechAni = (MechAnimation)EnemyStructures5[Count].GetComponentInChildren(typeof(MechAnimation));
					MechAni.enabled = true;
					Animation Ani = (Animation)EnemyStructures5[Count].GetComponentInChildren(typeof(Animation));
					Ani.enabled = true;
					Transform AICMD = EnemyStructures5[Count].transform.FindChild("AI");
					AICMD.gameObject.SetActive(true);
					Transform AIPTRL = EnemyStructures5[Count].transform.FindChild("AIPatrol");
					AIPTRL.gameObject.SetActive(true);
				}
				// Same tagging rule as group 2: master structures keep their tag, and a HUD target
				// takes the "Enemy" tag in place of its structure.
				if (!ESCMD.IsMasterStructure) {
					EnemyStructures5[Count].tag = "Enemy";
					if (HUDCMD.Target != null) {
						EnemyStructures5[Count].tag = "Untagged";
						HUDCMD.Target.gameObject.tag = "Enemy";
					}
				}
				OffscreenIndicators.FindOffscreenTargets();
				Count++;
			}
			
			if (updateStructures)
				this.SceneManager.UpdateActiveEnemies();
		
			// Wait until current messages are done playing before proceding
			while (PlayingMSGS)
				yield return null;
		
			// Voice Message
			MMsgSound = null;
			Portrait = string.Empty + Structure5MsgsCharacter;
			Msgs = Structure5Msgs;
			MMsgSound = Structure5MsgsAudio;
			CurrentObjective = Structure5Objective;
			MsgTimes = Structure5MsgTimes;
			// As in every coroutine here, PlayMsgs starts only when nothing is already playing.
			if (!PlayingMSGS)
				StartCoroutine(PlayMsgs());
		}
	}
}
