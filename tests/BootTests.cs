/*
 * Boots GameLoad on a fresh host: no scene loads within 59 frames, MainMenu loads by frame 64 with
 * first-launch defaults saved, and a second boot leaves saved progress intact.
 */
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void FirstLaunchWritesDefaultsOnceThenLoadsMainMenu()
	{
		Spawn<GameLoad>("GameLoad");
		Host.Run(59);
		Assert.Empty(Application.loadHistory);
		Host.Run(5);
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
		Assert.Equal(1, PlayerPrefs.GetInt("FirstSet"));
		Assert.Equal(1, PlayerPrefs.GetInt("C1"));
		Assert.Equal("2nd Lieutenant", PlayerPrefs.GetString("Rank"));

		// A later start keeps the progress made since.
		PlayerPrefs.SetInt("C1M1Medal", 3);
		// The medal assertion below relies on PlayerPrefs outliving this reset.
		Host.Reset();
		Spawn<GameLoad>("GameLoad");
		Host.Run(65);
		Assert.Equal(3, PlayerPrefs.GetInt("C1M1Medal"));
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
	}
}
