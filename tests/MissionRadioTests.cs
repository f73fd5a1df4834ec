/*
 * Checks the radio message queue. Each set shows one line at a time in the HUD box with the
 * speaker's portrait and name. It plays a chime and any matching voice clip as one-shot audio,
 * appends a coloured entry to the mission log and updates the current objective. A set started
 * while another is on air waits its turn, and PlayingMSGS stays true until the queue is empty.
 * OneShots gathers the one-shot audio sources the tests inspect.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MissionRadioTests : GameTest
{
	/// <summary>
	/// Collects the AudioSource of every object named "One shot audio" in the scene at the moment
	/// of the call.
	/// </summary>
	static AudioSource[] OneShots()
	{
		return Host.GameObjects.Where(g => g.name == "One shot audio").Select(g => g.GetComponent<AudioSource>()).ToArray();
	}

	[Fact]
	public void OpeningMessagesShowOneByOneWithPortraitVoiceObjectiveAndLog()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.MissionStartMsgCharacter = Characters.RORTAN;
		m.MissionStartMsgs = new string[2];
		// Line times of 2 and 1: the first line shows at 1.55 s and is gone 2 s later. The second
		// line shows 0.5 s after that and is gone 1 s later.
		m.MissionStartMsgTimes = new[] { 2, 1 };
		var voice = new[] { new AudioClip { length = 2 }, new AudioClip { length = 1 } };
		m.MissionStartMsgsAudio = voice;
		w.Start(2);
		// The log text is set by hand to show that entries are appended, each after a blank line.
		m.MissionLogOBJ.text = "LOG";

		// As the intro's end starts them.
		m.StartCoroutine(m.MissionStartMS());
		MissionWorld.Seconds(1.55f);
		Assert.True(m.PlayingMSGS);
		Assert.True(m.CMDHUDMsg.activeSelf);
		Assert.Equal("25MISSION_START_0", w.HudMsg.text);
		Assert.Equal("RORTAN", m.PortraitIMG.spriteName);
		Assert.Equal("GENERAL RORTAN:", m.PortraitName.text);
		// The width tween lasts 2, which matches both the first line's time and its clip length.
		Assert.Equal(2f, w.HudMsg.GetComponent<TweenWidth>().duration);
		Assert.Equal("LOG\n\n[ffc800]GENERAL RORTAN:[-]25MISSION_START_0", m.MissionLogOBJ.text);
		// The objective ends with the shown nav's distance in feet, as any digits.
		Assert.Matches(new Regex("^\n25CURRENT_OBJ:\n25MISSION_START_OBJ [0-9]+ FT$"), m.CurrentObjectivesOBJ.text);
		AudioSource[] played = OneShots();
		Assert.Contains(played, a => a.clip == MissionWorld.Chime);
		// The voice one-shot plays at volume 2.
		Assert.Contains(played, a => a.clip == voice[0] && a.volume == 2f);

		MissionWorld.Seconds(2);
		Assert.False(m.CMDHUDMsg.activeSelf);
		MissionWorld.Seconds(0.5f);
		Assert.True(m.CMDHUDMsg.activeSelf);
		Assert.Equal("25MISSION_START_1", w.HudMsg.text);
		Assert.Contains(OneShots(), a => a.clip == voice[1]);
		MissionWorld.Seconds(1);
		Assert.False(m.CMDHUDMsg.activeSelf);
		Assert.False(m.PlayingMSGS);
		Assert.EndsWith("[ffc800]GENERAL RORTAN:[-]25MISSION_START_0\n\n[ffc800]GENERAL RORTAN:[-]25MISSION_START_1", m.MissionLogOBJ.text);
		Assert.Empty(Application.loadHistory);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void ANewSetWaitsForTheOneOnAirAndTheObjectiveGivesOnlyAShownNavsDistance()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		m.MissionStartMsgTimes = new[] { 2 };
		m.Squad1Size = 0;
		m.Squadron1MsgsCharacter = Characters.SELINA;
		m.Squadron1MsgTimes = new[] { 1 };
		w.Start(2);
		m.StartCoroutine(m.MissionStartMS());
		MissionWorld.Seconds(1.6f);
		// Started while the two-second opening line is on air: Squadron1Active turns on at once,
		// but its line waits for the opening line to end.
		m.StartCoroutine(m.ActivateSquadron1());
		Assert.True(m.Squadron1Active);
		MissionWorld.Seconds(1);
		Assert.Equal("25MISSION_START_0", w.HudMsg.text);
		Assert.Equal("25MISSION_START_OBJ", m.CurrentObjective);
		MissionWorld.Seconds(1.5f);
		Assert.Equal("25SQUADRON1_MSG0", w.HudMsg.text);
		Assert.Equal("SELINA:", m.PortraitName.text);
		Assert.StartsWith("\n25CURRENT_OBJ:\n25SQUADRON1_OBJ ", m.CurrentObjectivesOBJ.text);

		// A hidden nav point gives no distance; nor does a route with no nav flagged.
		m.NavPoint1.SetActive(false);
		// The rebuilt text adds the distance only when nav 1 is active in the scene and
		// NavPoint1Active is set.
		m.UpdateCurrentOBJ();
		Assert.Equal("\n25CURRENT_OBJ:\n25SQUADRON1_OBJ", m.CurrentObjectivesOBJ.text);
		m.NavPoint1.SetActive(true);
		m.NavPoint1Active = false;
		m.UpdateCurrentOBJ();
		Assert.Equal("\n25CURRENT_OBJ:\n25SQUADRON1_OBJ", m.CurrentObjectivesOBJ.text);

		// The opening set waits too, and takes over the shared lines only once a longer set ends.
		m.Squad2Size = 0;
		m.Squadron2Msgs = new string[3];
		m.Squadron2MsgTimes = new[] { 1, 1, 1 };
		// LanguageUP runs after Squadron2Msgs is resized to three entries, and the log later holds
		// the third line, 25SQUADRON2_MSG2.
		m.LanguageUP();
		m.StartCoroutine(m.ActivateSquadron2());
		MissionWorld.Seconds(1);
		m.StartCoroutine(m.MissionStartMS());
		MissionWorld.Seconds(6);
		// The opening line comes right after the squadron set's last line, so the opening set
		// waited through all three lines.
		Assert.EndsWith("25SQUADRON2_MSG2\n\n[ffc800]ARIES:[-]25MISSION_START_0", m.MissionLogOBJ.text);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void AStructureSetAfterAVoicedSetPlaysWithoutTheOldVoice()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		var voice = new AudioClip { length = 1 };
		m.MissionStartMsgs = new string[1];
		m.MissionStartMsgTimes = new[] { 1 };
		m.MissionStartMsgsAudio = new[] { voice };
		m.Structure1Msgs = new string[2];
		m.Structure1MsgTimes = new[] { 1, 1 };
		w.Start(2);
		m.StartCoroutine(m.MissionStartMS());
		MissionWorld.Seconds(1.6f);
		Assert.Contains(OneShots(), a => a.clip == voice);
		MissionWorld.Seconds(2);

		// Group 1 has no clips in this scene: its two lines play with the chime alone.
		m.StartCoroutine(m.ActivateStructure1());
		MissionWorld.Seconds(0.6f);
		Assert.Equal("25STRUCTURE1_MSG0", w.HudMsg.text);
		Assert.Contains(OneShots(), a => a.clip == MissionWorld.Chime);
		// The earlier voice clip is not replayed for lines that have no clip of their own.
		Assert.DoesNotContain(OneShots(), a => a.clip == voice);
		MissionWorld.Seconds(1.5f);
		Assert.Equal("25STRUCTURE1_MSG1", w.HudMsg.text);
		MissionWorld.Seconds(1);
		Assert.False(m.PlayingMSGS);
		MissionWorld.NoErrors();
	}

	[Fact]
	public void EventsFromAFallenStructureOrAPassedNavWaitOutALongMessage()
	{
		var w = new MissionWorld();
		MissionManager m = w.Mission;
		// A 12-second opening line keeps the radio busy while the depot falls and three navs are
		// passed.
		m.MissionStartMsgTimes = new[] { 12 };
		m.Structure1MsgTimes = m.Structure2MsgTimes = m.Squadron2MsgTimes = m.Squadron3MsgTimes = new[] { 1 };
		m.Squad2Size = m.Squad3Size = 0;
		w.Nav1.StructureToActivate = 1;
		GameObject nav2 = MissionWorld.Obj("Nav2", null, null, false);
		nav2.transform.position = new Vector3(-3000, 300, 0);
		nav2.AddComponent<SphereCollider>().isTrigger = true;
		nav2.AddComponent<NavPoint2Script>().MyIndicator = w.NavIndicator;
		nav2.GetComponent<NavPoint2Script>().MissionManager = m;
		GameObject nav3 = MissionWorld.Obj("Nav3");
		nav3.transform.position = new Vector3(3000, 300, 0);
		nav3.AddComponent<SphereCollider>().isTrigger = true;
		nav3.AddComponent<NavPoint3Script>().MissionManager = m;
		w.Start(2);
		nav2.SetActive(true);
		// WhichStructure 2 queues structure set 2, while nav 1's StructureToActivate queues set 1.
		// The single bomb hit later leaves the depot inactive.
		var depot = w.Structure<EnemyStructureManager>("Depot", new Vector3(0, 260, 600), s =>
		{
			s.IsTarget = s.ActivateStructure = true;
			s.WhichStructure = 2;
			s.Life = 0.5f;
		});
		m.StartCoroutine(m.MissionStartMS());
		MissionWorld.Seconds(1.6f);

		// While the radio is on air, the depot falls and the ship passes navs 1 to 3; all switch off.
		MissionWorld.Hit(depot, "Bomb", true);
		foreach (GameObject nav in new[] { m.NavPoint1, nav2, nav3 })
		{
			w.Player.transform.position = nav.transform.position;
			Host.Run(5);
		}
		// Seven seconds on, all four objects are off, yet the opening line is still playing.
		MissionWorld.Seconds(7);
		Assert.False(depot.gameObject.activeSelf || m.NavPoint1.activeSelf || nav2.activeSelf || nav3.activeSelf);
		Assert.True(m.PlayingMSGS);
		MissionWorld.Seconds(12);
		// Every queued set reaches the log once the long line ends; their order is not checked.
		foreach (string line in new[] { "25STRUCTURE2_MSG0", "25STRUCTURE1_MSG0", "25SQUADRON2_MSG0", "25SQUADRON3_MSG0" })
			Assert.Contains(line, m.MissionLogOBJ.text);
		MissionWorld.NoErrors();
	}
}
