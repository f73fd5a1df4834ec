using System.Linq;
using UnityEngine;
using Xunit;

public class RadarTests : GameTest
{
	// The radar scene: the player, the radar carrier, the radar and player cameras, the atlas
	// material, and the manager with its key bindings on _GameMgr.
	static FX_3DRadar_Mgr Radar(System.Action<FX_3DRadar_Mgr> setup = null)
	{
		new GameObject("_Player");
		new GameObject("_Radar2013");
		new GameObject("_RadarCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -1);
		new GameObject("_PlayerCamera").AddComponent<Camera>();
		var atlas = new Material();
		atlas.SetTexture("_MainTex", new Texture2D(512, 512));
		Resources.Register("Materials/Radar_Atlas_Mat", atlas);
		Resources.Register("Materials/Status_Bar_Lte", new Material());
		return Spawn<FX_3DRadar_Mgr>("_GameMgr", m =>
		{
			m.gameObject.AddComponent<FX_3DRadar_Key>();
			// Status bars 0-2 show the player's structure, hull and shields; bar 3 the target's.
			m.SetStatus[20] = true;
			m.IsTargetBar = new[] { false, false, false, true };
			m.BarAnchor = new AnchorPos[4]; m.BarName = new string[4]; m.BarSize = new Vector2[4];
			m.BarDirection = new barDirection[4]; m.BarOffset = new Vector2[4]; m.BarCustom = new bool[4];
			m.BarColor = new Color[4]; m.SBRift = new sbRift[4];
			if (setup != null) setup(m);
		});
	}

	static FX_3DRadar_RID Contact(string name, iff side, float ahead)
	{
		var rid = Spawn<FX_3DRadar_RID>(name, r => r.IFF = side);
		rid.transform.position = new Vector3(0, 0, ahead);
		return rid;
	}

	static void Press(KeyCode key)
	{
		Input.SetKey(key, true);
		Host.Run(1);
		Input.SetKey(key, false);
		Host.Run(1);
	}

	static string[] ListedNames()
	{
		return GUI.Drawn.Where(d => d.Kind == "Button").Select(d => d.Text).ToArray();
	}

	[Fact]
	public void ManagerListsContactsCyclesTargetsWithItsKeysAndDropsADestroyedOne()
	{
		FX_3DRadar_Mgr radar = Radar();
		FX_3DRadar_RID raider = Contact("Raider", iff.Hostile, 30);
		FX_3DRadar_RID wing = Contact("Wingman", iff.Friendly, 20);
		FX_3DRadar_RID freighter = Contact("Freighter", iff.Neutral, 60);
		FX_3DRadar_RID bomber = Contact("Bomber", iff.Hostile, 50);
		raider.gameObject.AddComponent<Health1>();
		Host.Run(2);

		Press(KeyCode.L);
		Assert.Equal(new[] { "Raider", "Bomber", "Wingman", "Freighter" }, ListedNames());

		// T and Y step through the contacts in the order they were filed, wrapping round.
		Press(KeyCode.T);
		Assert.Same(wing.transform, radar.SelectedTarget[0]);
		Assert.True(wing.IsPlayerTarget);
		Press(KeyCode.T);
		Assert.Same(freighter.transform, radar.SelectedTarget[0]);
		Assert.False(wing.IsPlayerTarget);
		Press(KeyCode.Y);
		Press(KeyCode.Y);
		Press(KeyCode.Y);
		Assert.Same(bomber.transform, radar.SelectedTarget[0]);
		// U takes the closest contact, R steps through the hostiles, E takes the closest hostile.
		Press(KeyCode.U);
		Assert.Same(wing.transform, radar.SelectedTarget[0]);
		Press(KeyCode.R);
		Press(KeyCode.R);
		Assert.Same(bomber.transform, radar.SelectedTarget[0]);
		Press(KeyCode.E);
		Assert.Same(raider.transform, radar.SelectedTarget[0]);

		// Shields, hull and structure gone, the next hit destroys the raider and the radar drops it.
		for (int i = 0; i < 4; i++) raider.gameObject.SendMessage("ApplyDamage", 1000f);
		Host.Run(2);
		Assert.False(raider);
		Assert.Equal(new[] { "Bomber", "Wingman", "Freighter" }, ListedNames());
		Assert.True(radar.SelectedTarget[0] == null);
		Assert.False(radar.Radar_TSB.renderer.enabled);
		Assert.Empty(Debug.Lines);
	}

	[Fact]
	public void PreviousKeysStayInTheirListWhenTheSharedIndexCameFromALongerOne()
	{
		FX_3DRadar_Mgr radar = Radar();
		FX_3DRadar_RID raider = Contact("Raider", iff.Hostile, 30);
		FX_3DRadar_RID bomber = Contact("Bomber", iff.Hostile, 40);
		FX_3DRadar_RID wing = Contact("Wingman", iff.Friendly, 20);
		FX_3DRadar_RID freighter = Contact("Freighter", iff.Neutral, 60);
		for (int i = 0; i < 4; i++)
		{
			var part = new GameObject("Part" + i);
			part.tag = "Sub_Component";
			part.transform.parent = (i < 3 ? wing : bomber).transform;
		}
		Host.Run(2);

		// T three times leaves the index at 3 of the four contacts; F then steps back among the two hostiles.
		for (int i = 0; i < 3; i++) Press(KeyCode.T);
		Assert.Same(freighter.transform, radar.SelectedTarget[0]);
		Press(KeyCode.F);
		Assert.Same(bomber.transform, radar.SelectedTarget[0]);

		// With two contacts gone, Y from index 3 wraps within the two left.
		Press(KeyCode.T);
		Press(KeyCode.T);
		Object.Destroy(freighter.gameObject);
		Object.Destroy(raider.gameObject);
		Host.Run(1);
		Press(KeyCode.Y);
		Assert.Same(wing.transform, radar.SelectedTarget[0]);

		// N steps back through the target's parts; from the wingman's third it keeps to the bomber's one.
		Press(KeyCode.N);
		Assert.Equal("Part2", radar.SelectedTarget[1].name);
		Press(KeyCode.R);
		Assert.Same(bomber.transform, radar.SelectedTarget[0]);
		Press(KeyCode.N);
		Assert.Equal("Part3", radar.SelectedTarget[1].name);
		Assert.Empty(Debug.Lines);
	}

	[Fact]
	public void SelectionReachesTheTargetsHealthAndHealthDrainsShieldsThenHullThenStructure()
	{
		FX_3DRadar_Mgr radar = Radar(m => { m.SetStatus[9] = true; m.ProjectileVelocity = 10; });
		GameObject player = GameObject.Find("_Player");
		player.AddComponent<FX_3DRadar_RID>();
		player.AddComponent<Health1>().CurShields = 500;
		FX_3DRadar_RID cruiser = Contact("Cruiser", iff.Hostile, 40);
		Health1 health = cruiser.gameObject.AddComponent<Health1>();
		health.CurStruct = 250;
		Rigidbody body = cruiser.gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;
		Host.Run(2);

		// The zero-damage hit sent on selection fills the target bar in the very frame of selection.
		Input.SetKey(KeyCode.E, true);
		Host.Run(1);
		Assert.Equal(0.25f, FX_3DRadar_Mgr.BarMaterial[3].GetFloat("_Progress"));

		cruiser.gameObject.SendMessage("ApplyDamage", 1300f);
		Assert.Equal(new[] { 0f, 700f, 250f }, new[] { health.CurShields, health.CurHull, health.CurStruct });
		cruiser.gameObject.SendMessage("ApplyDamage", 900f);
		Assert.Equal(new[] { 0f, 0f, 50f }, new[] { health.CurShields, health.CurHull, health.CurStruct });
		Assert.Equal(0.05f, FX_3DRadar_Mgr.BarMaterial[3].GetFloat("_Progress"), 4);
		Assert.Equal(0.5f, FX_3DRadar_Mgr.BarMaterial[2].GetFloat("_Progress"));

		// A target flying away at 5/s from the player at the origin, for shots at 10/s: they meet
		// once the target has flown as far again as it is ahead.
		body.velocity = new Vector3(0, 0, 5);
		Host.Run(1);
		Assert.Equal(2 * radar.TargetPos.z, radar.FindIntercept().z, 1);
		Assert.Empty(Debug.Lines);
	}

	[Fact]
	public void RenderToTextureTakesTheDepthBufferAsDepthAndTheAnisoSettingAsAnisoLevel()
	{
		var screen = new GameObject("RadarScreen");
		screen.AddComponent<MeshRenderer>();
		Resources.Register("Materials/Radar_Render_T", new Material());
		FX_3DRadar_Mgr radar = Radar(m =>
		{
			m.RadarPos = radarPos.Render_To_Texture_Unity_Pro;
			m.TextureSizeX = textureSizeX._256;
			m.DBuffer = dBuffer._24_bit;
			m.AALevel = aaLevel.Samples_4;
			m.RTextureAnsio = 2;
			m.Transforms[4] = screen.transform;
		});
		RenderTexture texture = radar.Cameras[1].targetTexture;
		Assert.Equal(new[] { 256, 512, 24, 2, 4 }, new[] { texture.width, texture.height, texture.depth, texture.anisoLevel, texture.antiAliasing });
		Assert.Same(texture, screen.renderer.material.GetTexture("_MainTex"));
	}

	[Fact]
	public void BlipsShowInRangeOrOnTheRimFollowIffChangesAndTheHostileFilter()
	{
		FX_3DRadar_Mgr radar = Radar();
		FX_3DRadar_RID wing = Contact("Wingman", iff.Friendly, 50);
		Contact("Raider", iff.Hostile, 80);
		Contact("Far", iff.Hostile, 150);
		Contact("Station", iff.Neutral, 300).IsPOI = true;
		Host.Run(2);
		System.Func<string, Renderer> blip = n => GameObject.Find("RID " + n).renderer;
		Transform carrier = GameObject.Find("_Radar2013").transform;

		// Range 100 reaches the radar's rim at 0.5: 50 ahead sits at 0.25, a point of interest beyond sits on the rim.
		Assert.Equal(new[] { true, true, false, true }, new[] { "Wingman", "Raider", "Far", "Station" }.Select(n => blip(n).enabled));
		Assert.Equal(0.25f, carrier.InverseTransformPoint(blip("Wingman").transform.position).z, 4);
		Assert.Equal(0.5f, carrier.InverseTransformPoint(blip("Station").transform.position).z, 4);

		// H shows hostile contacts only.
		Press(KeyCode.H);
		Assert.Equal(new[] { false, true }, new[] { "Wingman", "Raider" }.Select(n => blip(n).enabled));
		Press(KeyCode.H);

		// A contact that turns hostile is refiled: the list shows it among the hostiles.
		wing.IFF = iff.Hostile;
		Press(KeyCode.L);
		Assert.Equal(new[] { "Raider", "Far", "Wingman", "Station" }, ListedNames());
		Press(KeyCode.E);
		Assert.Same(wing.transform, radar.SelectedTarget[0]);
	}

	[Fact]
	public void ClickingAListEntryAContactInViewOrItsBlipSelectsIt()
	{
		FX_3DRadar_Mgr radar = Radar(m => m.SetStatus[17] = true);
		Transform raider = Contact("Raider", iff.Hostile, 50).transform;
		raider.position = new Vector3(50, 0, 50);
		FX_3DRadar_RID freighter = Contact("Freighter", iff.Neutral, 60);
		freighter.gameObject.AddComponent<SphereCollider>().radius = 3;
		freighter.gameObject.layer = LayerMask.NameToLayer("Radar_Contact");
		Host.Run(2);
		System.Action<Vector3> click = at =>
		{
			Input.mousePosition = at;
			Input.SetMouseButton(0, true);
			Host.Run(1);
			Input.SetMouseButton(0, false);
			Host.Run(1);
		};

		Press(KeyCode.L);
		GUI.Click("Raider");
		Host.Run(1);
		Assert.Same(raider, radar.SelectedTarget[0]);

		// In the player's view, the freighter ahead (its blip too sits mid-radar).
		click(new Vector3(Screen.width / 2, Screen.height / 2, 0));
		Assert.Same(freighter.transform, radar.SelectedTarget[0]);

		// On the radar, the raider's blip out to the right.
		click(radar.Cameras[1].WorldToScreenPoint(GameObject.Find("RID Raider").transform.position));
		Assert.Same(raider, radar.SelectedTarget[0]);
	}

	[Fact]
	public void CruiserHandsItsNavRouteToTheRadarWhichAdvancesAsThePlayerArrives()
	{
		Radar();
		var navs = new[] { new GameObject("Nav1").transform, new GameObject("Nav2").transform };
		navs[0].position = new Vector3(0, 0, 500);
		navs[1].position = new Vector3(500, 0, 500);
		Spawn<BattleCruiser2>("Cruiser", c => c.MyNAV = navs);
		Host.Run(2);
		Renderer navMarker = GameObject.Find("HUD_NAV").renderer;
		Assert.True(navs[0].GetComponent<FX_3DRadar_RID>().IsNAV);
		Assert.True(GameObject.Find("RID Nav1").renderer.enabled);
		Assert.True(navMarker.enabled);

		Transform player = GameObject.Find("_Player").transform;
		player.position = navs[0].position;
		Host.Run(2);
		Assert.Null(navs[0].GetComponent<FX_3DRadar_RID>());
		Assert.True(navs[1].GetComponent<FX_3DRadar_RID>().IsNAV);

		player.position = navs[1].position;
		Host.Run(2);
		Assert.Null(navs[1].GetComponent<FX_3DRadar_RID>());
		Assert.False(GameObject.Find("HUD_NAV").renderer.enabled);
		Assert.Empty(Debug.Lines);
	}

	[Fact]
	public void DemoControlTurnsThePlayerWithTheBackgroundCameraAndShowsTheKeys()
	{
		Transform player = new GameObject("_Player").transform;
		Transform background = new GameObject("Background_Camera").transform;
		Spawn<DemoCNT>("Demo");
		Input.SetAxis("Horizontal", 1);
		Host.Run(60);
		Assert.Equal(50f, player.eulerAngles.y, 1);
		Assert.Equal(player.rotation, background.rotation);
		Assert.Contains(GUI.Drawn, d => d.Text.Contains("T : Next target"));
	}

	[Fact]
	public void RadarSwitchesTo2DAndBackZoomsItsRangeAndWarnsOnceOfHostiles()
	{
		var warning = new AudioClip();
		FX_3DRadar_Mgr radar = Radar(m => { m.SetStatus[5] = true; m.RadarSounds[2] = warning; });
		Transform radarCam = radar.Cameras[0].transform;
		Vector3 pose3D = radarCam.localEulerAngles;
		Contact("Raider", iff.Hostile, 30);
		Host.Run(2);
		Contact("Bomber", iff.Hostile, 40);
		Host.Run(2);
		Assert.Equal(new[] { warning }, radar.audio.oneShots);

		Press(KeyCode.Z);
		Assert.True(radarCam.localEulerAngles == new Vector3(90, 0, 0));
		Press(KeyCode.Z);
		Assert.True(radarCam.localEulerAngles == pose3D);

		// Zoomed in 2x, the range halves: a contact 60 ahead drops off the radar.
		FX_3DRadar_RID far = Contact("Far", iff.Neutral, 60);
		Host.Run(2);
		Assert.True(GameObject.Find("RID Far").renderer.enabled);
		radar.RadarZoom = radarZoom.Zoom_In_2X;
		Host.Run(2);
		Assert.Equal(new[] { 50f, 2500f }, new[] { radar.RadarRange[2], radar.RadarRange[1] });
		Assert.False(GameObject.Find("RID Far").renderer.enabled);
		Assert.Empty(Debug.Lines);
	}
}
