// Stand-in for the Unity engine's GUI (UnityEngine namespace): immediate-mode GUI and GUILayout, which
// draw nothing but record every control of a frame in GUI.Drawn, answer clicks and values that the host's
// part queues (GUI.Click, GUI.SetValue), and lay GUILayout controls out in simple rows and columns; plus
// GUIStyle, GUISkin, GUIUtility, Font and the GUIText/GUITexture/GUILayer components.
using System;
using System.Collections.Generic;
using System.Globalization;
namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction(int id);

		/// <summary>One control drawn this frame; rect is in screen pixels (groups, areas and windows applied).</summary>
		public class Record
		{
			public string Kind;
			public string Text;
			public Rect rect;
			public Texture Texture;
			public Matrix4x4 matrix;	// GUI.matrix when drawn: where the control really shows
		}

		/// <summary>The controls of the current frame, or of the last one once it has ended.</summary>
		public static readonly List<Record> Drawn = new List<Record>();
		static readonly List<string> clicks = new List<string>();
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static readonly Dictionary<string, int> counts = new Dictionary<string, int>();
		internal static readonly List<Vector2> origins = new List<Vector2>();
		static GUISkin defaultSkin = new GUISkin(), currentSkin = defaultSkin;

		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin
		{
			get { return currentSkin; }
			set { currentSkin = value ? value : defaultSkin; }
		}

		/// <summary>Queues a click on the button (or toolbar entry) whose text, else image name, else style name
		/// equals text; the first such control drawn returns true once. Kept until used or GUI.Reset().</summary>
		public static void Click(string text) { clicks.Add(text); }

		/// <summary>Sets the value that a toggle, slider, text field or toolbar returns the next time it is drawn.
		/// The key is the control's text, or "slider:N", "textfield:N", "toggle:N", "toolbar:N" where N counts
		/// the controls of that sort drawn before it in the frame, from 0.</summary>
		public static void SetValue(string controlKey, object value) { values[controlKey] = value; }

		internal static void BeginFrame()
		{
			Drawn.Clear();
			counts.Clear();
			origins.Clear();
			GUILayout.groups.Clear();
			color = Color.white;
			matrix = Matrix4x4.identity;
			currentSkin = defaultSkin;
		}

		internal static void EndFrame()
		{
			origins.Clear();
			GUILayout.groups.Clear();
		}

		internal static void Reset()
		{
			BeginFrame();
			clicks.Clear();
			values.Clear();
			defaultSkin = currentSkin = new GUISkin();
		}

		internal static Vector2 Origin { get { return origins.Count == 0 ? Vector2.zero : origins[origins.Count - 1]; } }

		internal static Record Add(string kind, string text, Rect r, Texture tex)
		{
			Vector2 o = Origin;
			Record rec = new Record { Kind = kind, Text = text ?? (tex ? tex.name : ""), rect = new Rect(r.x + o.x, r.y + o.y, r.width, r.height), Texture = tex, matrix = matrix };
			Drawn.Add(rec);
			return rec;
		}

		internal static bool TakeClick(string key)
		{
			int i = clicks.IndexOf(key ?? "");
			if (i < 0) return false;
			clicks.RemoveAt(i);
			return true;
		}

		// Takes the value set for the control's text, else for "sort:N"; returns false if none was set.
		internal static bool TakeValue(string text, string sort, out object value)
		{
			int n;
			counts.TryGetValue(sort, out n);
			counts[sort] = n + 1;
			string key = sort + ":" + n;
			if (!string.IsNullOrEmpty(text) && values.TryGetValue(text, out value)) { values.Remove(text); return true; }
			if (values.TryGetValue(key, out value)) { values.Remove(key); return true; }
			return false;
		}

		static string ButtonKey(string text, Texture image, GUIStyle style)
		{
			if (!string.IsNullOrEmpty(text)) return text;
			if (image) return image.name;
			return style != null ? style.name : "";
		}

		internal static bool DoButton(string kind, Rect r, string text, Texture image, GUIStyle style)
		{
			Add(kind, text, r, image);
			return TakeClick(ButtonKey(text, image, style));
		}

		internal static float DoSlider(string kind, Rect r, float value, float a, float b)
		{
			Add(kind, "", r, null);
			object v;
			if (!TakeValue(null, "slider", out v)) return value;
			return Mathf.Clamp(Convert.ToSingle(v, CultureInfo.InvariantCulture), Mathf.Min(a, b), Mathf.Max(a, b));
		}

		internal static bool DoToggle(Rect r, bool value, string text)
		{
			Add("Toggle", text, r, null);
			object v;
			return TakeValue(text, "toggle", out v) ? Convert.ToBoolean(v, CultureInfo.InvariantCulture) : value;
		}

		internal static int DoToolbar(Rect r, int selected, string[] texts)
		{
			float w = texts.Length == 0 ? 0f : r.width / texts.Length;
			int chosen = selected;
			for (int i = 0; i < texts.Length; i++)
			{
				Add("Toolbar", texts[i], new Rect(r.x + i * w, r.y, w, r.height), null);
				if (chosen == selected && TakeClick(texts[i])) chosen = i;
			}
			object v;
			if (TakeValue(null, "toolbar", out v)) chosen = Convert.ToInt32(v, CultureInfo.InvariantCulture);
			return chosen;
		}

		public static void Label(Rect position, string text) { Add("Label", text, position, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Add("Label", text, position, null); }
		public static void Box(Rect position, string text) { Add("Box", text, position, null); }
		public static void DrawTexture(Rect position, Texture image) { Add("DrawTexture", null, position, image); }

		public static bool Button(Rect position, string text) { return DoButton("Button", position, text, null, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return DoButton("Button", position, text, null, style); }
		public static bool Button(Rect position, Texture image) { return DoButton("Button", position, null, image, null); }

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			return DoSlider("HorizontalSlider", position, value, leftValue, rightValue);
		}
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb)
		{
			return DoSlider("VerticalSlider", position, value, topValue, bottomValue);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			Add("TextField", text, position, null);
			object v;
			if (!TakeValue(null, "textfield", out v)) return text;
			string s = Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
			return maxLength >= 0 && s.Length > maxLength ? s.Substring(0, maxLength) : s;
		}

		public static void BeginGroup(Rect position)
		{
			Vector2 o = Origin;
			origins.Add(new Vector2(o.x + position.x, o.y + position.y));
		}
		public static void EndGroup() { PopOrigin(); }

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Add("ScrollView", "", position, null);
			BeginGroup(new Rect(position.x - scrollPosition.x, position.y - scrollPosition.y, viewRect.width, viewRect.height));
			return scrollPosition;
		}
		public static void EndScrollView() { PopOrigin(); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Add("Window", text, clientRect, null);
			BeginGroup(clientRect);
			try { func(id); }
			finally { PopOrigin(); }
			return clientRect;
		}

		// Leaves the innermost group, dropping the layout groups opened inside it.
		internal static void PopOrigin()
		{
			if (origins.Count == 0) return;
			origins.RemoveAt(origins.Count - 1);
			GUILayout.groups.RemoveAll(g => g.depth > origins.Count);
		}
	}

	public sealed class GUILayoutOption
	{
		internal readonly bool isWidth;
		internal readonly float size;
		internal GUILayoutOption(bool isWidth, float size) { this.isWidth = isWidth; this.size = size; }
	}

	/// <summary>Places layout controls one after another: down a column, or along a row inside
	/// BeginHorizontal. A control takes its Width/Height option, else the column's width (100 in a row)
	/// and 20 pixels high. FlexibleSpace takes no room, since there is no second layout pass.</summary>
	public static class GUILayout
	{
		internal class Group
		{
			public Rect rect;
			public bool horizontal;
			public float used, thickness;
			public int depth;
		}
		internal static readonly List<Group> groups = new List<Group>();
		const float Spacing = 4f, DefaultHeight = 20f, DefaultRowWidth = 100f;

		public static GUILayoutOption Width(float width) { return new GUILayoutOption(true, width); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(false, height); }

		static Group Current
		{
			get
			{
				int depth = GUI.origins.Count;
				if (groups.Count == 0 || groups[groups.Count - 1].depth != depth)
					groups.Add(new Group { rect = new Rect(0, 0, Screen.width, Screen.height), depth = depth });
				return groups[groups.Count - 1];
			}
		}

		static Rect Place(float w, float h)
		{
			Group g = Current;
			Rect r = g.horizontal ? new Rect(g.rect.x + g.used, g.rect.y, w, h) : new Rect(g.rect.x, g.rect.y + g.used, w, h);
			g.used += (g.horizontal ? w : h) + Spacing;
			g.thickness = Mathf.Max(g.thickness, g.horizontal ? h : w);
			return r;
		}

		static Rect Next(GUILayoutOption[] options)
		{
			Group g = Current;
			float w = g.horizontal ? DefaultRowWidth : g.rect.width, h = DefaultHeight;
			if (options != null)
				foreach (GUILayoutOption o in options)
					if (o.isWidth) w = o.size; else h = o.size;
			return Place(w, h);
		}

		public static void BeginArea(Rect screenRect) { BeginArea(screenRect, ""); }
		public static void BeginArea(Rect screenRect, string text)
		{
			GUI.BeginGroup(screenRect);
			groups.Add(new Group { rect = new Rect(0, 0, screenRect.width, screenRect.height), depth = GUI.origins.Count });
		}
		public static void EndArea() { GUI.PopOrigin(); }

		public static void BeginHorizontal(params GUILayoutOption[] options)
		{
			Group parent = Current;
			Rect r = parent.horizontal ? new Rect(parent.rect.x + parent.used, parent.rect.y, parent.rect.width - parent.used, parent.rect.height)
				: new Rect(parent.rect.x, parent.rect.y + parent.used, parent.rect.width, parent.rect.height - parent.used);
			groups.Add(new Group { rect = r, horizontal = true, depth = parent.depth });
		}
		public static void EndHorizontal()
		{
			Group g = Current;
			if (!g.horizontal) return;
			groups.RemoveAt(groups.Count - 1);
			Place(Mathf.Max(0f, g.used - Spacing), g.thickness);
		}

		public static void Space(float pixels) { Current.used += pixels; }
		public static void FlexibleSpace() { }

		public static void Label(string text, params GUILayoutOption[] options) { GUI.Add("Label", text, Next(options), null); }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.Add("Label", null, Next(options), image); }
		public static bool Button(string text, params GUILayoutOption[] options) { return GUI.DoButton("Button", Next(options), text, null, null); }
		public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.DoToggle(Next(options), value, text); }
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			return GUI.DoSlider("HorizontalSlider", Next(options), value, leftValue, rightValue);
		}
		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options)
		{
			return GUI.DoToolbar(Next(options), selected, texts);
		}

		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options)
		{
			GUI.Add("Window", text, screenRect, null);
			BeginArea(screenRect);
			try { func(id); }
			finally { GUI.PopOrigin(); }
			return screenRect;
		}
	}

	public static class GUIUtility
	{
		/// <summary>Rotates the GUI matrix by angle degrees (clockwise on screen) around pivot.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			Matrix4x4 m = Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, angle), Vector3.one) * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one);
			GUI.matrix = m * GUI.matrix;
		}
	}

	[Serializable]
	public class GUIStyle
	{
		public string name = "";
		public Font font;
		public bool wordWrap;
		public TextAnchor alignment;
	}

	public class GUISkin : ScriptableObject
	{
		public Font font;
		public GUIStyle label = new GUIStyle { name = "label" };
		public GUIStyle[] customStyles = new GUIStyle[0];

		/// <summary>The skin's style of that name (case ignored), else an empty style.</summary>
		public GUIStyle GetStyle(string styleName)
		{
			if (string.Equals(label.name, styleName, StringComparison.OrdinalIgnoreCase)) return label;
			foreach (GUIStyle s in customStyles)
				if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
			return new GUIStyle();
		}
	}

	public class Font : Object { }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>Whether a screen point (pixels, origin bottom left) falls on the texture: the transform's
		/// x, y place its centre as screen fractions, its scale x, y size it as screen fractions, and
		/// pixelInset adds to that rect in pixels.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = Screen.width, h = Screen.height;
			Rect r = new Rect(p.x * w - s.x * w * 0.5f + pixelInset.x, p.y * h - s.y * h * 0.5f + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
			return r.Contains(screenPosition);
		}
	}

	public class GUILayer : Behaviour { }
}
