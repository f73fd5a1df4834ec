/*
 * Turns on one or two cutscene models from the Actors array, chosen by the ship name in the static
 * MissionManager.SelectedShip, which is read once in Start. A player actor maps each of the 37
 * recognised names to its own slot, 0 through 36. Any other actor uses the E15, EB2, E17 and E22
 * flags to pick a five-slot block starting at 0, 5, 10 or 15. For E15, EB2, E17 and E22 ships the
 * name's suffix picks the slot inside that block, while Hadian and EC4 ships always get the
 * block's first slot. Nothing is ever switched off, and an unrecognised name activates nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class CutsceneActor : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from the MissionManager component on the scene object named MissionManager;
	/// the ship choice is read from the static MissionManager.SelectedShip, not through this
	/// reference.
	/// </summary>
	public MissionManager MissionCMD;

	/// <summary>
	/// Must follow the fixed slot order that Start indexes. A player actor needs at least 37
	/// entries: five each for E15, EB2, E17 and E22 at 0-19, four each for the Hadian warbird,
	/// bomber and interceptor at 20-31, and five for the EC4 shuttle at 32-36. Other actors need at
	/// least 5, 10, 15 or 20 entries for the E15, EB2, E17 or E22 block. A shorter array throws
	/// IndexOutOfRangeException when a higher slot is reached.
	/// </summary>
	public GameObject[] Actors;

	/// <summary>
	/// When set, Start uses the one-to-one 37-slot mapping and returns before the E15, EB2, E17 and
	/// E22 flags are read.
	/// </summary>
	public bool IsPlayerActor;

	/// <summary>
	/// Defaults to true, so a non-player actor shows the block at slots 0-4 unless this is cleared
	/// in the Inspector; it also wins over EB2, which is only checked in the else branch.
	/// </summary>
	public bool E15 = true;

	/// <summary>
	/// Selects slots 5-9, but only when E15 is false.
	/// </summary>
	public bool EB2;

	/// <summary>
	/// Checked separately from E15 and EB2, so it can activate a second object, from slots 10-14,
	/// alongside the first block.
	/// </summary>
	public bool E17;

	/// <summary>
	/// Selects slots 15-19, but only when E17 is false.
	/// </summary>
	public bool E22;

	public bool Warbird;

	public bool Bomber;

	public bool Interceptor;

	public bool Shuttle;

	/// <summary>
	/// Runs once when the component starts and only ever calls SetActive(true), so every entry that
	/// isn't chosen keeps whatever active state it already had in the scene.
	/// </summary>
	public virtual void Start()
	{
		// GameObject.Find returns null when no active object has this name, and the GetComponent
		// call then throws before any actor is enabled.
		MissionCMD = (MissionManager)GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));
		// In the player branch the slot is the name's position in the list below. For example,
		// "E17 INTERCEPTOR-G" is the third variant of the third group, so it gets 10 + 2 = slot
		// 12.
		if (IsPlayerActor)
		{
			// Every comparison uses string ==, which is ordinal and case-sensitive, so a null or
			// differently cased SelectedShip matches no branch and nothing is activated.
			if (MissionManager.SelectedShip == "E15 STARFIGHTER")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-B")
			{
				Actors[1].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-G")
			{
				Actors[2].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-W")
			{
				Actors[3].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-Y")
			{
				Actors[4].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER")
			{
				// The EB2 group follows the five E15 slots, so its plain name starts at slot 5.
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-B")
			{
				Actors[6].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-G")
			{
				Actors[7].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-W")
			{
				Actors[8].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-Y")
			{
				Actors[9].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-B")
			{
				Actors[11].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-G")
			{
				Actors[12].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-W")
			{
				Actors[13].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-Y")
			{
				Actors[14].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-B")
			{
				Actors[16].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-G")
			{
				Actors[17].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-W")
			{
				Actors[18].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-Y")
			{
				Actors[19].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD")
			{
				// The Hadian groups have four variants each (the plain name, -D, -F and -S), so
				// these three groups take slots 20-23, 24-27 and 28-31.
				Actors[20].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-D")
			{
				Actors[21].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-F")
			{
				Actors[22].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-S")
			{
				Actors[23].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER")
			{
				Actors[24].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-D")
			{
				Actors[25].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-F")
			{
				Actors[26].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-S")
			{
				Actors[27].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR")
			{
				Actors[28].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-D")
			{
				Actors[29].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-F")
			{
				Actors[30].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-S")
			{
				Actors[31].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE")
			{
				// The EC4 shuttle group has five variants, ending with -H at slot 36, the highest
				// index this method reads.
				Actors[32].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-D")
			{
				Actors[33].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-F")
			{
				Actors[34].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-S")
			{
				Actors[35].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-H")
			{
				Actors[36].SetActive(true);
			}
		}
		// This check is separate from the player chain and ends the method for player actors, so
		// the flag blocks below can't activate a second object for them.
		if (IsPlayerActor)
		{
			return;
		}
		// This is block 0-4. For the E15, EB2, E17 and E22 groups the suffix alone picks the
		// offset: plain 0, -B 1, -G 2, -W 3, -Y 4. For example, "EB2 STAR BOMBER-W" and "E15
		// STARFIGHTER-W" both enable slot 3.
		if (E15)
		{
			if (MissionManager.SelectedShip == "E15 STARFIGHTER")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-B")
			{
				Actors[1].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-G")
			{
				Actors[2].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-W")
			{
				Actors[3].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-Y")
			{
				Actors[4].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER")
			{
				// The EB2 variants reuse slots 0-4 here rather than 5-9 as in the player chain, so
				// the block flag decides the range, not the ship group.
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-B")
			{
				Actors[1].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-G")
			{
				Actors[2].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-W")
			{
				Actors[3].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-Y")
			{
				Actors[4].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-B")
			{
				Actors[1].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-G")
			{
				Actors[2].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-W")
			{
				Actors[3].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-Y")
			{
				Actors[4].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-B")
			{
				Actors[1].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-G")
			{
				Actors[2].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-W")
			{
				Actors[3].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-Y")
			{
				Actors[4].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD")
			{
				// Every Hadian and EC4 variant falls back to this block's first slot, 0, whatever
				// its suffix.
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-D")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-F")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-S")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-D")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-F")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-S")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-D")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-F")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-S")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-D")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-F")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-S")
			{
				Actors[0].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-H")
			{
				Actors[0].SetActive(true);
			}
		}
		else if (EB2)
		{
			// Reached only when E15 is false. It uses the same offsets as the E15 block plus 5, so
			// "E22 ASSAULT FIGHTER-Y" gives 5 + 4 = slot 9.
			if (MissionManager.SelectedShip == "E15 STARFIGHTER")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-B")
			{
				Actors[6].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-G")
			{
				Actors[7].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-W")
			{
				Actors[8].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-Y")
			{
				Actors[9].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-B")
			{
				Actors[6].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-G")
			{
				Actors[7].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-W")
			{
				Actors[8].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-Y")
			{
				Actors[9].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-B")
			{
				Actors[6].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-G")
			{
				Actors[7].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-W")
			{
				Actors[8].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-Y")
			{
				Actors[9].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-B")
			{
				Actors[6].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-G")
			{
				Actors[7].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-W")
			{
				Actors[8].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-Y")
			{
				Actors[9].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD")
			{
				// Hadian and EC4 ships all fall back to slot 5 in this block.
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-D")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-F")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-S")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-D")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-F")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-S")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-D")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-F")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-S")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-D")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-F")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-S")
			{
				Actors[5].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-H")
			{
				Actors[5].SetActive(true);
			}
		}
		// This starts a new if rather than continuing the else-if above. With E15 left at its
		// default true and E17 set, a selected "E15 STARFIGHTER-B" enables both slot 1 and slot
		// 11.
		if (E17)
		{
			// The offsets are the same as above plus 10: from 10 for a plain name through 14 for
			// -Y, for the E15, EB2, E17 and E22 groups.
			if (MissionManager.SelectedShip == "E15 STARFIGHTER")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-B")
			{
				Actors[11].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-G")
			{
				Actors[12].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-W")
			{
				Actors[13].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-Y")
			{
				Actors[14].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-B")
			{
				Actors[11].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-G")
			{
				Actors[12].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-W")
			{
				Actors[13].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-Y")
			{
				Actors[14].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-B")
			{
				Actors[11].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-G")
			{
				Actors[12].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-W")
			{
				Actors[13].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-Y")
			{
				Actors[14].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-B")
			{
				Actors[11].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-G")
			{
				Actors[12].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-W")
			{
				Actors[13].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-Y")
			{
				Actors[14].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD")
			{
				// Hadian and EC4 ships fall back to slot 10 in this block.
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-D")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-F")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-S")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-D")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-F")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-S")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-D")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-F")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-S")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-D")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-F")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-S")
			{
				Actors[10].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-H")
			{
				Actors[10].SetActive(true);
			}
		}
		else if (E22)
		{
			// Reached only when E17 is false. It uses the offsets plus 15, so "E17 INTERCEPTOR-W"
			// gives 15 + 3 = slot 18.
			if (MissionManager.SelectedShip == "E15 STARFIGHTER")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-B")
			{
				Actors[16].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-G")
			{
				Actors[17].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-W")
			{
				Actors[18].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E15 STARFIGHTER-Y")
			{
				Actors[19].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-B")
			{
				Actors[16].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-G")
			{
				Actors[17].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-W")
			{
				Actors[18].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EB2 STAR BOMBER-Y")
			{
				Actors[19].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-B")
			{
				Actors[16].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-G")
			{
				Actors[17].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-W")
			{
				Actors[18].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E17 INTERCEPTOR-Y")
			{
				Actors[19].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-B")
			{
				Actors[16].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-G")
			{
				Actors[17].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-W")
			{
				Actors[18].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "E22 ASSAULT FIGHTER-Y")
			{
				Actors[19].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD")
			{
				// Hadian and EC4 ships fall back to slot 15 in this block.
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-D")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-F")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN WARBIRD-S")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-D")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-F")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN BOMBER-S")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-D")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-F")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "HADIAN INTERCEPTOR-S")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-D")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-F")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-S")
			{
				Actors[15].SetActive(true);
			}
			else if (MissionManager.SelectedShip == "EC4 SHUTTLE-H")
			{
				// When none of E15, EB2, E17 or E22 is set, none of these chains runs and a
				// non-player actor ends with no object activated.
				Actors[15].SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
