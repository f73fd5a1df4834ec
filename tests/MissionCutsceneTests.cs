/*
 * Exercises the mission cutscenes: the intro, started from the loading view or by PlayCutscene1;
 * the ending, started by PlayMsgs once MissionComplete is set; the per-shot camera settings of a
 * Cutscene; how a CutsceneActor picks which model child to show; and how a CutsceneExplosion times
 * its blast. Most tests build a MissionWorld and start it, then advance time with Host.Run for
 * frames or MissionWorld.Seconds for seconds. They then assert which objects are active, which
 * cutscene or HUD text shows, and what Application.loadHistory recorded. Models and Shown build
 * and read the model children of a CutsceneActor.
 */
using System.Linq;
using System.Text.RegularExpressions;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class MissionCutsceneTests : GameTest
{
	[Fact]
	public void AnIntroPlayedToItsEndHandsBackTheShipAndPlaysTheOpeningMessages()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.LeftWingman = w.Wingman("WingL", true);
		m.RightWingman = w.Wingman("WingR", false);
		m.Scene1S1MsgTimes = m.Scene1S2MsgTimes = new[] { 1 };
		m.MissionStartMsgTimes = new[] { 2 };
		w.Intro.Scene1Time = 3;
		w.Intro.Scene2Time = 2;
		// The loading view spins, then starts the intro.
		Camera.main.gameObject.AddComponent<scriptCamAudio>();
		var loading = MissionWorld.Obj("Loading", null, null, false).AddComponent<scriptCameraRotate>();
		loading.Maincamera1 = Camera.main;
		loading.camera2 = MissionWorld.Obj("LoadingCam").AddComponent<Camera>();
		loading.LoadingScreen = MissionWorld.Obj("LoadingScreen");
		loading.MissionCMD = m;
		loading.gameObject.SetActive(true);
		// Kept before starting so the test can check that the mission clip comes back when the
		// intro ends.
		AudioClip missionMusic = Camera.main.audio.clip;
		w.Start(2);
		// Starting leaves the time scale near zero while the loading view shows. After 40 frames
		// it is back to 1 and the intro is running with its own music.
		Assert.True(Time.timeScale < 0.001f);
		Host.Run(40);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(loading.gameObject.activeSelf);
		Assert.True(m.Cutscene1.activeSelf);
		Assert.False(w.Player.activeSelf);
		Assert.False(m.w1.activeSelf);
		Assert.False(m.GameUI.activeSelf);
		Assert.False(m.RadarOBJ.activeSelf);
		Assert.False(m.NavPoint1.activeSelf);
		Assert.True(m.SkipButton.activeSelf);
		Assert.True(m.CutSceneUI.activeSelf);
		Assert.All(m.HUDElements, h => Assert.False(h.activeSelf));
		Assert.Same(w.Intro.CutSceneMusic, Camera.main.audio.clip);

		MissionWorld.Seconds(1.6f);
		Assert.True(m.CutSceneMSG.activeSelf);
		Assert.Equal("25SCENE1_S10", w.CutMsg.text);
		Assert.Equal("ARIES:", m.CPortraitName.text);
		// Cutscene lines go to CutSceneMSG with CPortraitName. The HUD message box stays off until
		// the opening messages begin.
		Assert.False(m.CMDHUDMsg.activeSelf);
		MissionWorld.Seconds(3);
		Assert.Equal("25SCENE1_S20", w.CutMsg.text);

		MissionWorld.Seconds(0.5f);
		Assert.False(m.Cutscene1.activeSelf);
		Assert.True(w.Player.activeSelf);
		Assert.True(m.w1.activeSelf);
		Assert.True(m.GameUI.activeSelf);
		Assert.True(m.RadarOBJ.activeSelf);
		Assert.True(m.NavPoint1.activeSelf);
		Assert.False(m.SkipButton.activeSelf);
		Assert.All(m.HUDElements, h => Assert.True(h.activeSelf));
		// Handing back parents the main camera to the player ship, sets playerAlive and turns the
		// ship's ChaseTarget on.
		Assert.Same(w.Player.transform, Camera.main.transform.parent);
		Assert.Same(missionMusic, Camera.main.audio.clip);
		Assert.True(scriptXwingOpen.playerAlive);
		Assert.True(w.Player.GetComponentInChildren<ChaseTarget>().enabled);

		// The opening messages begin only after the intro has ended, so the HUD box turns on here
		// and not during the cutscene.
		MissionWorld.Seconds(1.6f);
		Assert.True(m.CMDHUDMsg.activeSelf);
		Assert.Equal("25MISSION_START_0", w.HudMsg.text);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void SkippingTheIntroEndsItAtOnceAndPlaysTheOpeningMessagesOnce()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.Scene1S1MsgTimes = m.Scene1S2MsgTimes = new[] { 1 };
		m.MissionStartMsgTimes = new[] { 1 };
		w.Intro.Scene1Time = 3;
		w.Intro.Scene2Time = 2;
		w.Start(2);
		// The intro is started directly, without the loading view.
		m.PlayCutscene1();
		MissionWorld.Seconds(1.6f);
		Assert.Equal("25SCENE1_S10", w.CutMsg.text);

		// The skip button sends Skip to the cutscene.
		m.Cutscene1.SendMessage("Skip");
		// Skip turns off the cutscene text and UI and restores the game UI and player at once; the
		// cutscene object itself is off only two frames later.
		Assert.False(m.CutSceneMSG.activeSelf);
		Assert.False(m.CutSceneUI.activeSelf);
		Assert.True(m.GameUI.activeSelf);
		Assert.True(w.Player.activeSelf);
		Host.Run(2);
		Assert.False(m.Cutscene1.activeSelf);
		MissionWorld.Seconds(6);
		// Exactly one opening line in the log shows that the skip and the intro's own timed end do
		// not both start the opening messages. The second-scene line that was never reached is not
		// logged.
		Assert.Equal(1, Regex.Matches(m.MissionLogOBJ.text, "25MISSION_START_0").Count);
		Assert.DoesNotContain("25SCENE1_S2", m.MissionLogOBJ.text);
		Assert.False(m.PlayingMSGS);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void TheEndingCutscenePlaysAfterTheLastMessageThenResultsOpenWhetherWatchedOrSkipped()
	{
		// The same ending runs twice, once watched and once skipped. Host.Reset clears the
		// previous pass's scene first.
		foreach (bool skip in new[] { false, true })
		{
			Host.Reset();
			var w = new MissionWorld();
			MissionManager m = w.Mission;
			m.EndingCutScene = true;
			m.Msgs = new[] { "Well done" };
			m.MsgTimes = new[] { 1 };
			// With CS1 off and CS2 on, the line shown is the second-scene one, 25SCENE2_S10.
			w.Ending.CS1 = false;
			w.Ending.CS2 = true;
			w.Ending.Scene1Time = 2;
			w.Ending.Scene2Time = 1;
			m.Scene2S1MsgTimes = new[] { 1 };
			w.Start(2);
			m.MissionComplete = true;
			// The ending cutscene starts once the single one-second closing message has played.
			// That happens 1.6 s after this call.
			m.StartCoroutine(m.PlayMsgs());
			MissionWorld.Seconds(1.6f);
			Assert.True(m.Cutscene2.activeSelf);
			Assert.False(w.Player.activeSelf);
			Assert.False(m.GameUI.activeSelf);
			Assert.True(m.SkipButton.activeSelf);
			// The expected 3 is tied to Scene1Time 2 and Scene2Time 1 set above.
			Assert.Equal(3, m.SceneTime);
			MissionWorld.Seconds(1.6f);
			Assert.Equal("25SCENE2_S10", w.CutMsg.text);
			// Results must not load while the ending runs. Skipped, it has loaded within 3 s;
			// watched, the player and game UI stay off at the ending's end, and Results loads
			// within the next second.
			Assert.Empty(Application.loadHistory);
			if (skip)
			{
				m.Cutscene2.SendMessage("Skip");
				MissionWorld.Seconds(3);
				Assert.Equal(new[] { "Results" }, Application.loadHistory);
				continue;
			}
			// The ending's own end keeps the ship and HUD away.
			MissionWorld.Seconds(0.5f);
			Assert.False(w.Player.activeSelf);
			Assert.False(m.GameUI.activeSelf);
			MissionWorld.Seconds(1);
			Assert.Equal(new[] { "Results" }, Application.loadHistory);
		}
	}

	[Fact]
	public void EachShotAimsTheCutsceneCameraAsItsSettingsSay()
	{
		// The shuttle is a bought ship.
		PlayerPrefs.SetInt("EC4", 1);
		var w = new MissionWorld();
		w.Ship("EC4 SHUTTLE Prefab");
		MissionManager m = w.Mission;
		m.Scene1S1MsgTimes = m.Scene1S2MsgTimes = m.Scene1S3MsgTimes = m.Scene1S4MsgTimes = new[] { 1 };
		Cutscene c = w.Intro;
		c.Scene1Time = c.Scene2Time = c.Scene3Time = c.Scene4Time = 2;
		GameObject[] alt = new GameObject[3];
		for (int i = 0; i < 3; i++) alt[i] = MissionWorld.Obj("Alt" + i, null, c.gameObject);
		c.AltTarget1 = alt[0];
		c.AltTarget2 = alt[1];
		c.AltTarget3 = alt[2];
		var actor = alt[1].AddComponent<CutsceneActor>();
		actor.IsPlayerActor = true;
		// The player actor gets 37 model children; with the shuttle selected, child 32 is the one
		// expected to show.
		actor.Actors = Enumerable.Range(0, 37).Select(i => MissionWorld.Obj("Model" + i, null, alt[1], false)).ToArray();
		c.Scene1TargetSwitch = true;
		// Scene1Target 2 points the look-at at AltTarget2 (alt[1]), shows it, and hides alt[0] and
		// Target1.
		c.Scene1Target = 2;
		c.Zoom1 = true;
		// The zoom runs from 60 to 30 over ZoomTime1 1. Half a second in, the field of view is
		// between 40 and 50; at 1.1 s it has reached 30.
		c.ZoomLevel1Start = 60;
		c.ZoomLevel1End = 30;
		c.ZoomTime1 = 1;
		// Two 0.5-second effect clips. Only one TempAudio object exists at a time, both two frames
		// in and again half a second later.
		c.FXToPlay1 = new[] { new AudioClip { length = 0.5f }, new AudioClip { length = 0.5f } };
		// The second scene moves the camera to this point, (7, 8, 9). It also turns FollowCMD off
		// and LookAtCMD on, and the follow distance drops from 35 in scene one to 10.
		c.AltCamPoint1 = MissionWorld.Obj("CamPoint");
		c.AltCamPoint1.transform.position = new Vector3(7, 8, 9);
		c.Scene2CamSwitch = true;
		// Cshake3 makes scene three Invoke Shake. The 36-frame loop records the largest
		// FollowCMD.rumble, which must land between 0.02 and 0.5, and the invoke has stopped
		// before scene four's line shows.
		c.Cshake3 = true;
		MissionManager.SelectedShip = "EC4 SHUTTLE";
		w.Start(2);
		m.PlayCutscene1();
		Host.Run(2);

		Assert.True(alt[1].activeSelf);
		Assert.False(alt[0].activeSelf);
		Assert.False(c.Target1.activeSelf);
		Assert.Same(alt[1].transform, c.LookAtCMD.target);
		Assert.True(actor.Actors[32].activeSelf);
		Assert.Equal(35f, c.FollowCMD.desiredDistance);
		Assert.Equal(1, Host.GameObjects.Count(g => g.name == "TempAudio"));
		MissionWorld.Seconds(0.5f);
		Assert.InRange(c.CSCam.fieldOfView, 40f, 50f);
		Assert.Equal(1, Host.GameObjects.Count(g => g.name == "TempAudio"));
		MissionWorld.Seconds(0.6f);
		Assert.Equal(30f, c.CSCam.fieldOfView);

		MissionWorld.Seconds(1);
		Assert.True(c.Target1.activeSelf);
		Assert.Same(c.Target1.transform, c.LookAtCMD.target);
		Assert.Equal(new Vector3(7, 8, 9), c.CSCam.transform.position);
		Assert.False(c.FollowCMD.enabled);
		Assert.True(c.LookAtCMD.enabled);
		Assert.Equal(10f, c.FollowCMD.desiredDistance);

		MissionWorld.Seconds(2);
		Assert.True(c.IsInvoking("Shake"));
		float shake = 0;
		for (int i = 0; i < 36; i++) { Host.Run(1); shake = Mathf.Max(shake, c.FollowCMD.rumble); }
		Assert.InRange(shake, 0.02f, 0.5f);
		MissionWorld.Seconds(1.4f);
		Assert.False(c.IsInvoking("Shake"));
		MissionWorld.Seconds(1.5f);
		Assert.Equal("25SCENE1_S40", w.CutMsg.text);
		MissionWorld.NoErrors();
	}

	/// <summary>
	/// Builds 20 inactive children named Model0 to Model19 under actor, for a non-player
	/// CutsceneActor to choose from.
	/// </summary>
	static GameObject[] Models(GameObject actor)
	{
		return Enumerable.Range(0, 20).Select(i => MissionWorld.Obj("Model" + i, null, actor, false)).ToArray();
	}

	/// <summary>
	/// Returns the indices of the actor's models that are active, so each case can compare them
	/// with an exact list.
	/// </summary>
	static int[] Shown(CutsceneActor a)
	{
		return Enumerable.Range(0, a.Actors.Length).Where(i => a.Actors[i].activeSelf).ToArray();
	}

	[Fact]
	public void CutsceneActorsShowTheChosenShipOrTheirRolesCraftInItsColour()
	{
		// E22 and HB are marked as bought.
		PlayerPrefs.SetInt("E22", 1);
		PlayerPrefs.SetInt("HB", 1);
		Spawn<MissionManager>("MissionManager", x => x.enabled = false);
		// Each case gives the selected ship, whether the actor is the player's, its role flags and
		// the exact indices expected to show. The E15 and E22 flags together show two models, and
		// the X-WING player case shows none.
		var cases = new[]
		{
			new { Ship = "E22 ASSAULT FIGHTER-G", Player = true, E15 = true, EB2 = false, E17 = false, E22 = false, Shown = new[] { 17 } },
			new { Ship = "EB2 STAR BOMBER-W", Player = false, E15 = false, EB2 = false, E17 = true, E22 = false, Shown = new[] { 13 } },
			new { Ship = "E15 STARFIGHTER-Y", Player = false, E15 = true, EB2 = false, E17 = false, E22 = true, Shown = new[] { 4, 19 } },
			new { Ship = "HADIAN BOMBER", Player = false, E15 = false, EB2 = true, E17 = false, E22 = false, Shown = new[] { 5 } },
			new { Ship = "X-WING", Player = true, E15 = true, EB2 = false, E17 = false, E22 = false, Shown = new int[0] },
		};
		foreach (var c in cases)
		{
			// SelectedShip is static, so each case sets it before spawning its actor. One frame
			// later Shown must match exactly.
			MissionManager.SelectedShip = c.Ship;
			var a = Spawn<CutsceneActor>("Actor", x =>
			{
				x.IsPlayerActor = c.Player;
				x.E15 = c.E15; x.EB2 = c.EB2; x.E17 = c.E17; x.E22 = c.E22;
				x.Actors = c.Player ? Enumerable.Range(0, 37).Select(i => MissionWorld.Obj("Model" + i, null, x.gameObject, false)).ToArray() : Models(x.gameObject);
			});
			Host.Run(1);
			Assert.Equal(c.Shown, Shown(a));
		}
	}

	[Fact]
	public void ACutsceneExplosionGoesOffAfterItsDelayAndTheWreckSpinsSmokesAndSinks()
	{
		// The pools and the smoke object are set up before the explosion spawns.
		PoolManager.Pools.Create("Explosion");
		PoolManager.Pools.Create("Audio");
		MissionWorld.Obj("Smoke", "BlackSmoke").AddComponent<ParticleEmitter>();
		GameObject blast = MissionWorld.Prefab("Blast");
		GameObject boom = MissionWorld.Prefab("BoomSound");
		boom.AddComponent<AudioSource>().clip = new AudioClip { length = 2 };
		var attacker = Spawn<scriptSeekSteer>("Attacker", s => s.waypoints = new Transform[1]);
		GameObject target = MissionWorld.Obj("Escape");
		var wreck = Spawn<CutsceneExplosion>("Wreck", x =>
		{
			x.Explosion = new[] { blast.transform };
			x.ExplosionSound = new[] { boom.transform };
			// With delay 1, nothing has fired at 0.9 s and the blast and its sound are out by 1.1
			// s. With Times 1.5, the blast object is inactive by 2.7 s.
			x.Times = new[] { 1.5f };
			x.delay = 1;
			x.smoke = true;
			x.SpinCMD = x.gameObject.AddComponent<SlowRotate>();
			x.SpinCMD.enabled = false;
			x.AttackerCMD = attacker;
			// At the blast the attacker's single waypoint becomes AltTarget, the escape object's
			// transform.
			x.AltTarget = target.transform;
			x.transform.position = new Vector3(0, 100, 0);
		});
		// Smoke starts only at the blast. Half a second after the blast, the wreck has sunk below
		// y 99 from 100 and the emitter has particles.
		Assert.False(wreck.SmokeEmitter.emit);
		MissionWorld.Seconds(0.9f);
		Assert.Null(GameObject.Find("Blast(Clone)"));
		MissionWorld.Seconds(0.2f);
		GameObject fx = GameObject.Find("Blast(Clone)");
		Assert.NotNull(fx);
		Assert.True(GameObject.Find("BoomSound(Clone)").GetComponent<AudioSource>().isPlaying);
		Assert.True(wreck.SpinCMD.enabled);
		Assert.Same(target.transform, attacker.waypoints[0]);
		MissionWorld.Seconds(0.5f);
		Assert.True(wreck.transform.position.y < 99);
		Assert.True(wreck.SmokeEmitter.particleCount > 0);
		MissionWorld.Seconds(1.1f);
		Assert.False(fx.activeSelf);
	}
}
