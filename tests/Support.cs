// Test support: every test starts from an empty scene and an empty PlayerPrefs store of its own.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected GameTest()
	{
		PlayerPrefs.path = prefsFile;
		PlayerPrefs.DeleteAll();
		Host.Reset();
		Language.SwitchLanguage(LanguageCode.EN);
		UnityEngine.Random.seed = 1;
	}

	public void Dispose()
	{
		Host.Reset();
		File.Delete(prefsFile);
	}

	/// <summary>Adds a script to a new object and lets the test fill its fields before Awake runs.</summary>
	protected static T Spawn<T>(string name, Action<T> setup = null) where T : Component
	{
		var go = new GameObject(name);
		go.SetActive(false);
		T c = go.AddComponent<T>();
		if (setup != null) setup(c);
		go.SetActive(true);
		return c;
	}
}
