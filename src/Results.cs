/*
 * Shows end-of-mission figures read from static fields, then reveals a medal and possibly a rank
 * promotion. Start fills the labels, waits one second and calls ResultsMedal, then waits one more
 * second and calls RankUp. RankUp checks the saved HIGHSCORE against fixed thresholds, according
 * to the rank stored in PlayerPrefs. Continue loads the main menu.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Results : MonoBehaviour
{
	/// <summary>
	/// These statics are shared across all instances and are not serialized, so only code ever sets
	/// them.
	/// </summary>
	[NonSerialized]
	public static string MissionName;
	[NonSerialized]
	public static int CompletionTime;
	[NonSerialized]
	public static int EnemiesDestroyed;
	[NonSerialized]
	public static int EnemyStructures;
	[NonSerialized]
	public static int LivesLost;
	[NonSerialized]
	public static int MissionScore;
	[NonSerialized]
	public static bool SecondaryObjective;
	[NonSerialized]
	public static bool TimeObjective;
	[NonSerialized]
	public static int Medal;
	public UILabel MName;
	public UILabel CTime;
	public UILabel EDestroyed;
	public UILabel FLost;
	public UILabel LLost;
	public UILabel MScore;
	public UILabel SecondaryObj;
	public UILabel TimeObj;
	public UILabel Rank;
	public GameObject Promotion;
	public GameObject BronzeMedal;
	public GameObject SilverMedal;
	public GameObject GoldMedal;
	/// <summary>
	/// Ordered from lowest rank to highest; RankUp treats index i+1 as the promotion from index i
	/// and reads up to index 9.
	/// </summary>
	public string[] PlayerRanks;
	public AudioClip RankUpSound;

	public virtual IEnumerator Start()
	{
		MName.text = MissionName;
		// CompletionTime is treated as seconds: 125 gives minutes 2 and seconds 5, shown as
		// "02:05".
		var minutes = CompletionTime / 60;
		var seconds = CompletionTime % 60;
		var textTime = string.Format("{0:00}:{1:00}", minutes, seconds);
		CTime.text = string.Empty + textTime;
		EDestroyed.text = string.Empty + EnemiesDestroyed;
		FLost.text = string.Empty + EnemyStructures;
		LLost.text = string.Empty + LivesLost;
		MScore.text = string.Empty + MissionScore;
		// Staggers the reveal: the medal appears one second after the figures, and the rank check
		// runs one second after that.
		yield return new WaitForSeconds(1f);
		ResultsMedal();
		yield return new WaitForSeconds(1f);
		RankUp();
	}

	public virtual void ResultsMedal()
	{
		// Medal values 1, 2 and 3 map to bronze, silver and gold; any other value shows no medal
		// and plays no sound.
		if (Medal == 1)
		{
			BronzeMedal.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if (Medal == 2)
		{
			SilverMedal.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if (Medal == 3)
		{
			GoldMedal.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
	}

	public virtual void RankUp()
	{
		// A call gives at most one promotion: the chain matches the stored rank against
		// PlayerRanks in order. A player at index 0 with a high score of 2,000,000 therefore rises
		// only to index 1. The rank is compared with exact string equality, so an unset or
		// unlisted rank never promotes.
		if ((PlayerPrefs.GetInt("HIGHSCORE") >= 20000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[0]))
		{
			// The new rank is written back, so the next results screen compares against it and can
			// promote one step further.
			PlayerPrefs.SetString("Rank", PlayerRanks[1]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 60000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[1]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[2]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 120000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[2]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[3]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 250000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[3]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[4]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 500000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[4]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[5]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 750000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[5]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[6]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 1000000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[6]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[7]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 1500000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[7]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[8]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
		else if ((PlayerPrefs.GetInt("HIGHSCORE") >= 2000000) && (PlayerPrefs.GetString("Rank") == PlayerRanks[8]))
		{
			PlayerPrefs.SetString("Rank", PlayerRanks[9]);
			Rank.text = PlayerPrefs.GetString("Rank") + "!";
			Promotion.SetActive(true);
			AudioSource.PlayClipAtPoint(RankUpSound, transform.position);
		}
	}

	public virtual void Continue()
	{
		// LoadLevel loads by scene name, so a scene called "MainMenu" must be included in the
		// build.
		Application.LoadLevel("MainMenu");
	}
}
