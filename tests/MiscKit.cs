// Small scene builders shared by the Misc* tests.
using System.Linq;
using UnityEngine;

public static class MiscKit
{
	public static GameObject Obj(string name, string tag = "Untagged", Vector3 pos = default(Vector3))
	{
		var go = new GameObject(name);
		go.tag = tag;
		go.transform.position = pos;
		return go;
	}

	/// <summary>An inactive scene object carrying T, as a message the game switches on later.</summary>
	public static T Hidden<T>(string name) where T : Component
	{
		GameObject go = Obj(name);
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	/// <summary>A prefab (asset) with the given components.</summary>
	public static GameObject Prefab(string name, params System.Type[] components)
	{
		GameObject p = Host.CreatePrefab(name);
		foreach (System.Type t in components) p.AddComponent(t);
		return p;
	}

	/// <summary>What the physics engine hands a script: a trigger collider on an object of that tag.</summary>
	public static Collider Shot(string tag)
	{
		var c = Obj(tag + " shot", tag).AddComponent<SphereCollider>();
		c.isTrigger = true;
		return c;
	}

	/// <summary>Sends OnTriggerEnter from an object of that tag, times over, as the engine would on contact.</summary>
	public static void Hit(Component target, string tag, int times = 1)
	{
		Collider c = Shot(tag);
		for (int i = 0; i < times; i++) Host.SendMessageTo(target.gameObject, "OnTriggerEnter", c);
	}

	/// <summary>No script threw (the loop logs exceptions and goes on).</summary>
	public static void NoErrors()
	{
		string bad = Debug.Lines.FirstOrDefault(l => l.StartsWith("Exception") || l.StartsWith("Error"));
		Xunit.Assert.True(bad == null, bad);
	}

	public static int Count(string name) { return Host.GameObjects.Count(g => g.name == name && g.activeInHierarchy); }

	public static bool Drawn(string text) { return GUI.Drawn.Any(r => r.Text == text); }

	/// <summary>A mission's SceneManager, switched off (its Start wants the whole HUD); counters set as Start sets them.</summary>
	public static SceneManager Manager(string level)
	{
		Host.Reset(level);
		var go = Obj("Prefab SceneManager", "sceneManager");
		go.SetActive(false);
		var sm = go.AddComponent<SceneManager>();
		sm.enabled = false;
		sm.Shield = Obj("Shield").AddComponent<UISprite>();
		sm.Ship = Obj("DamageShip").AddComponent<UISprite>();
		sm.LivesCMD = Obj("LivesCount").AddComponent<UILabel>();
		go.SetActive(true);
		SceneManager.ties = SceneManager.turrets = SceneManager.buildings = SceneManager.elapsedTime = SceneManager.score = 0;
		SceneManager.DTowers = 8; SceneManager.Ywings = 4; SceneManager.YwingTFS = 6; SceneManager.PowerGens = 3; SceneManager.CommArrays = 1; SceneManager.Mines = 0;
		SceneManager.shield = 200; SceneManager.lives = 3; SceneManager.livesLost = 0; SceneManager.gameOver = false;
		SceneManager.totalTies = SceneManager.totalTurrets = SceneManager.totalTime = SceneManager.totalScore = 0;
		return sm;
	}

	/// <summary>The player with its ship script off; the complaint of its Awake (it wants the HUD) is dropped.</summary>
	public static scriptXwingOpen Player()
	{
		var go = Obj("Player", "Player");
		go.SetActive(false);
		var ship = go.AddComponent<scriptXwingOpen>();
		ship.enabled = false;
		go.SetActive(true);
		Debug.Lines.Clear();
		return ship;
	}
}
