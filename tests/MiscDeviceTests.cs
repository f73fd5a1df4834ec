// Device set-up, pooling and signals, trigger zones and the profiling scripts.
using System.Linq;
using UnityEngine;
using Xunit;

public class MiscDeviceTests : GameTest
{
	/// <summary>
	/// Adds T to the object MiscKit.Obj returns under that name, for scripts that need no further
	/// set-up.
	/// </summary>
	static T On<T>(string name) where T : Component { return MiscKit.Obj(name).AddComponent<T>(); }

	[Fact]
	public void DeviceSetUpScriptsConfigureTheDeviceAndTheKeeperSurvivesLevelLoads()
	{
		// The device and quality values are saved here and restored at the end, because the test
		// overwrites process-wide settings that later tests would read.
		int cores = SystemInfo.processorCount, memory = SystemInfo.systemMemorySize, quality = QualitySettings.GetQualityLevel();
		// With four cores, 2048 MB and quality 5, one step of PerformanceQuality leaves the level
		// at 0.
		SystemInfo.processorCount = 4; SystemInfo.systemMemorySize = 2048;
		QualitySettings.SetQualityLevel(5, true);
		var keeper = Spawn<scriptDontDestroy>("Keeper");
		foreach (var t in new[] { typeof(PerformanceQuality), typeof(scriptDeviceOrientation), typeof(scriptDoNotSleep), typeof(scriptGravity) })
			keeper.gameObject.AddComponent(t);
		// GravityNumber becomes the y of Physics.gravity, which is checked as (0, -3, 0).
		keeper.GetComponent<scriptGravity>().GravityNumber = -3;
		var other = MiscKit.Obj("SceneThing");
		Host.Run(1);
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(Screen.autorotateToLandscapeLeft && Screen.autorotateToLandscapeRight);
		Assert.False(Screen.autorotateToPortrait || Screen.autorotateToPortraitUpsideDown);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(new Vector3(0, -3, 0), Physics.gravity);
		// After a level load, the object carrying scriptDontDestroy still exists and the plain
		// scene object does not. Assert on a Unity object tests whether it still exists.
		Application.LoadLevel("MainMenu");
		Host.Run(1);
		Assert.True(keeper);
		Assert.False(other);

		// Single-core and low-memory devices get the other quality levels; exactly 700 MB changes nothing.
		foreach (var (c, m, level) in new[] { (1, 512, 3), (1, 1024, 2), (2, 512, 2), (2, 700, 5) })
		{
			QualitySettings.SetQualityLevel(5, true);
			SystemInfo.processorCount = c; SystemInfo.systemMemorySize = m;
			keeper.GetComponent<PerformanceQuality>().AutoQualitySettings();
			Assert.Equal(level, QualitySettings.GetQualityLevel());
		}
		SystemInfo.processorCount = cores; SystemInfo.systemMemorySize = memory;
		QualitySettings.SetQualityLevel(quality, true);
	}

