// Stand-in for the Benchy profiler (global namespace): Benchy.Begin(name) / Benchy.End(name) time
// named sections with a stopwatch, adding up calls and elapsed time per name in Benchy.Sections. An
// empty name stands for the calling method.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

public static class Benchy
{
	public sealed class Section
	{
		public int calls;
		public TimeSpan total;
	}

	public static readonly Dictionary<string, Section> Sections = new Dictionary<string, Section>();
	static readonly Dictionary<string, Stopwatch> open = new Dictionary<string, Stopwatch>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Begin(string name)
	{
		open[Key(name)] = Stopwatch.StartNew();
	}

	/// <summary>Closes the section opened under that name; one never opened is ignored.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void End(string name)
	{
		string key = Key(name);
		Stopwatch watch;
		if (!open.TryGetValue(key, out watch)) return;
		open.Remove(key);
		Section s;
		if (!Sections.TryGetValue(key, out s)) Sections[key] = s = new Section();
		s.calls++;
		s.total += watch.Elapsed;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static string Key(string name)
	{
		if (!string.IsNullOrEmpty(name)) return name;
		var m = new StackFrame(2).GetMethod();
		return m == null ? "" : m.DeclaringType.Name + "." + m.Name;
	}
}
