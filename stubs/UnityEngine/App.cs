// Stand-in for the Unity engine's device and application services (UnityEngine namespace): Input, Touch, KeyCode,
// Screen, PlayerPrefs (kept in a plain text file), Debug (log lines kept and printed), Resources (what the host
// registered) and SystemInfo. Input, screen and device values are set by the host's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
namespace UnityEngine
{
	public static class Input
	{
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		static HashSet<string> buttons = new HashSet<string>(), lastButtons = new HashSet<string>();
		static bool[] mouse = new bool[7], lastMouse = new bool[7];
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] touchList = new Touch[0];
		static Dictionary<string, KeyCode> keyNames;

		public static Vector3 mousePosition { get; set; }
		public static Vector3 acceleration { get; set; }
		public static bool multiTouchEnabled { get; set; }

		// host side
		public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
		public static void SetButton(string name, bool down) { if (down) buttons.Add(name); else buttons.Remove(name); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetMouseButton(int button, bool down) { mouse[button] = down; }
		public static void SetTouches(params Touch[] touches) { touchList = touches ?? new Touch[0]; }

		// Called by the loop at the end of each frame: what is held now is no longer new in the next frame.
		internal static void EndFrame()
		{
			lastKeys = new HashSet<KeyCode>(keys);
			lastButtons = new HashSet<string>(buttons);
			Array.Copy(mouse, lastMouse, mouse.Length);
		}
		internal static void Reset()
		{
			keys.Clear(); lastKeys.Clear(); buttons.Clear(); lastButtons.Clear(); axes.Clear();
			mouse = new bool[7]; lastMouse = new bool[7];
			touchList = new Touch[0];
			mousePosition = Vector3.zero; acceleration = Vector3.zero; multiTouchEnabled = false;
		}

		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !lastKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !keys.Contains(key) && lastKeys.Contains(key); }
		public static bool GetKey(string name) { return GetKey(KeyByName(name)); }
		public static bool GetKeyDown(string name) { return GetKeyDown(KeyByName(name)); }
		public static bool GetKeyUp(string name) { return GetKeyUp(KeyByName(name)); }
		/// <summary>
		/// An unknown button name gives false here, unlike Unity, which throws an ArgumentException
		/// saying the button is not set up.
		/// </summary>
		public static bool GetButton(string name) { return buttons.Contains(name); }
		public static bool GetButtonDown(string name) { return buttons.Contains(name) && !lastButtons.Contains(name); }
		public static bool GetButtonUp(string name) { return !buttons.Contains(name) && lastButtons.Contains(name); }
		/// <summary>
		/// An axis the host never set reads 0 here, unlike Unity, which throws an ArgumentException
		/// for an axis that is not set up. A set value also comes back exactly as given, with none
		/// of the smoothing Unity applies to key and button axes.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		/// <summary>
		/// This returns the same value as GetAxis. In Unity, GetAxis on key and button axes is
		/// smoothed by the axis's sensitivity and gravity, and only GetAxisRaw gives the unsmoothed
		/// input.
		/// </summary>
		public static float GetAxisRaw(string name) { return GetAxis(name); }
		public static bool GetMouseButton(int button) { return mouse[button]; }
		public static bool GetMouseButtonDown(int button) { return mouse[button] && !lastMouse[button]; }
		public static bool GetMouseButtonUp(int button) { return !mouse[button] && lastMouse[button]; }
		public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch GetTouch(int index) { return touchList[index]; }

		// Unity's key names: "a", "1", "space", "left shift", "up", "f1", "[1]", "mouse 0", "joystick button 0"...
		static KeyCode KeyByName(string name)
		{
			if (keyNames == null)
			{
				var n = new Dictionary<string, KeyCode>();
				for (char c = 'a'; c <= 'z'; c++) n[c.ToString()] = (KeyCode)c;
				for (int i = 0; i <= 9; i++) { n[i.ToString()] = KeyCode.Alpha0 + i; n["[" + i + "]"] = KeyCode.Keypad0 + i; }
				for (int i = 1; i <= 15; i++) n["f" + i] = KeyCode.F1 + i - 1;
				for (int i = 0; i <= 6; i++) n["mouse " + i] = KeyCode.Mouse0 + i;
				for (int i = 0; i <= 19; i++) n["joystick button " + i] = KeyCode.JoystickButton0 + i;
				string[] named = { "backspace", "tab", "clear", "return", "pause", "escape", "space", "delete", "up", "down", "right", "left",
					"insert", "home", "end", "page up", "page down", "numlock", "caps lock", "scroll lock", "right shift", "left shift",
					"right ctrl", "left ctrl", "right alt", "left alt", "right cmd", "left cmd", "enter" };
				KeyCode[] codes = { KeyCode.Backspace, KeyCode.Tab, KeyCode.Clear, KeyCode.Return, KeyCode.Pause, KeyCode.Escape, KeyCode.Space,
					KeyCode.Delete, KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.Insert, KeyCode.Home,
					KeyCode.End, KeyCode.PageUp, KeyCode.PageDown, KeyCode.Numlock, KeyCode.CapsLock, KeyCode.ScrollLock, KeyCode.RightShift,
					KeyCode.LeftShift, KeyCode.RightControl, KeyCode.LeftControl, KeyCode.RightAlt, KeyCode.LeftAlt, KeyCode.RightCommand,
					KeyCode.LeftCommand, KeyCode.KeypadEnter };
				for (int i = 0; i < named.Length; i++) n[named[i]] = codes[i];
				keyNames = n;
			}
			KeyCode k;
			if (name != null && keyNames.TryGetValue(name, out k)) return k;
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
		Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
		LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
		Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
		RightCommand = 309, RightApple = 309, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightWindows = 312,
		Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
		JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11,
		JoystickButton12, JoystickButton13, JoystickButton14, JoystickButton15, JoystickButton16, JoystickButton17,
		JoystickButton18, JoystickButton19
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; set; }
		// 0 when the device does not report it, as in Unity; the host may set it.
		public static float dpi { get; set; }
		public static ScreenOrientation orientation { get; set; }
		public static int sleepTimeout { get; set; }
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
		static Screen() { Reset(); }
		/// <summary>
		/// Width and height change at once here. In Unity the switch takes effect only after the
		/// current frame ends, so Screen.width and Screen.height keep the old values until then.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
		public static void SetResolution(int width, int height) { SetResolution(width, height, fullScreen); }
		internal static void Reset()
		{
			width = 1024; height = 768; fullScreen = false; dpi = 0f;
			orientation = ScreenOrientation.LandscapeLeft; sleepTimeout = SleepTimeout.SystemSetting;
			autorotateToPortrait = autorotateToPortraitUpsideDown = autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }

