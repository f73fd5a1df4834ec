/*
 * Drives the logo, loader, intro, score and ending screen scripts frame by frame and checks which
 * level each one loads and when, along with the one-shot sounds, camera moves and self-removal
 * they perform along the way. Until reports the next entry added to Application.loadHistory and
 * the time it took, and RunTo advances to an absolute clock time. A chain of screens is checked by
 * spawning the next screen after each load, so each Until call times only that screen. The Intro
 * helper measures from clock zero after its own reset.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensChainTests : GameTest
{
	// Runs frames until the next level load; the level and the seconds since t0 (else since now), down to a tenth
	// (each wait ends on the first frame at or past its time).
	static string Until(float t0 = -1f)
	{
		// The count taken before running lets the loop stop on the first new load; the 3600-frame
		// cap ends the wait for a screen that never loads, and the result then shows the last
		// earlier load.
		int n = Application.loadHistory.Count;
		if (t0 < 0f) t0 = Time.time;
		for (int i = 0; i < 60 * 60 && Application.loadHistory.Count == n; i++) Host.Run(1);
		// LastOrDefault yields null on an empty history, which prints as nothing. Time is floored
		// to a tenth, so 5.03 s gives 50.3, then 50, then "5.0"; the invariant culture keeps the
		// dot.
		return Application.loadHistory.LastOrDefault() + " " + (Math.Floor((Time.time - t0) * 10) / 10).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
	}

	// Runs frames until the clock (from the test's start) reaches seconds.
	static void RunTo(float seconds)
	{
		while (Time.time < seconds) Host.Run(1);
	}

	/// <summary>
	/// The long length keeps each "One shot audio" object alive for the rest of a test, so OneShots
	/// counts every sound played so far, not just those still sounding.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name, length = 100f }; }
	static int OneShots() { return Host.GameObjects.Count(g => g.name == "One shot audio"); }
	/// <summary>
	/// Unity objects convert to false once destroyed, so this tells whether a script has removed
	/// itself.
	/// </summary>
	static bool Alive(Component c) { return c; }

	[Fact]
	public void TheChainRunsFromTheLogoThroughTheIntrosAndScoresToTheEndingScore()
	{
		Spawn<scriptCompanyLogo>("Logo", l => l.MMLogo = new Texture2D(282, 120) { name = "Logo" });
		Host.Run(1);
		Assert.Equal(60, Application.targetFrameRate);
		// The 282-wide logo drawn at x = 512 - 141 = 371 is centred on a 1024-wide screen.
		Assert.Contains(GUI.Drawn, r => r.Kind == "DrawTexture" && r.Text == "Logo" && r.rect.x == 1024 / 2 - 141);
		Assert.Equal("AlphaSquadronMainMenu 5.0", Until());

		Spawn<scriptLevel3Score>("Score");
		Assert.Equal("Level4Intro 6.0", Until());
		Spawn<scriptLevel4Intro>("Intro");
		Assert.Equal("Level4 6.0", Until());
		Spawn<scriptLevel4Score>("Score");
		Assert.Equal("Level5Intro 6.0", Until());
		Spawn<scriptLevel5Intro>("Intro");
		Assert.Equal("Level5 6.0", Until());
		Spawn<scriptCamMoveLevel5Ending2>("EndingCam", c => c.ShipFlyby = Clip("Flyby"));
		// The ending camera loads the score level 34 s after it starts, so its own flyby sequence
		// sets the pace.
		Assert.Equal("Level5Score 34.0", Until());
	}

	[Fact]
	public void TheLoaderWakesItsObjectsThenLoadsLevelOne()
	{
		var a = new GameObject("A");
		new GameObject("A child").transform.parent = a.transform;
		a.transform.GetChild(0).gameObject.SetActive(false);
		a.SetActive(false);
		Spawn<scriptLoader>("Loader", l => l.tbObjects = new[] { a });
		Host.Run(1);
		// Both the object and its inactive child are off before the loader runs; after one frame
		// the child is active in the hierarchy, so the loader has switched on both.
		Assert.True(a.transform.GetChild(0).gameObject.activeInHierarchy);
		Assert.Equal("Level1 1.0", Until());

		// With no tbObjects assigned, the loader must still reach Level1 after one second.
		Host.Reset();
		Spawn<scriptLoader>("Loader");
		Assert.Equal("Level1 1.0", Until());
	}

	[Fact]
	public void IntroCamerasPlayTheirLinesAndLoadTheirLevelOnTime()
	{
		// Runs to a tenth before the expected load, counts the sounds played by then, then times
		// the load from zero; "Level2 14.0 3" means three sounds by 13.9 s and a load at 14.0.
		string Intro<T>(float seconds, Action<T> setup) where T : Component
		{
			Host.Reset();
			Spawn<T>("IntroCam", setup);
			RunTo(seconds - 0.1f);
			int clips = OneShots();
			return Until(0f) + " " + clips;
		}
		Assert.Equal("Level1 14.0 0", Intro<scriptCamMoveLevel1Intro1>(14f, c => { }));
		Assert.Equal("Level2 14.0 3", Intro<scriptCamMoveLevel2IntroB>(14f, c => { c.TieFlyby = Clip("Tie"); c.PickUp = Clip("PickUp"); c.FightersComing = Clip("Fighters"); }));
		Assert.Equal("Level3 15.0 2", Intro<scriptCamMoveLevel3IntroB>(15f, c => { c.gotOne = Clip("GotOne"); c.Hit = Clip("Hit"); }));
		Assert.Equal("Level4 8.1 3", Intro<scriptCamMoveLevel4Intro2>(8.1f, c => c.XwingBy = Clip("XwingBy")));
	}

	[Fact]
	public void IntroShotsMoveAndTakeThemselvesAwayOnCue()
	{
		var mainCam = new GameObject("MainCam");
		mainCam.SetActive(false);
		var descend = Spawn<scriptCamMoveLevel1Intro1>("Cam1");
		var sweep = Spawn<scriptCamMoveLevel2IntroA>("Cam2A", c => c.XwingFlyby = Clip("Flyby"));
		var hold = Spawn<scriptCamMoveLevel3IntroA>("Cam3A");
		var roll = Spawn<scriptCamMoveLevel4Intro1>("Cam4", c => c.MainCam = mainCam);
		var slide = Spawn<scriptCamMoveLevel5Intro1>("Cam5");
		var voices = Spawn<scriptCamMoveLevel5Intro2>("Cam5B", c => { c.Stabilize = Clip("Stabilize"); c.TakeThem = Clip("TakeThem"); });
		var wing2 = Spawn<scriptXwingLevel2Intro>("Wing2");
		var wing5 = Spawn<scriptXwingLevel5Intro1>("Wing5");
		Host.Run(1);
		// Of the eight shots, exactly one plays a sound on the first frame.
		Assert.Equal(1, OneShots());

		RunTo(2f);
		// Each shot moves at a fixed rate, so its position is rate times elapsed time: the
		// descending camera is at -0.5 after 2 s.
		Assert.Equal(-0.25f * Time.time, descend.transform.position.y, 3);
		Assert.Equal(65.4f * Time.time, sweep.transform.position.x, 2);
		Assert.Equal(-10f * Time.time, slide.transform.position.x, 3);
		Assert.Equal(65.5f * Time.time, wing2.transform.position.z, 2);
		Assert.Equal(2, OneShots());
		RunTo(3.3f);
		Assert.True(mainCam.activeSelf);
		RunTo(3.7f);
		Assert.False(Alive(roll));
		RunTo(5.5f);
		Assert.Equal(0.001f, wing5.uporDown);
		RunTo(6.1f);
		Assert.False(Alive(slide));
		Assert.True(Alive(hold) && Alive(sweep) && Alive(wing2) && Alive(wing5));
		// Sinking at 0.25 per second, the camera reaches -1.1 at 4.4 s; still reading -1.1 at 6.1
		// s shows it stops there.
		Assert.Equal(-1.1f, descend.transform.position.y);
		RunTo(7.1f);
		Assert.False(Alive(hold) || Alive(sweep) || Alive(wing2) || Alive(wing5));
		Assert.True(Alive(descend) && Alive(voices));
		Assert.Equal(3, OneShots());
		// None of these shots loads a level.
		Assert.Empty(Application.loadHistory);
	}

	[Fact]
	public void TheEndingBlowsUpTheStationWhileTheCameraTurnsAway()
	{
		var blast = Host.CreatePrefab("Explosion");
		var station = Spawn<scriptDeathStarLevel5Ending>("DeathStar", d =>
		{
			d.transform.position = new Vector3(0, 50, 900);
			d.Explosion = blast.transform;
			d.ExplosionAudio = Clip("Boom");
		});
		var cam = Spawn<scriptCamMoveLevel5Ending>("EndingCam");
		// The station explodes between 6.4 s and 6.6 s at its own position, playing one sound.
		RunTo(6.4f);
		Assert.True(Alive(station));
		Assert.Null(GameObject.Find("Explosion(Clone)"));
		RunTo(6.6f);
		Assert.False(Alive(station));
		Assert.Equal(new Vector3(0, 50, 900), GameObject.Find("Explosion(Clone)").transform.position);
		Assert.Equal(1, OneShots());
		Assert.NotEqual(0f, cam.transform.eulerAngles.y);
		// The ending camera removes itself between 13.9 s and 14.1 s.
		RunTo(13.9f);
		Assert.True(Alive(cam));
		RunTo(14.1f);
		Assert.False(Alive(cam));
	}

	[Fact]
	public void IntroAndScoreTitlesBlinkInTheFirstHalfOfEachSecond()
	{
		Spawn<scriptLevel3Score>("S3");
		Spawn<scriptLevel4Intro>("I4");
		Spawn<scriptLevel4Score>("S4");
		Spawn<scriptLevel5Intro>("I5");
		// At 1.2 s, in the first half of the second, all four titles are drawn; at 1.7 s none is.
		RunTo(1.2f);
		Assert.Equal(new[] { "Level 3 Score", "Level 4 Intro", "Level 4 Score", "Level 5 Intro" }, GUI.Drawn.Select(r => r.Text).OrderBy(t => t));
		RunTo(1.7f);
		Assert.Empty(GUI.Drawn);
	}
}
