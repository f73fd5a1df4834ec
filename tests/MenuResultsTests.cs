/*
 * Drives the results and profile screens by setting the static result fields and PlayerPrefs
 * first, then reading back the labels, medals and promotion banner that the scripts fill in.
 * Screen builds each scene by reflection and gives every public UILabel field a fresh label. The
 * banner and the three medals start hidden, so a test can see exactly what the script switched on.
 * Statics and prefs must be in place before Screen is called. The host is stepped between checks,
 * so the order of set-up, Run and assertions matters.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuResultsTests : GameTest
{
	static readonly string[] Ranks = Enumerable.Range(0, 10).Select(i => "Rank" + i).ToArray();
	/// <summary>
	/// Thresholds[i] is the high score that Ranks[i] needs to move up one step. There are nine
	/// entries for ten ranks, so Rank9 has no threshold and cannot be passed, as the top-rank check
	/// below asserts.
	/// </summary>
	static readonly int[] Thresholds = { 20000, 60000, 120000, 250000, 500000, 750000, 1000000, 1500000, 2000000 };

	/// <summary>
	/// Inactive objects let an assertion tell a step that shows something apart from the default
	/// state.
	/// </summary>
	static GameObject Hidden(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	// The results scene: a label per stat, the promotion banner and three medals, hidden.
	static Results Screen()
	{
		return Spawn<Results>("Results", r =>
		{
			foreach (var f in typeof(Results).GetFields().Where(f => f.FieldType == typeof(UILabel)))
				f.SetValue(r, new GameObject(f.Name).AddComponent<UILabel>());
			r.Promotion = Hidden("Promotion");
			r.BronzeMedal = Hidden("BronzeMedal");
			r.SilverMedal = Hidden("SilverMedal");
			r.GoldMedal = Hidden("GoldMedal");
			r.PlayerRanks = Ranks;
		});
	}

	static string Medals(Results r)
	{
		// Returns the names of the active medals joined by commas. An empty string means no medal
		// is shown.
		return string.Join(",", new[] { r.BronzeMedal, r.SilverMedal, r.GoldMedal }.Where(m => m.activeSelf).Select(m => m.name));
	}

	[Fact]
	public void ResultsShowStatsThenMedalThenPromotionAndContinueToMenu()
	{
		Results.MissionName = "MISSION 4";
		Results.CompletionTime = 125;
		Results.EnemiesDestroyed = 17;
		Results.EnemyStructures = 3;
		Results.LivesLost = 1;
		Results.MissionScore = 8400;
		Results.Medal = 2;
		PlayerPrefs.SetString("Rank", Ranks[0]);
		PlayerPrefs.SetInt("HIGHSCORE", 70000);
		Results r = Screen();
		// One step fills the labels. A time of 125 seconds is 2 minutes 5 seconds, shown as 02:05.
		Host.Run(1);
		Assert.Equal(new[] { "MISSION 4", "02:05", "17", "3", "1", "8400" },
			new[] { r.MName, r.CTime, r.EDestroyed, r.FLost, r.LLost, r.MScore }.Select(l => l.text));
		Assert.Equal("", Medals(r));

		// After 62 more steps the Medal = 2 case shows silver. The 70000 high score clears Rank0's
		// 20000 threshold, but the banner only appears in a later step.
		Host.Run(62);
		Assert.Equal("SilverMedal", Medals(r));
		Assert.False(r.Promotion.activeSelf);

		Host.Run(60);
		Assert.True(r.Promotion.activeSelf);
		// The banner text is the new rank followed by "!", and the new rank is written back to the
		// Rank pref.
		Assert.Equal("Rank1!", r.Rank.text);
		Assert.Equal(Ranks[1], PlayerPrefs.GetString("Rank"));

		// Continue, sent as a message, leaves MainMenu as the only entry in the load history.
		r.gameObject.SendMessage("Continue");
		Host.Run(1);
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
	}

	[Fact]
	public void MedalShowsOnlyForBronzeSilverOrGold()
	{
		// Medal values 1, 2 and 3 map to bronze, silver and gold. Values 0 and 4 show nothing.
		string[] expected = { "", "BronzeMedal", "SilverMedal", "GoldMedal", "" };
		for (int medal = 0; medal <= 4; medal++)
		{
			Results.Medal = medal;
			Results r = Screen();
			r.ResultsMedal();
			Assert.Equal(expected[medal], Medals(r));
		}
	}

	[Fact]
	public void EachRankNeedsItsScoreAndPromotesOneStep()
	{
		for (int rank = 0; rank < Thresholds.Length; rank++)
		{
			PlayerPrefs.SetString("Rank", Ranks[rank]);
			// One below the threshold keeps the rank and the banner stays hidden. The threshold
			// itself promotes, so the comparison is inclusive: Rank0 with 19999 stays, and with
			// 20000 it becomes Rank1.
			PlayerPrefs.SetInt("HIGHSCORE", Thresholds[rank] - 1);
			Results r = Screen();
			r.RankUp();
			Assert.Equal(Ranks[rank], PlayerPrefs.GetString("Rank"));
			Assert.False(r.Promotion.activeSelf);

			PlayerPrefs.SetInt("HIGHSCORE", Thresholds[rank]);
			r.RankUp();
			Assert.Equal(Ranks[rank + 1], PlayerPrefs.GetString("Rank"));
			Assert.True(r.Promotion.activeSelf);
		}
		// The top rank stays; a low rank with a top score still climbs one step.
		Results top = Screen();
		// The loop leaves the Rank pref at Rank9, so this checks the top rank with a score far
		// past the last threshold.
		PlayerPrefs.SetInt("HIGHSCORE", 5000000);
		top.RankUp();
		Assert.Equal(Ranks[9], PlayerPrefs.GetString("Rank"));
		Assert.False(top.Promotion.activeSelf);
		// From Rank2, even 5000000 moves only one step, to Rank3.
		PlayerPrefs.SetString("Rank", Ranks[2]);
		top.RankUp();
		Assert.Equal(Ranks[3], PlayerPrefs.GetString("Rank"));
	}
}

public class MenuProfileTests : GameTest
{
	static Profile Screen()
	{
		return Spawn<Profile>("Profile", p =>
		{
			foreach (var f in typeof(Profile).GetFields().Where(f => f.FieldType == typeof(UILabel)))
				f.SetValue(p, new GameObject(f.Name).AddComponent<UILabel>());
		});
	}

	[Fact]
	public void ProfileShowsTheSavedCareerAndContinuesToMenu()
	{
		PlayerPrefs.SetString("Rank", "Captain");
		PlayerPrefs.SetInt("TOTALTIME", 754);
		PlayerPrefs.SetInt("TOTALENEMIES", 212);
		PlayerPrefs.SetInt("TOTALSTRUCTURES", 9);
		PlayerPrefs.SetInt("LIVESLOST", 4);
		PlayerPrefs.SetInt("HIGHSCORE", 64000);
		Profile p = Screen();
		// 754 seconds is 12 minutes 34 seconds, shown as 12:34. The static FlightTime keeps the
		// raw TOTALTIME seconds.
		Host.Run(1);
		Assert.Equal(new[] { "Captain", "12:34", "212", "9", "4", "64000" },
			new[] { p.RankLBL, p.FTimeLBL, p.EDestroyedLBL, p.FLostLBL, p.LLostLBL, p.GScoreLBL }.Select(l => l.text));
		Assert.Equal(754, Profile.FlightTime);

		p.gameObject.SendMessage("Continue");
		Host.Run(1);
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
	}

	[Fact]
	public void FlightTimeShowsHoursFromTheFirstFullHour()
	{
		// Hours appear only from 3600 up. 3599 is 59:59, 3725 is 1 h 2 min 5 s, and 36061 is 10 h
		// 1 min 1 s, so hours are padded to two digits like the other fields. Start is called
		// directly instead of stepping the host.
		int[] seconds = { 3599, 3600, 3725, 36061 };
		string[] shown = { "59:59", "01:00:00", "01:02:05", "10:01:01" };
		for (int i = 0; i < seconds.Length; i++)
		{
			PlayerPrefs.SetInt("TOTALTIME", seconds[i]);
			Profile p = Screen();
			p.Start();
			Assert.Equal(shown[i], p.FTimeLBL.text);
		}
	}
}