	[Fact]
	public void ScreenSizeScriptsResizeTheLayoutOnlyForTheScreensTheyKnow()
	{
		Screen.SetResolution(1920, 1080);
		Screen.dpi = 160;	// a 13.8 inch tablet
		var panel = On<UIPanel>("Panel");
		panel.clipRange = new Vector4(1, 2, 400, 300);
		var display = MiscKit.Obj("ShipDisplay", "Untagged", new Vector3(0, 100, 0));
		display.transform.parent = panel.transform;
		// The display is inactive while IsShipDisplay is set, so the flag is already in place when
		// the added component wakes on activation.
		display.SetActive(false);
		display.AddComponent<UIScreenSizeAdjust>().IsShipDisplay = true;
		display.SetActive(true);
		var inches = On<CheckForScreenSize>("Inches");
		inches.gameObject.AddComponent<GUIText>();
		Host.Run(1);
		// On this screen the ship display scales to 0.75 and its y goes from 100 to 70. The panel
		// clip width drops from 400 to 300, while x, y and height stay the same.
		Assert.Equal(new Vector3(0.75f, 0.75f, 0.75f), display.transform.localScale);
		Assert.Equal(70f, display.transform.localPosition.y);
		Assert.Equal(new Vector4(1, 2, 300, 300), panel.clipRange);
		// 1920x1080 at 160 dpi gives a diagonal of about 2202.9 pixels, or about 13.77 inches, so
		// the text starts with 13.7.
		Assert.StartsWith("13.7", inches.guiText.text);

		foreach (float dpi in new[] { 440f, 0f })	// a phone; a device that reports no dpi
		{
			// Each dpi case starts from Host.Reset, and in both cases the scale stays at one.
			Host.Reset();
			Screen.SetResolution(1920, 1080);
			Screen.dpi = dpi;
			var adjust = On<UIScreenSizeAdjust>("Adjust");
			Host.Run(1);
			Assert.Equal(Vector3.one, adjust.transform.localScale);
		}

		// Each tuple is width, height, expected button scale and expected slot x. 1280x720 gives
		// 1.5 and keeps ButtonX at 7, 2560x1600 gives 2 with x 0, and 1024x768 gives 1 with x 0.
		foreach (var (w, h, scale, x) in new[] { (1280, 720, 1.5f, 7f), (2560, 1600, 2f, 0f), (1024, 768, 1f, 0f) })
		{
			Host.Reset();
			Screen.SetResolution(w, h);
			var button = On<scriptButtonAdjust>("Button");
			button.ButtonWidth = button.ButtonHeight = 0.5f; button.ButtonWidthX2 = button.ButtonHeightX2 = 1;
			var slot = On<scriptButtonAdjustX>("Slot");
			slot.ButtonX = 7;
			Host.Run(1);
			Assert.Equal(new Vector3(scale, scale, 1), button.transform.localScale);
			Assert.Equal(x, slot.transform.position.x);
		}
	}

	[Fact]
	public void SetupScaleFitsAnIphoneTextureToAnIpadScreenAndSwapsAxesWhenTurned()
	{
		var go = MiscKit.Obj("Logo");
		go.SetActive(false);
		go.AddComponent<GUITexture>();
		// The object is inactive while aspectRatioTypeInEditorMode is set. On activation the
		// iPhone texture is scaled to x 1 and y about 0.889.
		var setup = go.AddComponent<SetupScale>();
		setup.aspectRatioTypeInEditorMode = AspectRatioExtended.iPhone;
		go.SetActive(true);
		Assert.Equal(1f, go.transform.localScale.x);
		Assert.Equal(0.889f, go.transform.localScale.y, 3);
		// Turning to portrait swaps the axes: x becomes 4/3 and y about 0.667. Landscape brings x
		// back to 1.
		Screen.orientation = ScreenOrientation.Portrait;
		Host.Run(1);
		Assert.Equal(4f / 3, go.transform.localScale.x, 3);
		Assert.Equal(0.667f, go.transform.localScale.y, 3);
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Host.Run(1);
		Assert.Equal(1f, go.transform.localScale.x);

		var fps = On<scriptFPS>("Fps");
		fps.gameObject.AddComponent<GUIText>();
		var average = On<FramesPerSecond>("Average");
		// After 40 steps both counters report 60: scriptFPS as 60.0 in its GUIText, and
		// FramesPerSecond drawn as 60.00.
		Host.Run(40);
		Assert.Equal("60.0", fps.guiText.text);
		Assert.True(MiscKit.Drawn("60.00"));
	}

