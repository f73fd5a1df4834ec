// Stand-in for AniMate (global namespace): Ani.Mate.By(target, duration, properties) moves each named
// property or field of the target (Vector3 or float, e.g. a Transform's "eulerAngles" or "position")
// by the given delta, linearly over duration seconds of scaled time, ending exactly at start + delta.
// Ani.Mate is a behaviour on an object of its own, made on first use, that runs the animations each
// frame; an animation whose target is destroyed stops.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Ani : MonoBehaviour
{
	static Ani mate;
	readonly List<Move> running = new List<Move>();

	public static Ani Mate
	{
		get
		{
			if (mate == null)
			{
				var go = new GameObject("AniMate");
				DontDestroyOnLoad(go);
				mate = go.AddComponent<Ani>();
			}
			return mate;
		}
	}

	/// <summary>Animates each property of target named in properties by the delta given for it.</summary>
	public void By(object target, float duration, Hashtable properties)
	{
		foreach (DictionaryEntry entry in properties)
		{
			var a = new Move(target, (string)entry.Key, entry.Value, duration);
			running.Add(a);
			if (duration <= 0f) a.Step(0f);
		}
		running.RemoveAll(a => a.done);
	}

	public virtual void Update()
	{
		foreach (Move a in running.ToArray()) a.Step(Time.deltaTime);
		running.RemoveAll(a => a.done);
	}

	sealed class Move
	{
		readonly object target;
		readonly PropertyInfo property;
		readonly FieldInfo field;
		readonly object start, delta;
		readonly float duration;
		float elapsed;
		public bool done;

		public Move(object target, string name, object delta, float duration)
		{
			this.target = target;
			this.delta = delta;
			this.duration = duration;
			Type type = target.GetType();
			property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
			if (property == null) field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public);
			if (property == null && field == null) throw new ArgumentException(type.Name + " has no property " + name);
			start = property != null ? property.GetValue(target, null) : field.GetValue(target);
		}

		public void Step(float dt)
		{
			var unityObject = target as UnityEngine.Object;
			if (!ReferenceEquals(unityObject, null) && unityObject == null) { done = true; return; }
			elapsed += dt;
			float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
			object value;
			if (start is Vector3) value = (Vector3)start + (Vector3)delta * t;
			else value = Convert.ToSingle(start) + Convert.ToSingle(delta) * t;
			if (property != null) property.SetValue(target, value, null); else field.SetValue(target, value);
			done = t >= 1f;
		}
	}
}