	// Keys hold an int, a float or a string (separate types, as in Unity). The store is a text file of
	// "kind<TAB>key<TAB>value" lines, read on first use and written on every change.
	public static class PlayerPrefs
	{
		static string filePath = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p != "" ? p : "PlayerPrefs.txt";
		static Dictionary<string, object> store;

		public static string path { get { return filePath; } set { filePath = value; store = null; } }

		static Dictionary<string, object> Store
		{
			get
			{
				if (store != null) return store;
				store = new Dictionary<string, object>();
				if (File.Exists(filePath))
					foreach (string line in File.ReadAllLines(filePath))
					{
						string[] f = line.Split('\t');
						if (f.Length != 3) continue;
						string key = Unescape(f[1]), v = Unescape(f[2]);
						if (f[0] == "i") store[key] = int.Parse(v, CultureInfo.InvariantCulture);
						else if (f[0] == "f") store[key] = float.Parse(v, CultureInfo.InvariantCulture);
						else if (f[0] == "s") store[key] = v;
					}
				return store;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}
		/// <summary>The keys this process has written, in order, for the host's part to read.</summary>
		public static readonly List<string> written = new List<string>();
		static void Set(string key, object value) { Store[key] = value; if (!written.Contains(key)) written.Add(key); Save(); }
		static T Get<T>(string key, T defaultValue) { object v; return Store.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static bool HasKey(string key) { return Store.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Store.Remove(key)) Save(); }
		public static void DeleteAll() { Store.Clear(); Save(); }
		public static void Save()
		{
			var lines = new List<string>();
			foreach (var e in Store)
			{
				string kind = e.Value is int ? "i" : e.Value is float ? "f" : "s";
				string v = e.Value is float ? ((float)e.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(e.Value, CultureInfo.InvariantCulture);
				lines.Add(kind + "\t" + Escape(e.Key) + "\t" + Escape(v));
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(filePath));
			if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
			File.WriteAllLines(filePath, lines, new UTF8Encoding(false));
		}
	}

	// Log lines are kept in Lines (warnings and errors with a "Warning: " / "Error: " prefix) and printed as they come.
	public static class Debug
	{
		public static readonly List<string> Lines = new List<string>();
		/// <summary>
		/// This is always true here, whereas Unity reports true only in the editor and in
		/// development builds.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }
		static void Add(string line) { Lines.Add(line); Console.WriteLine(line); }
		static string Text(object message) { return message == null ? "Null" : message.ToString(); }
		public static void Log(object message) { Add(Text(message)); }
		/// <summary>
		/// The context object is ignored here; Unity uses it to highlight that object in the editor
		/// when the logged message is selected.
		/// </summary>
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Add("Warning: " + Text(message)); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Add("Error: " + Text(message)); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Add("Exception: " + exception); }
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		/// <summary>
		/// Nothing is drawn in this stub, while Unity draws these lines in the Scene view, and in
		/// the Game view when gizmos are on.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		internal static void Reset() { Lines.Clear(); }
	}

	// Assets are what the host's part registered under a path.
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static void Register(string path, Object asset) { assets[path] = asset; }
		public static Object Load(string path) { Object o; return assets.TryGetValue(path, out o) ? o : null; }
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object o = Load(path);
			return (object)o != null && systemTypeInstance.IsInstanceOfType(o) ? o : null;
		}
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		internal static void Reset() { assets.Clear(); }
	}

	// Values of the machine the stand-in runs on; no graphics device. The host's part may set them.
	public static class SystemInfo
	{
		public static int processorCount { get; set; } = Environment.ProcessorCount;
		public static int systemMemorySize { get; set; } = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
		public static int graphicsMemorySize { get; set; }
		public static string graphicsDeviceName { get; set; } = "Null Device";
		public static string graphicsDeviceVendor { get; set; } = "";
		public static string graphicsDeviceVersion { get; set; } = "";
	}
}
