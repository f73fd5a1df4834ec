// The player's ship in its mission scene (the Combat group's CombatWorld), with HUD touch pads that a
// finger can take: each is a knob with a collider over a background, seen by the pad camera.
using System;
using UnityEngine;

public class PlayerKit
{
	public readonly CombatWorld World;
	public readonly scriptXwingOpen Ship;
	readonly Camera padCam;
	int pads;

	public PlayerKit(Action<scriptXwingOpen> setup = null)
	{
		scriptXwingOpen.TurnRate = scriptXwingOpen.TurnRateMed;
		scriptXwingOpen.AccSensitivity = scriptXwingOpen.AccSensitivityMed;
		scriptXwingOpen.TargetingAid = true;
		scriptPauseOptions.ReverseControls = scriptPauseOptions.AutoLevel = false;
		World = new CombatWorld(p =>
		{
			// The prefab's aim-assist computer and laser mounts.
			if (!p.GetComponent<AutoTargetScript1>()) p.gameObject.AddComponent<AutoTargetScript1>();
			if (!p.xwingLaserSocketFX) p.xwingLaserSocketFX = p.xwingLaserSocket2FX = CombatWorld.Obj("SocketFX", null, p.transform).transform;
			if (setup != null) setup(p);
		});
		Ship = World.Player;
		Ship.CamTarget.AddComponent<ChaseTarget>();
		Ship.laserSound = Ship.MissileSound = Ship.BlipSound = Ship.AfterBurnSound = World.Sound.transform;
		padCam = new GameObject("PadCam").AddComponent<Camera>();
		padCam.transform.position = new Vector3(0, -1000, 0);
		foreach (Joystick3D j in UnityEngine.Object.FindObjectsOfType<Joystick3D>()) j.cam = padCam;
	}

	public Joystick3D Pad(string name, Transform under = null)
	{
		GameObject root = new GameObject(name), knob = new GameObject(name + " knob"), bg = new GameObject(name + " bg");
		root.transform.position = new Vector3(-0.6f + 0.3f * pads++, -1000, 1);
		root.transform.parent = under;
		root.SetActive(false);
		root.AddComponent<UISprite>();
		knob.transform.parent = bg.transform.parent = root.transform;
		knob.transform.localPosition = Vector3.zero;
		knob.AddComponent<SphereCollider>().radius = 0.05f;
		bg.transform.localScale = new Vector3(0.2f, 0.2f, 1);
		var pad = root.AddComponent<Joystick3D>();
		pad.joystick = knob; pad.bg = bg; pad.cam = padCam;
		root.SetActive(true);
		return pad;
	}

	/// <summary>Where the pad is on the screen.</summary>
	public Vector2 On(Joystick3D pad) { Vector3 s = padCam.WorldToScreenPoint(pad.transform.position); return new Vector2(s.x, s.y); }

	/// <summary>A finger lands on the pad for a frame, then holds it dragged by (dx, dy) pixels.</summary>
	public void Hold(Joystick3D pad, float dx = 0, float dy = 0)
	{
		Input.SetTouches(new Touch { position = On(pad), phase = TouchPhase.Began });
		Host.Run(1);
		Input.SetTouches(new Touch { position = On(pad) + new Vector2(dx, dy), phase = TouchPhase.Moved });
	}

	/// <summary>The finger lifts; two frames, so that the ship has seen the pad let go.</summary>
	public static void Release()
	{
		Input.SetTouches();
		Host.Run(2);
	}

	/// <summary>Switches on the flight control panel, with the pause options and HUD buttons its Start takes.</summary>
	public OBJButtonTouch Panel()
	{
		OBJButtonTouch panel = World.Command;
		panel.PauseOBJ = CombatWorld.Obj("PauseOptions");
		CombatWorld.Add<scriptPauseOptions>(panel.PauseOBJ, p =>
		{
			p.enabled = false;
			p.AcceleroSens = p.DpadSens = panel.PauseOBJ.AddComponent<UIScrollBar>();
			p.PausePanel = CombatWorld.Obj("PausePanel", null, null, false);
			p.IndicatorPanel = CombatWorld.Obj("IndicatorPanel");
		});
		panel.CommandButtonGO = panel.SpeedButtonGO = panel.SpeedButton2GO = panel.gameObject;
		panel.enabled = true;
		return panel;
	}

	public static int Count(string name) { return System.Linq.Enumerable.Count(Host.GameObjects, g => g.name == name && g.activeInHierarchy); }

	/// <summary>No script threw (the loop logs exceptions and goes on).</summary>
	public static void NoErrors()
	{
		foreach (string line in Debug.Lines)
			Xunit.Assert.False(line.StartsWith("Exception") || line.StartsWith("Error"), line);
	}
}
