/*
 * Waits one second, then on the first launch writes default progress into PlayerPrefs, and in
 * every case loads the MainMenu scene. A launch counts as first until the FirstSet key holds 1 or
 * more. The reset zeroes the campaign and dogfight keys, every mission medal, the extra missiles
 * and bombs and the career stats. It also sets C1 to 1 and sets the rank text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameLoad : MonoBehaviour {

	public bool FirstTime = true;
	
	public IEnumerator Start () 
	{
		// The wait comes before any key is read, so this scene stays up for at least a second.
		yield return new WaitForSeconds(1);
		
		// GetInt returns 0 for a missing key, so a fresh install keeps FirstTime true; if
		// FirstTime is set to false in the inspector, the reset is skipped regardless.
		if (PlayerPrefs.GetInt("FirstSet") >= 1)
		FirstTime = false;
		
		if (FirstTime)
		{
		PlayerPrefs.SetInt("CAMPAIGN1",0);
		PlayerPrefs.SetInt("CAMPAIGN2",0);
		PlayerPrefs.SetInt("DOGFIGHTS1",0);
		PlayerPrefs.SetInt("DOGFIGHTS2",0);
		
		PlayerPrefs.SetInt("EB2",0);
		PlayerPrefs.SetInt("E17",0);
		PlayerPrefs.SetInt("E22",0);
		
		PlayerPrefs.SetInt("HW",0);
		PlayerPrefs.SetInt("HB",0);
		PlayerPrefs.SetInt("HI",0);
		
		PlayerPrefs.SetInt("EC4",0);
		
		// C1 is the only key in this group written as 1; every other key here starts at 0.
		PlayerPrefs.SetInt("C1",1);
		PlayerPrefs.SetInt("C2",0);
		PlayerPrefs.SetInt("D1",0);
		
		//LEVEL STATS
		PlayerPrefs.SetInt("C1M1Medal",0);
		// Medal keys are named as a prefix, then M, the mission number and Medal: C1 and C2 have 1
		// to 10 and D1 has 1 to 60.
		PlayerPrefs.SetInt("C1M2Medal",0);
		PlayerPrefs.SetInt("C1M3Medal",0);
		PlayerPrefs.SetInt("C1M4Medal",0);
		PlayerPrefs.SetInt("C1M5Medal",0);
		PlayerPrefs.SetInt("C1M6Medal",0);
		PlayerPrefs.SetInt("C1M7Medal",0);
		PlayerPrefs.SetInt("C1M8Medal",0);
		PlayerPrefs.SetInt("C1M9Medal",0);
		PlayerPrefs.SetInt("C1M10Medal",0);
		
		PlayerPrefs.SetInt("C2M1Medal",0);
		PlayerPrefs.SetInt("C2M2Medal",0);
		PlayerPrefs.SetInt("C2M3Medal",0);
		PlayerPrefs.SetInt("C2M4Medal",0);
		PlayerPrefs.SetInt("C2M5Medal",0);
		PlayerPrefs.SetInt("C2M6Medal",0);
		PlayerPrefs.SetInt("C2M7Medal",0);
		PlayerPrefs.SetInt("C2M8Medal",0);
		PlayerPrefs.SetInt("C2M9Medal",0);
		PlayerPrefs.SetInt("C2M10Medal",0);
		
		PlayerPrefs.SetInt("D1M1Medal",0);
		PlayerPrefs.SetInt("D1M2Medal",0);
		PlayerPrefs.SetInt("D1M3Medal",0);
		PlayerPrefs.SetInt("D1M4Medal",0);
		PlayerPrefs.SetInt("D1M5Medal",0);
		PlayerPrefs.SetInt("D1M6Medal",0);
		PlayerPrefs.SetInt("D1M7Medal",0);
		PlayerPrefs.SetInt("D1M8Medal",0);
		PlayerPrefs.SetInt("D1M9Medal",0);
		PlayerPrefs.SetInt("D1M10Medal",0);
		PlayerPrefs.SetInt("D1M11Medal",0);
		PlayerPrefs.SetInt("D1M12Medal",0);
		PlayerPrefs.SetInt("D1M13Medal",0);
		PlayerPrefs.SetInt("D1M14Medal",0);
		PlayerPrefs.SetInt("D1M15Medal",0);
		PlayerPrefs.SetInt("D1M16Medal",0);
		PlayerPrefs.SetInt("D1M17Medal",0);
		PlayerPrefs.SetInt("D1M18Medal",0);
		PlayerPrefs.SetInt("D1M19Medal",0);
		PlayerPrefs.SetInt("D1M20Medal",0);
		PlayerPrefs.SetInt("D1M21Medal",0);
		PlayerPrefs.SetInt("D1M22Medal",0);
		PlayerPrefs.SetInt("D1M23Medal",0);
		PlayerPrefs.SetInt("D1M24Medal",0);
		PlayerPrefs.SetInt("D1M25Medal",0);
		PlayerPrefs.SetInt("D1M26Medal",0);
		PlayerPrefs.SetInt("D1M27Medal",0);
		PlayerPrefs.SetInt("D1M28Medal",0);
		PlayerPrefs.SetInt("D1M29Medal",0);
		PlayerPrefs.SetInt("D1M30Medal",0);
		PlayerPrefs.SetInt("D1M31Medal",0);
		PlayerPrefs.SetInt("D1M32Medal",0);
		PlayerPrefs.SetInt("D1M33Medal",0);
		PlayerPrefs.SetInt("D1M34Medal",0);
		PlayerPrefs.SetInt("D1M35Medal",0);
		PlayerPrefs.SetInt("D1M36Medal",0);
		PlayerPrefs.SetInt("D1M37Medal",0);
		PlayerPrefs.SetInt("D1M38Medal",0);
		PlayerPrefs.SetInt("D1M39Medal",0);
		PlayerPrefs.SetInt("D1M40Medal",0);
		PlayerPrefs.SetInt("D1M41Medal",0);
		PlayerPrefs.SetInt("D1M42Medal",0);
		PlayerPrefs.SetInt("D1M43Medal",0);
		PlayerPrefs.SetInt("D1M44Medal",0);
		PlayerPrefs.SetInt("D1M45Medal",0);
		PlayerPrefs.SetInt("D1M46Medal",0);
		PlayerPrefs.SetInt("D1M47Medal",0);
		PlayerPrefs.SetInt("D1M48Medal",0);
		PlayerPrefs.SetInt("D1M49Medal",0);
		PlayerPrefs.SetInt("D1M50Medal",0);
		PlayerPrefs.SetInt("D1M51Medal",0);
		PlayerPrefs.SetInt("D1M52Medal",0);
		PlayerPrefs.SetInt("D1M53Medal",0);
		PlayerPrefs.SetInt("D1M54Medal",0);
		PlayerPrefs.SetInt("D1M55Medal",0);
		PlayerPrefs.SetInt("D1M56Medal",0);
		PlayerPrefs.SetInt("D1M57Medal",0);
		PlayerPrefs.SetInt("D1M58Medal",0);
		PlayerPrefs.SetInt("D1M59Medal",0);
		PlayerPrefs.SetInt("D1M60Medal",0);
		
		
		// player settings
		PlayerPrefs.SetInt("ExtraMissiles",0);
		PlayerPrefs.SetInt("ExtraBombs",0);
		
		//stats
		PlayerPrefs.SetString("Rank","2nd Lieutenant");
		PlayerPrefs.SetInt("HIGHSCORE",0);
		PlayerPrefs.SetInt("TOTALENEMIES",0);
		PlayerPrefs.SetInt("TOTALSTRUCTURES",0);
		PlayerPrefs.SetInt("TOTALTURRETS",0);
		PlayerPrefs.SetInt("TOTALTIME",0);
		PlayerPrefs.SetInt("LIVESLOST",0);
		// FirstSet is written last, so if the run stops before this point, the whole reset repeats
		// on the next launch.
		PlayerPrefs.SetInt("FirstSet",1);
		}
		
		// This runs on every launch, after the reset when one ran; a scene named MainMenu must be
		// in the build's scene list for the load to succeed.
		Application.LoadLevel("MainMenu");
		
	}
	

}
