/*
 * Copies the static dogfight settings into this scene's MissionManager when Start runs; since the
 * values are static they outlive any single scene, so the last values set are the ones used.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class DogFightManager : MonoBehaviour
{
	[NonSerialized]
	public static int DogFightMission = 1;

	[NonSerialized]
	public static int SquadSize = 3;

	[NonSerialized]
	public static scriptTiefighter EnemyCraft;

	[NonSerialized]
	public static int Waves;

	[NonSerialized]
	public static bool EasyAI = true;

	[NonSerialized]
	public static bool Wingmen;

	[NonSerialized]
	public static GameObject LeftWingman;

	[NonSerialized]
	public static GameObject RightWingman;

	[NonSerialized]
	public static bool MediumAI;

	[NonSerialized]
	public static bool HardAI;

	public MissionManager MissionManagerCMD;

	public virtual void Start()
	{
		// Boo's runtime addition joins the string and the int, so mission 1 gives "DOGFIGHT
		// MISSION 1".
		MissionManagerCMD.MissionTitle = RuntimeServices.op_Addition("DOGFIGHT MISSION ", (object)DogFightMission);
		MissionManagerCMD.MissionNum = DogFightMission;
		MissionManagerCMD.LeftWingman = LeftWingman;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a profile without either key gets
		// ARIES.
		if (PlayerPrefs.GetInt("C1") >= 6 || PlayerPrefs.GetInt("C2") >= 1)
		{
			MissionManagerCMD.LeftWingmanCharacter = Characters.SELINA;
		}
		else
		{
			MissionManagerCMD.LeftWingmanCharacter = Characters.ARIES;
		}
		MissionManagerCMD.RightWingman = RightWingman;
		MissionManagerCMD.Squad1EnemyPrefab = EnemyCraft;
		MissionManagerCMD.Squad1Size = SquadSize;
		MissionManagerCMD.Squadron1Waves = Waves;
	}

	public virtual void Main()
	{
	}
}
