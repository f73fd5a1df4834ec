// The start: does the host's part and no more. It creates the boot scene's script (GameLoad, or the
// script named by the first argument), runs frames until a level load or ten seconds of game time,
// and prints what happened: levels loaded, PlayerPrefs written, log lines and GUI drawn.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string scriptName = args.Length > 0 ? args[0] : "GameLoad";
		Type script = typeof(GameLoad).Assembly.GetTypes().FirstOrDefault(t => t.Name == scriptName && typeof(MonoBehaviour).IsAssignableFrom(t));
		if (script == null) { Console.Error.WriteLine("No script named " + scriptName); return 2; }

		Host.Reset(scriptName);
		PlayerPrefs.written.Clear();
		var boot = new GameObject(scriptName);
		boot.AddComponent(script);
		for (int frame = 0; frame < 600 && Application.loadHistory.Count == 0; frame++) Host.Run(1);

		Console.WriteLine("started: " + scriptName + ", ran " + Time.frameCount + " frames (" + Time.time.ToString("0.00") + " s)");
		Console.WriteLine("levels loaded: " + (Application.loadHistory.Count == 0 ? "none" : string.Join(", ", Application.loadHistory)));
		Console.WriteLine("PlayerPrefs written: " + PlayerPrefs.written.Count + (PlayerPrefs.written.Count == 0 ? "" : " (" + string.Join(", ", PlayerPrefs.written.Take(8)) + (PlayerPrefs.written.Count > 8 ? ", ..." : "") + ")"));
		Console.WriteLine("FirstSet = " + PlayerPrefs.GetInt("FirstSet") + ", C1 = " + PlayerPrefs.GetInt("C1") + ", Rank = " + PlayerPrefs.GetString("Rank"));
		foreach (GUI.Record r in GUI.Drawn) Console.WriteLine("drawn: " + r.Kind + " \"" + r.Text + "\"");
		return 0;
	}
}
