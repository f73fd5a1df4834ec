/*
 * Checks the attract-mode demo, where the mission flies itself behind the menu. Demo builds a
 * mission world with attract mode on, two wingmen and three one-ship squads that share one fighter
 * prefab, and both tests start from it. The first test activates the mission with music muted and
 * checks which UI, HUD and radar parts stay hidden, how the player's steering and the camera are
 * set, and that the volume stays at zero. The second seeds Random and follows the music fade-in,
 * then the camera's moves between actors over 56 seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionAttractTests : GameTest
{
	static MissionWorld Demo()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.AttractMode = true;
		m.LeftWingman = w.Wingman("WingL", true);
		m.RightWingman = w.Wingman("WingR", false);
		// One prefab and a size of one for each squad is why the first test expects exactly three
		// fighters in the scene.
		m.Squad1EnemyPrefab = m.Squad2EnemyPrefab = m.Squad3EnemyPrefab = w.Fighter();
		m.Squad1Size = m.Squad2Size = m.Squad3Size = 1;
		// The camera's listener starts off; the first test checks that it is back on half a second
		// into play.
		Camera.main.GetComponent<AudioListener>().enabled = false;
		return w;
	}

	[Fact]
	public void TheDemoFliesItselfWithTheMenuUpAndMutedMusicSilenced()
	{
		MissionWorld w = Demo();
		MusicVolumeCMD.MusicMuted = true;
		MissionManager m = w.Mission;
		m.gameObject.SetActive(true);
		// Audio is already paused and silent when the mission object is activated, before any
		// frame has run.
		Assert.True(AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		Host.Run(5);

		Assert.False(AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, Camera.main.audio.volume);
		Assert.True(m.PlayerCMD.AttractMode);
		Assert.True(w.Manager.AttractMode);
		Assert.Equal(3, MissionWorld.Fighters().Length);
		Assert.False(m.NavPoint1.activeSelf);
		Assert.All(m.HUDElements, h => Assert.False(h.activeSelf));
		Assert.False(m.ControlStick.activeSelf);
		Assert.False(m.GameUI.activeSelf);
		Assert.True(m.MenuUI.activeSelf);
		Assert.False(m.RadarOBJ.GetComponentInChildren<Camera>().enabled);
		Assert.Null(GameObject.Find("RadarBGCamera"));
		scriptSeekSteer steer = w.Player.GetComponent<scriptSeekSteer>();
		Assert.True(steer.RandomWaypoints && steer.loop);
		Assert.Equal(21f, steer.waypointRadius);
		// The camera and the CamTarget are both parented to m.w1 at first; the second test shows
		// that the parent changes later.
		Assert.Same(m.w1.transform, Camera.main.transform.parent);
		Assert.Same(m.w1.transform, m.PlayerCMD.CamTarget.transform.parent);
		Assert.Equal(4f, m.PlayerCMD.CamTarget.GetComponent<scriptRotationLoop>().rotationsPerMinute);
		// No radio in the demo.
		Assert.False(m.CMDHUDMsg.activeSelf);
		MissionWorld.Seconds(0.5f);
		Assert.True(Camera.main.GetComponent<AudioListener>().enabled);
		Assert.True(Camera.main.audio.isPlaying);
		Assert.Equal(0f, Camera.main.audio.volume);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void TheDemoMusicFadesInAndTheCameraMovesToAnotherActorEverySevenSeconds()
	{
		// A fixed seed makes the camera's choice of actors repeat from run to run.
		Random.seed = 3;
		MissionWorld w = Demo();
		MusicVolumeCMD.MusicVolSlider = 0.4f;
		MissionManager m = w.Mission;
		w.Start(60);
		// With the slider at 0.4, the volume is partway up right after start (between 0.15 and
		// 0.25) and reaches 0.4 within another 1.1 seconds.
		Assert.InRange(Camera.main.audio.volume, 0.15f, 0.25f);
		MissionWorld.Seconds(1.1f);
		Assert.Equal(0.4f, Camera.main.audio.volume);

		var parents = new System.Collections.Generic.HashSet<Transform>();
		// Eight seven-second waits each sample the camera's parent. At least two different parents
		// must appear, all from w1, w2 or w.Manager.gos, and the CamTarget must always share the
		// camera's parent.
		for (int i = 0; i < 8; i++)
		{
			MissionWorld.Seconds(7);
			parents.Add(Camera.main.transform.parent);
			Assert.Same(Camera.main.transform.parent, m.PlayerCMD.CamTarget.transform.parent);
		}
		Assert.True(parents.Count >= 2);
		Assert.Subset(new System.Collections.Generic.HashSet<Transform>(new[] { m.w1.transform, m.w2.transform }.Concat(w.Manager.gos.Select(g => g.transform))), parents);
	}
}