	[Fact]
	public void SignalSpawnsAPooledBulletWhoseEndSignalsTheCleanup()
	{
		GameObject bullet = MiscKit.Prefab("Bullet", typeof(SimpleBullet));
		// The Spawner pools two copies of the SimpleBullet prefab.
		Spawn<Spawner>("Spawner", s => s.caches = new[] { new ObjectCache { prefab = bullet, cacheSize = 2 } });
		var door = MiscKit.Obj("Door");
		var cleaner = Spawn<DestroyObject>("Cleaner", d => d.objectToDestroy = door);
		var gun = Spawn<SpawnObject>("Gun", g =>
		{
			g.objectToSpawn = bullet; g.transform.position = new Vector3(0, 0, 5);
			g.onDestroyedSignals = new SignalSender { receivers = new[] { new ReceiverItem { receiver = cleaner.gameObject, delay = 1 } } };
		});
		Host.Run(1);
		// After one step the pool holds two inactive clones, and the gun has disabled itself until
		// a signal arrives.
		Assert.False(gun.enabled);
		Assert.Equal(2, Host.GameObjects.Count(g => g.name.StartsWith("Bullet(Clone)") && !g.activeSelf));
		// OnSignal re-enables the gun and activates exactly one pooled clone.
		gun.SendMessage("OnSignal");
		Assert.True(gun.enabled);
		GameObject shot = Host.GameObjects.Single(g => g.name.StartsWith("Bullet(Clone)") && g.activeSelf);
		Host.Run(15);
		// The shot starts at z 5 and is near 7.5 after 15 steps.
		Assert.Equal(7.5f, shot.transform.position.z, 1);
		Host.Run(20);
		// By 35 steps the bullet is back in the pool, inactive but not destroyed, and the gun is
		// off again.
		Assert.False(shot.activeSelf);
		Assert.False(gun.enabled);
		Assert.True(shot);
		// The end signal reaches the cleaner with a delay of 1. The door survives 50 more steps
		// and is gone 15 steps later.
		Host.Run(50);
		Assert.True(door);
		Host.Run(15);
		Assert.False(door);
		MiscKit.NoErrors();
	}

	[Fact]
	public void PoolsReuseOnOverflowDestroyStrangersAndSignalsHonourOnlyOnce()
	{
		GameObject rock = MiscKit.Prefab("Rock"), stranger = MiscKit.Prefab("Stranger");
		Spawn<Spawner>("Spawner", s => s.caches = new[] { new ObjectCache { prefab = rock, cacheSize = 2 } });
		// Three spawns from a two-slot pool: the third reuses a copy, moves it to the new position
		// and logs the overflow.
		GameObject first = Spawner.Spawn(rock, Vector3.zero, Quaternion.identity);
		GameObject second = Spawner.Spawn(rock, Vector3.zero, Quaternion.identity);
		GameObject third = Spawner.Spawn(rock, Vector3.one, Quaternion.identity);
		Assert.NotSame(first, second);
		Assert.Same(first, third);	// the oldest copy is taken back
		Assert.Equal(Vector3.one, third.transform.position);
		Assert.Contains(Debug.Lines, l => l.Contains("exceeds cache size of 2"));
		// Spawner.Destroy removes a prefab with no cache outright, but only deactivates a pooled
		// copy.
		GameObject other = Spawner.Spawn(stranger, Vector3.zero, Quaternion.identity);
		Spawner.Destroy(other);
		Spawner.Destroy(first);
		Host.Run(1);
		Assert.False(other);
		Assert.True(first && !first.activeSelf);

		// The timer has timeOut 0.5 and detachChildren set. After 30 more steps it is gone, and
		// its child survives with no parent.
		var sender = Spawn<TimedObjectDestructor>("Timer", t => { t.timeOut = 0.5f; t.detachChildren = true; });
		var child = MiscKit.Obj("Child");
		child.transform.parent = sender.transform;
		var victim = MiscKit.Obj("Victim");
		var cleaner = Spawn<DestroyObject>("Cleaner", d => d.objectToDestroy = victim);
		// With onlyOnce set, the second SendSignals does nothing, so the empty receiver item logs
		// its missing-receiver line only once.
		var signals = new SignalSender { onlyOnce = true, receivers = new[] { new ReceiverItem { receiver = cleaner.gameObject }, new ReceiverItem() } };
		signals.SendSignals(sender);
		signals.SendSignals(sender);
		Host.Run(1);
		Assert.False(victim);
		Assert.Equal(1, Debug.Lines.Count(l => l.Contains("No receiver of signal \"OnSignal\" on object Timer")));
		Host.Run(30);
		Assert.False(sender);
		Assert.True(child);
		Assert.Null(child.transform.parent);
	}

