/*
 * Checks MissionLock buttons on the menu lists. C1, C2 or D1 picks the progress key a button
 * compares its mission number with, and the matching "<list>M<n>Medal" key. Look folds the lock
 * state, the padlock and the shown medal sprite into one string.
 */
using UnityEngine;
using Xunit;

public class MenuMissionLockTests : GameTest
{
	// A mission button with its padlock shown and its medal hidden, as the menu scene holds it.
	static MissionLock Button(int mission, bool c1, bool c2, bool d1)
	{
		return Spawn<MissionLock>("Mission" + mission, l =>
		{
			l.MyMissionNumber = mission;
			l.C1 = c1;
			l.C2 = c2;
			l.D1 = d1;
			l.MyPadlock = new GameObject("Padlock");
			l.MyMedal = new GameObject("Medal");
			l.MyMedal.AddComponent<UISprite>().spriteName = "NoMedal";
			l.MyMedal.SetActive(false);
		});
	}

	static string Look(MissionLock l)
	{
		return (l.Locked ? "locked" : "open") + (l.MyPadlock.activeSelf ? " padlock" : "")
			+ (l.MyMedal.activeSelf ? " " + l.MyMedal.GetComponent<UISprite>().spriteName : "");
	}

	[Fact]
	public void ButtonsUpToTheProgressOpenAndShowTheirMedal()
	{
		// Progress 3 opens missions 2 and 3, and 4 stays locked. Medal value 2 shows SilverMedal,
		// and a mission without a medal key shows none.
		PlayerPrefs.SetInt("C1", 3);
		PlayerPrefs.SetInt("C1M2Medal", 2);
		MissionLock won = Button(2, true, false, false);
		MissionLock reached = Button(3, true, false, false);
		MissionLock ahead = Button(4, true, false, false);
		Host.Run(1);
		Assert.Equal("open SilverMedal", Look(won));
		Assert.Equal("open", Look(reached));
		Assert.Equal("locked padlock", Look(ahead));
	}

	[Fact]
	public void EachListReadsItsOwnProgressAndMedalKeys()
	{
		// Each button must read only its own list's keys. Mission 5 is locked in campaign 1
		// (progress 1) despite its medal key, yet open with BronzeMedal (value 1) in campaign 2.
		// Value 3 shows GoldMedal.
		PlayerPrefs.SetInt("C1", 1);
		PlayerPrefs.SetInt("C2", 5);
		PlayerPrefs.SetInt("D1", 7);
		PlayerPrefs.SetInt("C1M5Medal", 3);
		PlayerPrefs.SetInt("C2M5Medal", 1);
		PlayerPrefs.SetInt("D1M7Medal", 3);
		MissionLock c1 = Button(5, true, false, false);
		MissionLock c2 = Button(5, false, true, false);
		MissionLock d1 = Button(7, false, false, true);
		MissionLock d1Ahead = Button(8, false, false, true);
		MissionLock unplayed = Button(4, false, true, false);
		Host.Run(1);
		Assert.Equal("locked padlock", Look(c1));
		Assert.Equal("open BronzeMedal", Look(c2));
		Assert.Equal("open GoldMedal", Look(d1));
		Assert.Equal("locked padlock", Look(d1Ahead));
		Assert.Equal("open", Look(unplayed));
	}
}
