/*
 * Checks the hangar's HangarManager: browsing ships and skins, padlocks and price tags, take-off,
 * purchases and the start-up state. Each test calls Build to create the camera, a bay of ships
 * with two materials each, and the UI objects. It then usually runs one frame so the manager
 * starts up, and after that presses buttons by direct call or SendMessage. The hangar's choices
 * and ownership flags are statics, so the constructor and Dispose both run Defaults, and no test
 * sees another test's selection, level, volumes or purchases. Lock folds the padlock and the
 * visible price tag into one string for the assertions.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HangarTests : GameTest, IDisposable
{
	/// <summary>
	/// Ship names in bay order. Build names ship i from this array, and every label, SelectedShip
	/// and skin-name assertion builds on these strings, so entry i must stay in step with skins[i]
	/// in Build.
	/// </summary>
	static readonly string[] Names = { "E15 STARFIGHTER", "EB2 STAR BOMBER", "E17 INTERCEPTOR", "E22 ASSAULT FIGHTER",
		"HADIAN WARBIRD", "HADIAN BOMBER", "HADIAN INTERCEPTOR", "EC4 SHUTTLE" };

	/// <summary>
	/// Set by Build for the current test. music is the camera's AudioSource and also stands in for
	/// the camera when its position is read.
	/// </summary>
	HangarManager h;
	AudioSource music;
	SmoothFollow follow;
	GameObject[] ships;

	/// <summary>
	/// xUnit creates a new instance for each test, so resetting here means each test starts from
	/// the defaults.
	/// </summary>
	public HangarTests() { Defaults(); }

	// The hangar's choices are statics read by the menus and missions: each test starts from, and leaves behind, a fresh game.
	public new void Dispose()
	{
		Defaults();
		base.Dispose();
	}

	/// <summary>
	/// Resets the statics these tests change: selection 0, the first campaign level, the eight
	/// AIModule ship flags, the four store flags, both volumes and mutes, and MissionManager's
	/// chosen ship.
	/// </summary>
	static void Defaults()
	{
		HangarManager.SelectedCraft = 0;
		HangarManager.LevelToLoad = "Campaign1Mission1";
		AIModule.E15 = AIModule.EB2 = AIModule.E17 = AIModule.E22 = false;
		AIModule.HWarbird = AIModule.HBomber = AIModule.HInterceptor = AIModule.Shuttle = false;
		UnibillASII.HWarbird = UnibillASII.HBomber = UnibillASII.HInterceptor = UnibillASII.Shuttle = false;
		scriptPauseOptions.hSliderValue3 = 0.75f;
		scriptPauseOptions.FXMuted = false;
		MusicVolumeCMD.MusicVolSlider = 0.3f;
		MusicVolumeCMD.MusicMuted = false;
		MissionManager.SelectedShip = null;
	}

	/// <summary>
	/// Creates a named GameObject with one component, for widgets and props the manager only holds
	/// as references.
	/// </summary>
	static T Make<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	// The hangar scene: the camera (music, follow, hover, view mover), the ships in a bay with two skins each,
	// their specs and glows, and the NGUI labels, sliders, padlock, price tags, screens and the store.
	// A ninth ship (count 9) stands after the shuttle so that the shuttle can be reached going back.
	void Build(int selected, string level = "Campaign1Mission2", int count = 8, UnibillASII store = null)
	{
		// Set before the manager exists, so its start-up sees the ship and mission already chosen.
		HangarManager.SelectedCraft = selected;
		HangarManager.LevelToLoad = level;
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		music = cam.AddComponent<AudioSource>();
		follow = cam.AddComponent<SmoothFollow>();
		// Follow and hover start disabled. The take-off test expects TakeOff to enable follow, and
		// the hover test enables scriptHover itself.
		follow.enabled = false;
		cam.AddComponent<scriptHover>().enabled = false;
		cam.AddComponent<HangarCamera>();
		var bay = new GameObject("Bay");
		ships = new GameObject[count];
		// Indexed [ship][skin], two skins per ship. A ninth ship gets skins too, but only the
		// first eight arrays are handed to the manager.
		var skins = new Material[count][];
		for (int i = 0; i < count; i++)
		{
			// Ships start inactive under the bay. The tests expect the selected ship to be
			// activated and a launched ship to be detached, with a null parent.
			var ship = ships[i] = new GameObject(i < 8 ? Names[i] : "PROTOTYPE");
			ship.SetActive(false);
			ship.transform.parent = bay.transform;
			new GameObject("Body").transform.parent = ship.transform;
			// Skin assertions read this renderer's sharedMaterial through Body.
			ship.transform.Find("Body").gameObject.AddComponent<MeshRenderer>();
			var glows = new[] { new GameObject("Glow0"), new GameObject("Glow1") };
			// One glow per skin, all off. The tests expect only the glow of the current skin to be
			// on.
			foreach (GameObject g in glows) { g.SetActive(false); g.transform.parent = ship.transform; }
			var specs = ship.AddComponent<ShipSpecs>();
			// Each spec pair is [skin0, skin1]. Missiles i and i+10 and bombs 2i and 2i+1 identify
			// both ship and skin: E15 (i = 0) on skin1 shows 10 missiles and 1 bomb, and the
			// shuttle (i = 7) on skin0 shows 7 and 14.
			specs.Weapons = new[] { 0.25f, 0.75f };
			specs.Armor = new[] { 0.5f, 0.625f };
			specs.Speed = new[] { 0.375f, 1f };
			specs.HomingMissiles = new[] { i, i + 10 };
			specs.ProtonBombs = new[] { 2 * i, 2 * i + 1 };
			specs.StarfighterGlow = glows;
			// Left disabled so the take-off test can see TakeOff enable steering. The ship's audio
			// pitch is read in the speed test.
			ship.AddComponent<scriptSeekSteer>().enabled = false;
			ship.AddComponent<AudioSource>().enabled = false;
			skins[i] = new[] { new Material { name = ship.name + " skin0" }, new Material { name = ship.name + " skin1" } };
		}
		// The setup callback wires every reference the manager needs.
		h = Spawn<HangarManager>("HangarManager", m =>
		{
			m.Craft = ships;
			m.E15Skins = skins[0]; m.EB2Skins = skins[1]; m.E17Skins = skins[2]; m.E22Skins = skins[3];
			m.HWSkins = skins[4]; m.HBSkins = skins[5]; m.HISkins = skins[6]; m.ShuttleSkins = skins[7];
			m.ShipLabelScript = Make<UILabel>("ShipLabel");
			m.ShipMissileCT = Make<UILabel>("Missiles");
			m.ShipBombCT = Make<UILabel>("Bombs");
			m.ShipWeaponsScript = Make<UISlider>("Weapons");
			m.ShipArmorScript = Make<UISlider>("Armor");
			m.ShipSpeedScript = Make<UISlider>("Speed");
			m.ShuttleSpin = Make<scriptRotationLoop>("Turntable");
			m.ShuttleSpin.enabled = false;
			m.PlanetMovement = Make<ForwardMovement>("Planet");
			m.PlanetMovement.enabled = false;
			// A test may pass its own store (PaidStore). Otherwise it gets a plain UnibillASII,
			// and the unpaid-purchase test expects that store to log a failure and unlock nothing.
			m.UnibillCMD = store ?? Make<UnibillASII>("Store");
			m.HeroicClip = new AudioClip { name = "Heroic" };
			m.UI = new GameObject("UI");
			m.PadLock = new GameObject("PadLock");
			m.Price1 = new GameObject("Price1");
			m.Price2 = new GameObject("Price2");
			m.Price3 = new GameObject("Price3");
			m.LoadingScreen = new GameObject("Loading");
			m.HangarScreen = new GameObject("HangarScreen");
			m.MarketScreen = new GameObject("MarketScreen");
			// The localized info label is expected to follow the selected ship, e.g. "E15_" for
			// ship 0 and "EB2_" for ship 1.
			m.ShipInfo = new GameObject("ShipInfo");
			m.ShipInfo.AddComponent<UILabel>();
			m.ShipInfo.AddComponent<NGUILocalizeM2H>().sheet = "Ships";
		});
	}

	Renderer Body(int i) { return ships[i].transform.Find("Body").GetComponent<Renderer>(); }
	GameObject Glow(int i, int skin) { return ships[i].GetComponent<ShipSpecs>().StarfighterGlow[skin]; }

	// Padlock, then the price tag shown ("" for none).
	string Lock()
	{
		// The chained conditionals report only the first active tag, in the order 1, 2, 3. The
		// start-up test builds its own expression where it must see all three.
		string price = h.Price1.activeSelf ? "1" : h.Price2.activeSelf ? "2" : h.Price3.activeSelf ? "3" : "";
		return (h.PadLock.activeSelf ? "locked" : "open") + price;
	}

	[Fact]
	public void BrowsingShipsAndSkinsThenTakingOffLoadsTheMissionWithTheChosenShip()
	{
		AIModule.E15 = true;
		Build(0);
		// One frame lets the manager's start-up run. E15 is owned, so it opens without a tag.
		Host.Run(1);
		Assert.Equal("E15 STARFIGHTER", h.ShipLabelScript.text);
		Assert.Equal("open", Lock());
		Assert.False(h.LoadingScreen.activeSelf);
		Assert.Equal("E15_", h.ShipInfo.GetComponent<UILabel>().text);
		Assert.Equal("E15 STARFIGHTER skin0", MissionManager.SelectedShip);

		// SendMessage calls the handlers by name, the same way the UI buttons do.
		h.SendMessage("NextConfig");
		// After a skin change the label shows the material's name instead of the ship name.
		Assert.Equal("E15 STARFIGHTER skin1", h.ShipLabelScript.text);
		Assert.Equal("E15 STARFIGHTER skin1", MissionManager.SelectedShip);
		Assert.Equal("10", h.ShipMissileCT.text);
		Assert.Equal("1", h.ShipBombCT.text);
		Assert.Equal(0.75f, h.ShipWeaponsScript.value);
		Assert.Equal(1f, h.ShipSpeedScript.value);
		Assert.Same(h.E15Skins[1], Body(0).sharedMaterial);
		Assert.True(Glow(0, 1).activeSelf);

		// Only E15 was made owned, so the bomber shows the padlock. Its skin0 missile count is 1
		// (i = 1).
		h.SendMessage("NextCraft");
		Assert.Equal("EB2 STAR BOMBER", h.ShipLabelScript.text);
		Assert.Equal("locked", Lock());
		Assert.False(ships[0].activeSelf);
		Assert.Equal("EB2 STAR BOMBER skin0", MissionManager.SelectedShip);
		Assert.Equal("1", h.ShipMissileCT.text);
		Assert.Equal("EB2_", h.ShipInfo.GetComponent<UILabel>().text);
		// Taking off in a locked ship must do nothing: 400 frames later no scene has loaded and
		// the UI is still shown.
		h.SendMessage("TakeOff");
		Host.Run(400);
		Assert.Empty(Application.loadHistory);
		Assert.True(h.UI.activeSelf);

		h.SendMessage("PreviousCraft");
		Assert.Equal("open", Lock());
		Assert.Equal("E15 STARFIGHTER skin0", MissionManager.SelectedShip);
		// Back on the owned E15, take-off plays the heroic clip, hides the UI, detaches the ship,
		// starts steering and points the follow camera at it.
		h.SendMessage("TakeOff");
		Assert.Same(h.HeroicClip, music.clip);
		Assert.True(music.isPlaying);
		Assert.False(h.UI.activeSelf);
		Assert.Null(ships[0].transform.parent);
		Assert.True(ships[0].GetComponent<scriptSeekSteer>().enabled);
		Assert.Same(ships[0].transform, follow.target);
		Assert.True(follow.enabled);

		// At 310 frames the loading screen is up but nothing has loaded yet. Sixty more frames
		// (370 in all) load the level given to Build.
		Host.Run(310);
		Assert.True(h.UI.activeSelf);
		Assert.True(h.LoadingScreen.activeSelf);
		Assert.False(h.HangarScreen.activeSelf);
		Assert.Empty(Application.loadHistory);
		Host.Run(60);
		Assert.Equal(new[] { "Campaign1Mission2" }, Application.loadHistory);
		Assert.Equal("E15 STARFIGHTER skin0", MissionManager.SelectedShip);
	}

	[Fact]
	public void PadlockAndPriceTagsFollowOwnershipBothWays()
	{
		// count 9 adds a ship after the shuttle. Nothing is owned, not even E15, so every ship is
		// locked.
		Build(0, count: 9);
		Host.Run(1);
		// Seven steps forward visit ships 1 to 7. The bomber and the interceptor carry no price
		// tag.
		var forward = Enumerable.Range(1, 7).Select(i => { h.NextCraft(); return Lock(); }).ToArray();
		Assert.Equal(new[] { "locked", "locked", "locked3", "locked1", "locked2", "locked2", "locked1" }, forward);
		// Step onto the ninth ship, so that going back starts beyond the shuttle.
		h.NextCraft();
		// Eight steps back visit ships 7 down to 0 and must show the forward tags in mirror order.
		var back = Enumerable.Range(0, 8).Select(i => { h.PreviousCraft(); return Lock(); }).ToArray();
		Assert.Equal(new[] { "locked1", "locked2", "locked2", "locked1", "locked3", "locked", "locked", "locked" }, back);

		// Ownership comes from two sources: AIModule flags for the first three ships and
		// PlayerPrefs keys for the other five. Once everything is owned, every ship opens in both
		// directions.
		AIModule.E15 = AIModule.EB2 = AIModule.E17 = true;
		foreach (string key in new[] { "E22", "HW", "HB", "HI", "EC4" }) PlayerPrefs.SetInt(key, 1);
		for (int i = 1; i <= 8; i++) { h.NextCraft(); Assert.Equal("open", Lock()); }
		for (int i = 7; i >= 0; i--) { h.PreviousCraft(); Assert.Equal("open", Lock()); }
	}

	[Fact]
	public void TheShuttleReachedGoingBackIsUnlockedByItsOwnKeyNotTheBombers()
	{
		// With only the bomber's key saved, the shuttle reached from ship 8 must stay locked and
		// its take-off must not start the music.
		PlayerPrefs.SetInt("HB", 1);
		Build(8, count: 9);
		Host.Run(1);
		h.PreviousCraft();
		Assert.Equal("EC4 SHUTTLE", h.ShipLabelScript.text);
		Assert.Equal("locked1", Lock());
		h.TakeOff();
		Assert.Null(music.clip);

		PlayerPrefs.DeleteKey("HB");
		PlayerPrefs.SetInt("EC4", 1);
		// Leaving the shuttle and coming back re-evaluates its lock under the new key.
		h.NextCraft();
		h.PreviousCraft();
		Assert.Equal("open", Lock());
		Assert.Equal("EC4 SHUTTLE skin0", MissionManager.SelectedShip);
		h.TakeOff();
		Assert.Same(h.HeroicClip, music.clip);
		// The shuttle is expected to get its own follow distance of 16.
		Assert.Equal(16f, follow.distance);
	}

	[Fact]
	public void MissionsThatLendAShipOpenItsPadlockAndLetItTakeOff()
	{
		// Campaign2Mission9 lends ship 3 (E22), which opens although nobody owns it. The
		// neighbouring ship 4 stays locked with tag 1, and take-off loads the mission after the
		// usual 370 frames.
		Build(3, "Campaign2Mission9");
		Host.Run(1);
		Assert.Equal("open", Lock());
		h.NextCraft();
		Assert.Equal("locked1", Lock());
		h.PreviousCraft();
		Assert.Equal("open", Lock());
		h.TakeOff();
		Host.Run(370);
		Assert.Equal(new[] { "Campaign2Mission9" }, Application.loadHistory);

		Host.Reset();
		// Campaign1Mission6 lends ship 4. Ship 3 behind it shows its own tag, 3.
		Build(4, "Campaign1Mission6");
		Host.Run(1);
		Assert.Equal("open", Lock());
		h.PreviousCraft();
		Assert.Equal("locked3", Lock());
		h.NextCraft();
		Assert.Equal("open", Lock());
		h.TakeOff();
		Assert.Same(h.HeroicClip, music.clip);
	}

	[Fact]
	public void StartReopensTheLastShipWithTheSavedVolumes()
	{
		PlayerPrefs.SetInt("EC4", 1);
		// Saved effects volume goes to AudioListener.volume and music volume to the camera source.
		// ignoreListenerVolume keeps the music level from being scaled by the effects volume.
		scriptPauseOptions.hSliderValue3 = 0.4f;
		MusicVolumeCMD.MusicVolSlider = 0.6f;
		Build(7);
		Host.Run(1);
		Assert.True(ships[7].activeSelf);
		Assert.True(Glow(7, 0).activeSelf);
		Assert.Equal("EC4 SHUTTLE", h.ShipLabelScript.text);
		Assert.Equal("7", h.ShipMissileCT.text);
		Assert.Equal("14", h.ShipBombCT.text);
		Assert.Equal(0.5f, h.ShipArmorScript.value);
		Assert.Equal("EC4 SHUTTLE skin0", MissionManager.SelectedShip);
		Assert.Equal("EC4_", h.ShipInfo.GetComponent<UILabel>().text);
		Assert.Equal("open", Lock());
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.Equal(0.6f, music.volume);
		Assert.True(music.ignoreListenerVolume);

		Host.Reset();
		// With both muted, both volumes are expected to be 0. Ship 5 is unowned.
		scriptPauseOptions.FXMuted = true;
		MusicVolumeCMD.MusicMuted = true;
		Build(5);
		Host.Run(1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, music.volume);
		// Start only lifts locks: the bomber is not bought, so the padlock stays as the scene has it.
		Assert.Equal("locked123", (h.PadLock.activeSelf ? "locked" : "open") + (h.Price1.activeSelf ? "1" : "") + (h.Price2.activeSelf ? "2" : "") + (h.Price3.activeSelf ? "3" : ""));
	}

	[Fact]
	public void SkinAndShipBrowsingStopAtTheEnds()
	{
		AIModule.E17 = true;
		Build(2);
		Host.Run(1);
		// Already on skin 0, PrevConfig changes nothing: the ship name and glow 0 remain.
		h.PrevConfig();
		Assert.Equal("E17 INTERCEPTOR", h.ShipLabelScript.text);
		Assert.True(Glow(2, 0).activeSelf);
		h.NextConfig();
		// The second NextConfig stops at skin 1, the last of two.
		h.NextConfig();
		Assert.Equal("E17 INTERCEPTOR skin1", MissionManager.SelectedShip);
		Assert.Equal(1, h.SelectedSkin);
		Assert.False(Glow(2, 0).activeSelf);
		h.PrevConfig();
		Assert.Equal("E17 INTERCEPTOR skin0", h.ShipLabelScript.text);
		Assert.Equal("2", h.ShipMissileCT.text);
		Assert.True(Glow(2, 0).activeSelf);
		Assert.False(Glow(2, 1).activeSelf);

		// Leaving a ship turns its glow off and starts the next one on its first skin.
		h.NextConfig();
		// Changing ship from skin 1 turns that glow off and applies skin 0 of the new ship.
		h.NextCraft();
		Assert.False(Glow(2, 1).activeSelf);
		Assert.Equal(0, h.SelectedSkin);
		Assert.Same(h.E22Skins[0], Body(3).sharedMaterial);

		// From ship 3, six steps would reach index 9, but SelectedCraft stops at 7. Nine steps
		// back from 7 stop at 0.
		for (int i = 0; i < 6; i++) h.NextCraft();
		Assert.Equal(7, HangarManager.SelectedCraft);
		for (int i = 0; i < 9; i++) h.PreviousCraft();
		Assert.Equal(0, HangarManager.SelectedCraft);
		Assert.Equal("E15 STARFIGHTER", h.ShipLabelScript.text);
	}

	[Fact]
	public void TheShuttleGetsItsOwnCameraViewAndTurntable()
	{
		Build(6);
		Host.Run(1);
		Vector3 shuttleView = new Vector3(-483.7067f, -46.76079f, 338.2145f), fighterView = new Vector3(-467.95f, -48.25f, 340.75f);
		// Ship 6 to ship 7 (the shuttle) starts the turntable. Within 20 frames the camera must be
		// within 0.01 of shuttleView, and the turntable must have turned.
		h.NextCraft();
		Assert.True(h.ShuttleSpin.enabled);
		Host.Run(20);
		Assert.True(Vector3.Distance(shuttleView, music.transform.position) < 0.01f);
		Assert.NotEqual(0f, h.ShuttleSpin.transform.eulerAngles.y);

		h.NextConfig();
		// Leaving the shuttle on skin 1 resets it to skin 0 and glow 0 and stops the turntable.
		// The camera then returns to fighterView.
		h.PreviousCraft();
		// The shuttle stays in view behind, back on its first skin.
		Assert.True(ships[7].activeSelf);
		Assert.Same(h.ShuttleSkins[0], Body(7).sharedMaterial);
		Assert.True(Glow(7, 0).activeSelf);
		Assert.False(h.ShuttleSpin.enabled);
		Host.Run(20);
		Assert.True(Vector3.Distance(fighterView, music.transform.position) < 0.01f);
	}

	[Fact]
	public void TheHoverDriftsTheCameraInAFigureEightOnlyWhileTimeRuns()
	{
		Build(0);
		var hover = music.GetComponent<scriptHover>();
		hover.enabled = true;
		Host.Run(45);
		Vector3 p = music.transform.localPosition;
		// The host runs 60 frames per second, so t = 0.75 s. Then x = 0.05·sin t and y = 0.1·sin
		// 2t; the doubled frequency on y traces the figure eight.
		float t = 45f / 60f;
		Assert.Equal(0.05f * Mathf.Sin(t), p.x, 4);
		Assert.Equal(0.1f * Mathf.Sin(2 * t), p.y, 4);
		// With timeScale 0 the position must not move over ten frames.
		Time.timeScale = 0;
		Host.Run(10);
		Assert.Equal(p, music.transform.localPosition);
	}

	[Fact]
	public void TheShipSpeedsUpToTwelveAndTheCameraFollowsBehind()
	{
		AIModule.EB2 = true;
		Build(1);
		Host.Run(1);
		Vector3 start = ships[1].transform.position;
		h.TakeOff();
		// After 150 frames (2.5 s) the take-off speed must be 12, and the ship must be more than
		// 12 units further along z, with its engine pitch above 1.5.
		Host.Run(150);
		var specs = ships[1].GetComponent<ShipSpecs>();
		Assert.Equal(12f, specs.TakeOffSpeed);
		Assert.True(ships[1].transform.position.z - start.z > 12f);
		Assert.True(ships[1].audio.pitch > 1.5f);
		Vector3 gap = ships[1].transform.position - music.transform.position;
		// The camera is expected to sit follow.distance behind along z and follow.height above the
		// ship (gap.y = −height).
		Assert.Equal(follow.distance, gap.z, 2);
		Assert.Equal(-follow.height, gap.y, 2);
	}

	[Fact]
	public void ShipInfoTogglesAndBackReturnsToTheMenu()
	{
		Build(0);
		Host.Run(1);
		// The info panel starts shown, so the first toggle hides it and the second shows it again.
		h.ShipInfoUp();
		Assert.False(h.ShipInfo.activeSelf);
		h.ShipInfoUp();
		Assert.True(h.ShipInfo.activeSelf);
		// The loading screen appears at once, and MainMenu loads on the next frame.
		h.BackToMissionSelect();
		Assert.True(h.LoadingScreen.activeSelf);
		Host.Run(1);
		Assert.Equal(new[] { "MainMenu" }, Application.loadHistory);
	}

	[Fact]
	public void BuyingWithTheStoreUnpaidLeavesEveryShipLocked()
	{
		Build(3);
		Host.Run(1);
		// Ships 3 to 7 in turn: with the plain store, each purchase leaves the ship locked and
		// take-off silent.
		for (int i = 3; i <= 7; i++)
		{
			if (i > 3) h.NextCraft();
			h.SendMessage("BuySelection");
			Assert.StartsWith("locked", Lock());
			h.TakeOff();
			Assert.Null(music.clip);
		}
		// One failure line is expected per ship: five in all, and no ownership key or flag is
		// written.
		Assert.Equal(5, Debug.Lines.Count(l => l.Contains("failed: no store")));
		foreach (string key in new[] { "E22", "HW", "HB", "HI", "EC4" }) Assert.False(PlayerPrefs.HasKey(key));
		Assert.False(AIModule.E22 || AIModule.HWarbird || AIModule.HBomber || AIModule.HInterceptor || AIModule.Shuttle);
	}

	// A store that takes the money, standing in (in the tests only) for a finished purchase.
	class PaidStore : UnibillASII
	{
		public int calls;
		public override void BuyE22() { calls++; PlayerPrefs.SetInt("E22", 1); }
		public override void BuyHadianWarbird() { calls++; UnibillASII.HWarbird = true; }
	}

	[Fact]
	public void APaidPurchaseSetsTheShipFlagOnceAndTurnOffLockOpensIt()
	{
		var store = Make<PaidStore>("PaidStore");
		Build(3, store: store);
		Host.Run(1);
		// The purchase sets AIModule.E22, but the padlock stays until TurnOffLock opens it.
		h.BuySelection();
		Assert.True(AIModule.E22);
		Assert.Contains("AIModule Concurs", Debug.Lines);
		Assert.True(h.PadLock.activeSelf);
		h.TurnOffLock();
		Assert.Equal("open", Lock());
		// A second purchase of a ship already owned must not reach the store, so calls stays 1.
		h.BuySelection();
		Assert.Equal(1, store.calls);

		h.NextCraft();
		// For the warbird, two presses also give only one store call.
		h.BuySelection();
		h.BuySelection();
		Assert.True(AIModule.HWarbird);
		Assert.Equal(2, store.calls);
	}
}