	[Fact]
	public void EnemyAreaWakesItsGroupOnePerFrameWhenThePlayerEntersAndSleepsItWhenHeLeaves()
	{
		GameObject a = MiscKit.Obj("A"), b = MiscKit.Obj("B"), child = MiscKit.Obj("Child");
		// The list holds a null between a and b, and the test still expects no errors.
		var area = Spawn<EnemyArea>("Area", z => z.affected.AddRange(new[] { a, null, b }));
		child.transform.parent = area.transform;
		// Until a player enters, the area keeps its group and its child inactive.
		Host.Run(4);
		Assert.False(a.activeSelf || b.activeSelf || child.activeSelf);
		// An Enemy-tagged collider wakes nothing; only the Player-tagged one does.
		Host.SendMessageTo(area.gameObject, "OnTriggerEnter", MiscKit.Shot("Enemy"));
		Host.Run(3);
		Assert.False(a.activeSelf);
		// Waking is staggered: a at once, b one step later, and the area's child one step after
		// that.
		Host.SendMessageTo(area.gameObject, "OnTriggerEnter", MiscKit.Shot("Player"));
		Assert.True(a.activeSelf);
		Assert.False(b.activeSelf);
		Host.Run(1);
		Assert.True(b.activeSelf);
		Assert.False(child.activeSelf);
		Host.Run(1);
		Assert.True(child.activeSelf);
		// After the player leaves, all three are asleep again within three steps.
		Host.SendMessageTo(area.gameObject, "OnTriggerExit", MiscKit.Shot("Player"));
		Host.Run(3);
		Assert.False(a.activeSelf || b.activeSelf || child.activeSelf);
		MiscKit.NoErrors();
	}

	[Fact]
	public void EngineMessageShowsWhileSomethingStaysInItsZoneForThreeSeconds()
	{
		var label = On<GUIText>("EngineLabel");
		var zone = Spawn<EngineStartMessage>("Zone", z => { z.message = label; z.gameObject.AddComponent<BoxCollider>().isTrigger = true; });
		// The label starts disabled, and a ship 30 units away does not trigger the zone.
		Assert.False(label.enabled);
		var ship = MiscKit.Obj("Ship", "Player", new Vector3(0, 0, 30));
		ship.AddComponent<SphereCollider>();
		ship.AddComponent<Rigidbody>().isKinematic = true;
		Host.Run(30);
		Assert.False(label.enabled);
		// Inside the zone the label shows. After the ship leaves, the label stays on for 110 steps
		// and is off 230 steps after the exit.
		ship.transform.position = Vector3.zero;
		Host.Run(60);
		Assert.True(label.enabled);
		ship.transform.position = new Vector3(0, 0, 30);
		Host.Run(110);
		Assert.True(label.enabled);
		Host.Run(60 * 2);
		Assert.False(label.enabled);
		MiscKit.NoErrors();
	}

	[Fact]
	public void ProfilingScriptsRunTheirCoroutinesForFiveSecondsAndTimeTheirSections()
	{
		// Sections is shared state, so it is cleared before calls are counted.
		Benchy.Sections.Clear();
		var unity = Spawn<TestUnityScript>("TestUnityScript");
		var us = Spawn<USTest>("USTest");
		Host.Run(10);
		// USTest has moved to z 20 after 10 steps. Rotation test has run once per step, while
		// HelloWord has run once.
		Assert.Equal(20f, us.transform.position.z, 2);
		Assert.Equal(10, Benchy.Sections["Rotation test"].calls);
		Assert.Equal(1, Benchy.Sections["HelloWord"].calls);
		Host.Run(60 * 6);
		// After 370 steps Rotation test has 370 calls and HelloWord has stopped at 5. The private
		// waitingForTest field, read by reflection, is then false.
		Assert.Equal(370, Benchy.Sections["Rotation test"].calls);
		Assert.Equal(5, Benchy.Sections["HelloWord"].calls);
		Assert.False((bool)typeof(TestUnityScript).GetField("waitingForTest", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(unity));
		Host.Run(60 * 3);
		Assert.Equal(5, Benchy.Sections["HelloWord"].calls);
		// After 550 steps the y angle is 5 * 550 / 60, about 45.8 degrees, while HelloWord stays
		// at 5.
		Assert.Equal(5f * 550 / 60, us.transform.eulerAngles.y, 1);
		MiscKit.NoErrors();
	}
}
