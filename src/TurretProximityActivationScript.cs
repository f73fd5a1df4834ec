/*
 * Wakes a turret's targeting and firing scripts while the player, or an object tagged with one of
 * five NPC proximity tags, is inside its trigger. When the last of them leaves, it puts those
 * scripts back to sleep. PlayerEngaged and NPCEngaged track who is inside, and an exit deactivates
 * the turret only when the other flag is clear. An activation may also start one squadron or
 * structure sequence on the MissionManager. That happens at most once, and only while no such
 * sequence is running and the mission is not complete.
 */
using System;

using UnityEngine;

[Serializable]
public class TurretProximityActivationScript : MonoBehaviour
{
	public scriptLaserTurret1 TargetingControl;
	public scriptLaserTurretGuns1 FireControl;
	/// <summary>
	/// While its exploding flag is set, all trigger events are ignored and the engagement flags
	/// stay as they are.
	/// </summary>
	public scriptDSTurret DamageControl;
	public bool PlayerEngaged;
	public bool NPCEngaged;
	public MissionManager MissionManagerCMD;
	public bool ActivateStructure;
	public int WhichStructure;
	public bool ActivateSquadron;
	public int WhichSquadron;
	/// <summary>
	/// Set by the first mission trigger and never cleared, so a turret starts at most one mission
	/// sequence.
	/// </summary>
	public bool Tripped;

	public virtual void Start()
	{
		DeActivate();

		// The MissionManager is looked up only when this turret can trigger a mission event;
		// otherwise Activate never reads it.
		if (ActivateStructure)
			MissionManagerCMD = (MissionManager) GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));

		if (ActivateSquadron)
			MissionManagerCMD = (MissionManager) GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (Time.timeScale <= 0 || DamageControl.exploding)
			return;

		if (other.gameObject.tag == "PlayerProximity" && !PlayerEngaged)
		{
			PlayerEngaged = true;
			Activate();
		}

		// A single flag covers all five NPC tags, so it records that at least one NPC entered, not
		// how many. If two NPCs are inside and one leaves, the flag clears.
		if (
			other.gameObject.CompareTag("WLeftProximity")
			&& !NPCEngaged
			||
			other.gameObject.CompareTag("WRightProximity")
			&& !NPCEngaged
			||
			other.gameObject.CompareTag("TransportProximity")
			&& !NPCEngaged
			||
			other.gameObject.CompareTag("ShuttleProximity")
			&& !NPCEngaged
			||
			other.gameObject.CompareTag("CapShipProximity")
			&& !NPCEngaged
		)
		{
			NPCEngaged = true;
			Activate();
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (Time.timeScale <= 0 || DamageControl.exploding)
			return;

		// This check and the next split on NPCEngaged, so exactly one applies. When the player
		// leaves while an NPC is engaged, only the player flag is cleared and the turret stays
		// awake.
		if (other.gameObject.CompareTag("PlayerProximity") && PlayerEngaged && !NPCEngaged)
		{
			PlayerEngaged = false;
			DeActivate();
		}

		if (other.gameObject.CompareTag("PlayerProximity") && PlayerEngaged && NPCEngaged)
			PlayerEngaged = false;

		// NPC exits follow the same pattern: the turret deactivates only if the player is not
		// inside, and otherwise the check below just clears the NPC flag.
		if (
			other.gameObject.CompareTag("WLeftProximity")
			&& NPCEngaged
			&& !PlayerEngaged
			||
			other.gameObject.CompareTag("WRightProximity")
			&& NPCEngaged
			&& !PlayerEngaged
			||
			other.gameObject.CompareTag("TransportProximity")
			&& NPCEngaged
			&& !PlayerEngaged
			||
			other.gameObject.CompareTag("ShuttleProximity")
			&& NPCEngaged
			&& !PlayerEngaged
			||
			other.gameObject.CompareTag("CapShipProximity")
			&& NPCEngaged
			&& !PlayerEngaged
		)
		{
			NPCEngaged = false;
			DeActivate();
		}

		if (
			other.gameObject.CompareTag("WLeftProximity")
			&& NPCEngaged
			&& PlayerEngaged
			||
			other.gameObject.CompareTag("WRightProximity")
			&& NPCEngaged
			&& PlayerEngaged
			||
			other.gameObject.CompareTag("TransportProximity")
			&& NPCEngaged
			&& PlayerEngaged
			||
			other.gameObject.CompareTag("ShuttleProximity")
			&& NPCEngaged
			&& PlayerEngaged
			||
			other.gameObject.CompareTag("CapShipProximity")
			&& NPCEngaged
			&& PlayerEngaged
		)
			NPCEngaged = false;
	}

	public virtual void Activate()
	{
		TargetingControl.enabled = true;
		FireControl.enabled = true;

		if (ActivateStructure || ActivateSquadron)
		{
			// A finished mission or any running squadron or structure sequence blocks the trigger.
			// It is not retried until the next entry.
			if (!Tripped && !MissionManagerCMD.MissionComplete && !MissionManagerCMD.Squadron1Active && !MissionManagerCMD.Squadron2Active && !MissionManagerCMD.Squadron3Active && !MissionManagerCMD.Squadron4Active && !MissionManagerCMD.Structure1Active && !MissionManagerCMD.Structure2Active && !MissionManagerCMD.Structure3Active && !MissionManagerCMD.Structure4Active && !MissionManagerCMD.Structure5Active && !MissionManagerCMD.Structure6Active)
			{
				Tripped = true;

				// Both numbers are checked, so one turret can start a squadron and a structure
				// together. Values outside 1–4 or 1–6 start nothing of that kind.
				if (WhichSquadron == 1)
					StartCoroutine(MissionManagerCMD.ActivateSquadron1());
				else if (WhichSquadron == 2)
					StartCoroutine(MissionManagerCMD.ActivateSquadron2());
				else if (WhichSquadron == 3)
					StartCoroutine(MissionManagerCMD.ActivateSquadron3());
				else if (WhichSquadron == 4)
					StartCoroutine(MissionManagerCMD.ActivateSquadron4());

				if (WhichStructure == 1)
					StartCoroutine(MissionManagerCMD.ActivateStructure1());
				else if (WhichStructure == 2)
					StartCoroutine(MissionManagerCMD.ActivateStructure2());
				else if (WhichStructure == 3)
					StartCoroutine(MissionManagerCMD.ActivateStructure3());
				else if (WhichStructure == 4)
					StartCoroutine(MissionManagerCMD.ActivateStructure4());
				else if (WhichStructure == 5)
					StartCoroutine(MissionManagerCMD.ActivateStructure5());
				else if (WhichStructure == 6)
					StartCoroutine(MissionManagerCMD.ActivateStructure6());
			}
		}
	}

	/// <summary>
	/// The repeating ScanForTarget and ShouldIFire invokes are cancelled as well, because disabling
	/// a MonoBehaviour does not stop its InvokeRepeating calls.
	/// </summary>
	public virtual void DeActivate()
	{
		TargetingControl.CancelInvoke("ScanForTarget");
		TargetingControl.enabled = false;
		FireControl.CancelInvoke("ShouldIFire");
		FireControl.enabled = false;
	}

	public virtual void Main()
	{
	}
}
