// Stand-in for the Unity engine's object model and host loop (UnityEngine namespace): Object, GameObject,
// Component, Behaviour, MonoBehaviour, Transform, coroutines, Invoke, SendMessage, Time, Application and the
// frame loop that the host's part drives through Host.Run. Plain, written from the scripts' calls; no picture.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }
	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 4, NotEditable = 8, HideAndDontSave = 13 }

	public class Object
	{
		static int nextId;
		readonly int id = ++nextId;
		string objectName = "";
		internal bool destroyed;
		public HideFlags hideFlags;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public int GetInstanceID() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		public override int GetHashCode() { return id; }
		public override bool Equals(object o)
		{
			if (o == null) return destroyed;
			return ReferenceEquals(this, o);
		}

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Host.ScheduleDestroy(obj, t); }
		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (obj) Host.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj is Component ? ((Component)obj).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original) { return Host.Clone(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Clone(original, position, rotation); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original, null, null); }

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in Host.GameObjects)
			{
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c) && c) found.Add(c);
			}
			var typed = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(typed);
			return typed;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeField = true;
		internal bool keepOnLoad;
		internal bool isAsset;
		string tagField = "Untagged";
		public int layer;
		public bool isStatic;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type t in components) AddComponent(t);
		}
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			var tr = new Transform();
			tr.gameObjectField = this;
			components.Add(tr);
			transform = tr;
			if (inScene) Host.Register(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is accepted here, while Unity throws when a tag that is not defined in the
		/// project's tag list is assigned.
		/// </summary>
		public string tag { get { return tagField; } set { tagField = value; } }
		public bool CompareTag(string t) { return tagField == t; }

		public bool activeSelf { get { return activeField; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeField) return false;
				Transform p = transform.parent;
				if (p == null) return !isAsset;
				return p.gameObject.activeInHierarchy;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (activeField == value) return;
			Host.ChangeActivation(this, () => activeField = value);
		}
		public void SetActiveRecursively(bool state)
		{
			Host.ChangeActivation(this, () => { foreach (Transform t in transform.SelfAndDescendants()) t.gameObject.activeField = state; });
		}

		public Component AddComponent(Type componentType) { return Host.AttachComponent(this, componentType); }
		public Component AddComponent(string className) { return AddComponent(Host.FindType(className)); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			if (type == null) return null;
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public Component GetComponent(string type) { return GetComponent(Host.FindType(type)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
		public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
		public Component GetComponentInChildren(Type type)
		{
			foreach (Transform t in transform.SelfAndDescendants())
			{
				if (!t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			var found = new List<Component>();
			foreach (Transform t in transform.SelfAndDescendants())
				if (includeInactive || t.gameObject.activeInHierarchy) found.AddRange(t.gameObject.GetComponents(type));
			return found.ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren(typeof(T)).Cast<T>().ToArray(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
		public Component GetComponentInParent(Type type)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

		public void SendMessage(string methodName) { SendMessage(methodName, Host.NoArg, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, Host.NoArg, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Host.SendMessageTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, Host.NoArg, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, Host.NoArg, options); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			for (Transform t = transform; t != null; t = t.parent) any |= Host.SendMessageTo(t.gameObject, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, Host.NoArg, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object value) { BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, Host.NoArg, options); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			foreach (Transform t in transform.SelfAndDescendants().ToList()) any |= Host.SendMessageTo(t.gameObject, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject go in Host.GameObjects)
				{
					if (go.transform.parent != null || go.name != parts[0] || !go.activeInHierarchy) continue;
					Transform t = parts.Length > 1 ? go.transform.Find(parts[1]) : go.transform;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return Host.GameObjects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return Host.GameObjects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.GameObjects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray(); }

		// Unity 4 shortcuts
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	}

	public class Component : Object
	{
		internal GameObject gameObjectField;
		public GameObject gameObject { get { return gameObjectField; } }
		public Transform transform { get { return gameObjectField == null ? null : gameObjectField.transform; } }
		public override string name { get { return gameObjectField == null ? base.name : gameObjectField.name; } set { if (gameObjectField != null) gameObjectField.name = value; else base.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public bool CompareTag(string t) { return gameObject.CompareTag(t); }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public Component GetComponentInChildren(Type type) { return gameObject.GetComponentInChildren(type); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public Component[] GetComponentsInChildren(Type type) { return gameObject.GetComponentsInChildren(type); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return gameObject.GetComponentsInChildren(type, includeInactive); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public Component GetComponentInParent(Type type) { return gameObject.GetComponentInParent(type); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
		public void SendMessageUpwards(string methodName) { gameObject.SendMessageUpwards(methodName); }
		public void SendMessageUpwards(string methodName, object value) { gameObject.SendMessageUpwards(methodName, value); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options) { gameObject.SendMessageUpwards(methodName, value, options); }
		public void BroadcastMessage(string methodName) { gameObject.BroadcastMessage(methodName); }
		public void BroadcastMessage(string methodName, object value) { gameObject.BroadcastMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) { gameObject.BroadcastMessage(methodName, value, options); }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
	}

	public class Behaviour : Component
	{
		internal bool enabledField = true;
		internal bool awoken;
		public virtual bool enabled
		{
			get { return enabledField; }
			set
			{
				if (enabledField == value) return;
				enabledField = value;
				if (awoken && gameObject != null && gameObject.activeInHierarchy) Host.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public bool useGUILayout = true;

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, Host.NoArg); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			object result = Host.Invoke(this, methodName, value);
			IEnumerator routine = result as IEnumerator ?? (result is IEnumerable ? ((IEnumerable)result).GetEnumerator() : null);
			return routine == null ? null : Host.StartRoutine(this, routine, methodName);
		}
		public void StopCoroutine(string methodName) { Host.StopRoutines(this, r => r.methodName == methodName); }
		public void StopCoroutine(IEnumerator routine) { Host.StopRoutines(this, r => r.stack.Count > 0 && r.stack[0] == routine); }
		public void StopCoroutine(Coroutine routine) { Host.StopRoutines(this, r => r == routine); }
		public void StopAllCoroutines() { Host.StopRoutines(this, r => true); }

		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }
		public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
		public bool IsInvoking() { return Host.invokes.Any(i => i.owner == this); }
		public bool IsInvoking(string methodName) { return Host.invokes.Any(i => i.owner == this && i.method == methodName); }
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// This only creates the object. Unity's CreateInstance also calls Awake and OnEnable on
		/// the new instance, which this stub never does.
		/// </summary>
		public static ScriptableObject CreateInstance(Type type) { return (ScriptableObject)Activator.CreateInstance(type, true); }
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	/// <summary>A running coroutine; yielding it waits for it to finish.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal readonly List<IEnumerator> stack = new List<IEnumerator>();
		internal object waitingFor;
		internal float resumeTime;
		internal int yieldFrame;
		internal bool done;
	}

	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
		/// <summary>The project's layers are the host's settings: a name not seen yet gets the next user layer.</summary>
		public static int NameToLayer(string layerName)
		{
			int i = names.IndexOf(layerName);
			if (i >= 0) return i;
			// A name not seen yet is added as a new layer here, unlike Unity, which returns -1 for
			// a layer name that is not defined.
			names.Add(layerName);
			return names.Count - 1;
		}
		public static string LayerToName(int layer) { return layer >= 0 && layer < names.Count ? names[layer] : ""; }
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float smoothDeltaTime;
		public static float unscaledDeltaTime;
		/// <summary>
		/// Unity's default fixed time step is 0.02 seconds. This stub starts at 1/60, and Frame
		/// steps physics by the frame's own dt rather than by this value.
		/// </summary>
		public static float fixedDeltaTime = 1f / 60f;
		public static float fixedTime;
		public static float timeScale = 1f;
		public static float realtimeSinceStartup;
		public static float timeSinceLevelLoad;
		public static int frameCount;
		public static float maximumDeltaTime = 1f / 3f;
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		/// <summary>Scene names in build order as the host knows them; a name loaded first time is appended.</summary>
		public static readonly List<string> levelNames = new List<string>();
		/// <summary>Every level load in order, for the host's part to read.</summary>
		public static readonly List<string> loadHistory = new List<string>();
		public static readonly List<string> openedURLs = new List<string>();
		public static bool quitRequested;
		public static int loadedLevel;
		public static string loadedLevelName = "";
		public static int targetFrameRate = -1;
		public static bool runInBackground;
		public static bool isPlaying = true;
		public static bool isEditor;
		public static bool isLoadingLevel { get { return Host.pendingLevel != null; } }
		public static int levelCount { get { return levelNames.Count; } }
		public static string unityVersion = "4.6.0f1";
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string dataPath = ".";
		public static string persistentDataPath = ".";

		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { Host.pendingLevel = index >= 0 && index < levelNames.Count ? levelNames[index] : "#" + index; }
		/// <summary>
		/// This only sets quitRequested and logs, so the process keeps running. A Unity player
		/// closes instead, and the Unity editor ignores the call.
		/// </summary>
		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
		/// <summary>
		/// The URL is only recorded in openedURLs; Unity opens it in the device's browser.
		/// </summary>
		public static void OpenURL(string url) { openedURLs.Add(url); }
		internal static void SetLevel(string name)
		{
			int i = levelNames.IndexOf(name);
			if (i < 0 && name.StartsWith("#")) i = int.Parse(name.Substring(1));
			else if (i < 0) { levelNames.Add(name); i = levelNames.Count - 1; }
			loadedLevel = i;
			loadedLevelName = name.StartsWith("#") ? "" : name;
			loadHistory.Add(name);
			Time.timeSinceLevelLoad = 0f;
		}
	}

	/// <summary>
	/// The named types are ignored here, whereas Unity's AddComponent also adds any missing
	/// component that a RequireComponent attribute names.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } public RequireComponent(Type t, Type t2) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	/// <summary>
	/// The host's part: it owns the scene and runs the frame loop. Host.Run(n) runs n frames of 1/60 s
	/// (times Time.timeScale); Host.Reset() empties the scene for a fresh start.
	/// </summary>
	public static class Host
	{
		internal static readonly object NoArg = new object();
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static string pendingLevel;

		internal sealed class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float rate;
		}

		/// <summary>Every live object of the scene, active or not, in creation order.</summary>
		public static IEnumerable<GameObject> GameObjects { get { return scene.Where(go => !go.destroyed && !go.transform.root.gameObject.isAsset).ToList(); } }

		internal static void Register(GameObject go) { scene.Add(go); }

		/// <summary>Creates an asset (a prefab): it is not in the scene and never runs; Instantiate makes live copies.</summary>
		public static GameObject CreatePrefab(string name)
		{
			var go = new GameObject(name);
			go.isAsset = true;
			return go;
		}

		/// <summary>Empties the scene, stops every routine and clears the stand-ins' state.</summary>
		public static void Reset(string sceneName = "")
		{
			foreach (GameObject go in scene.ToList()) { go.keepOnLoad = false; go.isAsset = false; }
			foreach (GameObject go in scene.ToList()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			scene.Clear(); routines.Clear(); invokes.Clear(); destroyQueue.Clear();
			pendingLevel = null;
			Time.time = Time.fixedTime = Time.realtimeSinceStartup = Time.timeSinceLevelLoad = 0f;
			Time.deltaTime = Time.smoothDeltaTime = Time.unscaledDeltaTime = 0f;
			Time.timeScale = 1f; Time.frameCount = 0;
			Application.loadHistory.Clear(); Application.openedURLs.Clear(); Application.quitRequested = false;
			Application.loadedLevel = 0; Application.loadedLevelName = sceneName;
			Input.Reset(); GUI.Reset(); Resources.Reset(); Physics.Reset(); Screen.Reset(); Debug.Reset(); Media.Reset();
		}

		/// <summary>Runs the given number of frames.</summary>
		public static void Run(int frames)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject go in GameObjects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToList())
				{
					var mb = c as MonoBehaviour;
					if (mb != null && !mb.destroyed && mb.enabledField && mb.awoken && go.activeInHierarchy) yield return mb;
				}
			}
		}

		static void Frame()
		{
			float dt = (1f / 60f) * Time.timeScale;
			Time.frameCount++;
			Time.deltaTime = dt;
			// This is set equal to deltaTime here; Unity's smoothDeltaTime is a smoothed average
			// over recent frames.
			Time.smoothDeltaTime = dt;
			Time.unscaledDeltaTime = 1f / 60f;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			// This advances by a fixed 1/60 each frame instead of by wall-clock time as in Unity,
			// so it stays in step with the frame count even when timeScale changes.
			Time.realtimeSinceStartup += 1f / 60f;

			RunStarts();
			// While timeScale is above 0, exactly one FixedUpdate pass and one physics step of dt
			// run each frame, whatever fixedDeltaTime holds. Unity runs as many fixed steps per
			// frame, zero or more, as the elapsed time and fixedDeltaTime call for.
			if (Time.timeScale > 0f)
			{
				Time.fixedTime += dt;
				foreach (MonoBehaviour mb in Live().ToList()) Call(mb, "FixedUpdate");
				Physics.Simulate(dt);
				ResumeRoutines(r => r.waitingFor is WaitForFixedUpdate);
			}
			RunStarts();
			foreach (MonoBehaviour mb in Live().ToList()) Call(mb, "Update");
			RunInvokes();
			ResumeRoutines(r => r.yieldFrame < Time.frameCount && (r.waitingFor == null
				|| (r.waitingFor is WaitForSeconds && Time.time >= r.resumeTime)
				|| (r.waitingFor is Coroutine && ((Coroutine)r.waitingFor).done)));
			RunStarts();
			foreach (MonoBehaviour mb in Live().ToList()) Call(mb, "LateUpdate");
			Media.Cull();
			GUI.BeginFrame();
			// OnGUI is called once per frame here. Unity calls it several times per frame: once
			// for layout, once for repaint and again for each input event.
			foreach (MonoBehaviour mb in Live().ToList()) Call(mb, "OnGUI");
			GUI.EndFrame();
			ResumeRoutines(r => r.waitingFor is WaitForEndOfFrame);
			Input.EndFrame();
			RunDestroys();
			if (pendingLevel != null) LoadPending();
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in Live().Where(m => !m.started).ToList())
			{
				mb.started = true;
				Call(mb, "Main");
				Call(mb, "Start");
			}
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.Where(e => e.time <= Time.time).ToList())
			{
				if (!invokes.Contains(e)) continue;
				if (e.rate >= 0f) e.time += Mathf.Max(e.rate, 0.0001f); else invokes.Remove(e);
				if (e.owner.destroyed) { invokes.Remove(e); continue; }
				if (e.owner.gameObject.activeInHierarchy) Invoke(e.owner, e.method, NoArg);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, rate = rate });
		}

		static void RunDestroys()
		{
			foreach (var pair in destroyQueue.Where(p => p.Value <= Time.time).ToList())
			{
				destroyQueue.Remove(pair);
				if (pair.Key) DestroyNow(pair.Key);
			}
		}

		/// <summary>
		/// At the end of the frame, the root objects not marked to keep are destroyed and the level
		/// name is recorded. No objects of the new scene are created and no OnLevelWasLoaded
		/// message is sent, though Unity does both.
		/// </summary>
		static void LoadPending()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in scene.ToList())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad && !go.isAsset) DestroyNow(go);
			scene.RemoveAll(go => go.destroyed);
			Application.SetLevel(level);
			Debug.Log("Loaded level " + level);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + Mathf.Max(t, 0f)));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			var go = obj as GameObject;
			var comp = obj as Component;
			if (comp is Transform) go = comp.gameObject;
			if (go != null)
			{
				bool wasActive = go.activeInHierarchy;
				foreach (Transform child in go.transform.Children().ToList()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList()) DestroyComponent(c, wasActive);
				go.transform.SetParentRaw(null);
				go.destroyed = true;
				go.transform.destroyed = true;
				scene.Remove(go);
			}
			else if (comp != null)
			{
				DestroyComponent(comp, comp.gameObject.activeInHierarchy);
				comp.gameObject.components.Remove(comp);
			}
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool wasActive)
		{
			var b = c as Behaviour;
			if (b != null && b.awoken)
			{
				if (wasActive && b.enabledField) Call(b, "OnDisable");
				Call(b, "OnDestroy");
			}
			var mb = c as MonoBehaviour;
			if (mb != null) { StopRoutines(mb, r => true); invokes.RemoveAll(i => i.owner == mb); }
			if (!(c is Transform)) c.destroyed = true;
		}

		internal static Component AttachComponent(GameObject go, Type type)
		{
			if (type == null) return null;
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObjectField = go;
			Serialize(c);
			go.components.Add(c);
			if (go.activeInHierarchy) Awaken(c);
			return c;
		}

		/// <summary>As the engine's serializer does, a script's serialized arrays, lists, strings and
		/// [Serializable] class fields start empty, never null.</summary>
		static void Serialize(object o)
		{
			for (Type t = o.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || f.GetValue(o) != null) continue;
					Type ft = f.FieldType;
					if (ft == typeof(string)) f.SetValue(o, "");
					else if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(ft));
					else if (ft.IsClass && !ft.IsAbstract && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft) && !typeof(Delegate).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null)
						f.SetValue(o, Activator.CreateInstance(ft));
				}
		}

		static void Awaken(Component c)
		{
			var b = c as Behaviour;
			if (b == null || b.awoken || b.destroyed) return;
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabledField && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
		}

		/// <summary>Changes active flags and sends Awake/OnEnable/OnDisable to what became active or inactive.</summary>
		internal static void ChangeActivation(GameObject go, Action change)
		{
			List<Transform> subtree = go.transform.SelfAndDescendants().ToList();
			var before = subtree.ToDictionary(t => t, t => t.gameObject.activeInHierarchy);
			change();
			foreach (Transform t in subtree)
			{
				bool now = t.gameObject.activeInHierarchy;
				if (now == before[t]) continue;
				foreach (Component c in t.gameObject.components.ToList())
				{
					var b = c as Behaviour;
					if (b == null) continue;
					if (now)
					{
						if (!b.awoken) Awaken(b);
						else if (b.enabledField) Call(b, "OnEnable");
					}
					else
					{
						if (b.awoken && b.enabledField) Call(b, "OnDisable");
						if (b is MonoBehaviour) StopRoutines((MonoBehaviour)b, r => true);
					}
				}
			}
		}

		// ---- reflection messages ----
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		internal static Type FindType(string name)
		{
			Type t;
			if (typeCache.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
				t = types.FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) break;
			}
			typeCache[name] = t;
			return t;
		}

		static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();
		static MethodInfo[] Methods(Type type, string name)
		{
			string key = type.FullName + "::" + name;
			MethodInfo[] found;
			if (methodCache.TryGetValue(key, out found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1 && !list.Any(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
						list.Add(m);
			found = list.ToArray();
			methodCache[key] = found;
			return found;
		}

		static MethodInfo Pick(Type type, string name, object arg, out object[] args)
		{
			MethodInfo[] ms = Methods(type, name);
			args = new object[0];
			if (arg != NoArg)
			{
				foreach (MethodInfo m in ms)
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)))
					{ args = new[] { arg }; return m; }
				}
			}
			MethodInfo none = ms.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (none != null || arg != NoArg) return none;
			MethodInfo one = ms.FirstOrDefault();
			if (one != null)
			{
				Type p = one.GetParameters()[0].ParameterType;
				args = new[] { p.IsValueType ? Activator.CreateInstance(p) : null };
			}
			return one;
		}

		/// <summary>Calls a message on a component; a coroutine method is started. False where it has none.</summary>
		internal static bool Call(Component c, string method) { object r; return TryInvoke(c, method, NoArg, out r); }

		internal static object Invoke(Component c, string method, object arg) { object r; TryInvoke(c, method, arg, out r); return r; }

		static bool TryInvoke(Component c, string method, object arg, out object result)
		{
			result = null;
			object[] args;
			MethodInfo m = Pick(c.GetType(), method, arg, out args);
			if (m == null) return false;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return true; }
			var mb = c as MonoBehaviour;
			if (mb != null && result is IEnumerator && m.ReturnType != typeof(object) && method != "GetEnumerator")
				StartRoutine(mb, (IEnumerator)result, method);
			return true;
		}

		/// <summary>Sends a message to every script on the object, as GameObject.SendMessage does; false where none has it.</summary>
		public static bool SendMessageTo(GameObject go, string method, object arg)
		{
			if (go == null || go.destroyed || !go.activeInHierarchy) return false;
			bool any = false;
			foreach (Component c in go.components.ToList())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				object r;
				any |= TryInvoke(c, method, arg, out r);
			}
			return any;
		}

		// ---- coroutines ----
		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			var co = new Coroutine { owner = owner, methodName = name };
			co.stack.Add(routine);
			// On an inactive object the routine is never stepped, and a Coroutine already marked
			// done comes back. This happens silently, without the error Unity logs when a
			// coroutine is started on an inactive game object.
			if (!owner.gameObject.activeInHierarchy) { co.done = true; return co; }
			routines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopRoutines(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine co in routines.Where(r => r.owner == owner && which(r)).ToList()) { co.done = true; routines.Remove(co); }
		}

		static void ResumeRoutines(Func<Coroutine, bool> ready)
		{
			bool again = true;
			var resumed = new HashSet<Coroutine>();
			while (again)
			{
				again = false;
				foreach (Coroutine co in routines.Where(r => !r.done && !resumed.Contains(r) && ready(r)).ToList())
				{
					if (co.done) continue;
					resumed.Add(co);
					Step(co);
					again = true;
				}
			}
		}

		static void Step(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack[co.stack.Count - 1];
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); more = false; co.stack.Clear(); }
				if (co.done) return;
				if (!more) { if (co.stack.Count > 0) co.stack.RemoveAt(co.stack.Count - 1); continue; }
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Add((IEnumerator)y); continue; }
				co.waitingFor = y;
				co.yieldFrame = Time.frameCount;
				if (y is WaitForSeconds) co.resumeTime = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
			co.done = true;
			routines.Remove(co);
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			var comp = original as Component;
			var go = original as GameObject ?? (comp != null ? comp.gameObject : null);
			if (go == null)
			{
				Object copy = original.ShallowCopy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(go.transform, null, map);
			root.name = go.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			root.transform.localPosition = position ?? go.transform.position;
			root.transform.localRotation = rotation ?? go.transform.rotation;
			root.transform.localScale = go.transform.localScale;
			foreach (Transform t in root.transform.SelfAndDescendants()) Register(t.gameObject);
			ChangeActivation(root, () => { });
			foreach (Transform t in root.transform.SelfAndDescendants().ToList())
				if (t.gameObject.activeInHierarchy) foreach (Component c in t.gameObject.components.ToList()) Awaken(c);
			return comp != null ? map[comp] : root;
		}

		static GameObject CloneTree(Transform src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.gameObject.name, false);
			go.tag = src.gameObject.tag;
			go.layer = src.gameObject.layer;
			go.activeField = src.gameObject.activeField;
			go.isAsset = true;
			map[src.gameObject] = go;
			map[src] = go.transform;
			go.transform.localPosition = src.localPosition;
			go.transform.localRotation = src.localRotation;
			go.transform.localScale = src.localScale;
			if (parent != null) go.transform.SetParentRaw(parent);
			foreach (Component c in src.gameObject.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObjectField = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in src.Children()) CloneTree(child, go.transform, map);
			go.isAsset = false;
			return go;
		}

		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			var b = src as Behaviour;
			if (b != null) ((Behaviour)dst).enabledField = b.enabledField;
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every writable field is copied, private and non-serialized ones included.
					// Unity's Instantiate copies only serialized fields, so in a Unity clone the
					// other fields keep the values their initializers give.
					if (f.IsInitOnly) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			var o = value as Object;
			if (!ReferenceEquals(o, null)) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			var arr = value as Array;
			if (arr != null)
			{
				var copy = (Array)arr.Clone();
				if (!arr.GetType().GetElementType().IsValueType)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			var list = value as IList;
			if (list != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in list) copy.Add(Remap(e, map));
				return copy;
			}
			return value;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentField;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal IEnumerable<Transform> Children() { return children; }
		internal IEnumerable<Transform> SelfAndDescendants()
		{
			yield return this;
			foreach (Transform c in children.ToList())
				foreach (Transform d in c.SelfAndDescendants()) yield return d;
		}
		internal void SetParentRaw(Transform p)
		{
			if (parentField != null) parentField.children.Remove(this);
			parentField = p;
			if (p != null) p.children.Add(this);
		}

		public Transform parent
		{
			get { return parentField; }
			set
			{
				if (value == parentField) return;
				Vector3 pos = position, scale = lossyScale;
				Quaternion rot = rotation;
				Host.ChangeActivation(gameObject, () =>
				{
					SetParentRaw(value);
					position = pos;
					rotation = rot;
					Vector3 ps = value == null ? Vector3.one : value.lossyScale;
					localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
				});
			}
		}
		public void SetParent(Transform p) { parent = p; }
		static float Div(float a, float b) { return b == 0f ? a : a / b; }

		public Transform root { get { Transform t = this; while (t.parentField != null) t = t.parentField; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
		public void DetachChildren() { foreach (Transform c in children.ToList()) c.parent = null; }
		public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentField) if (t == p) return true; return false; }
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }

		public Vector3 position
		{
			get { return parentField == null ? localPosition : parentField.TransformPoint(localPosition); }
			set { localPosition = parentField == null ? value : parentField.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}
		public Vector3 lossyScale
		{
			get { return parentField == null ? localScale : Vector3.Scale(parentField.lossyScale, localScale); }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentField == null ? local : parentField.TransformPoint(local);
		}
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = parentField == null ? p : parentField.InverseTransformPoint(p);
			Vector3 v = Quaternion.Inverse(localRotation) * (local - localPosition);
			return new Vector3(Div(v.x, localScale.x), Div(v.y, localScale.y), Div(v.z, localScale.z));
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 TransformDirection(float x, float y, float z) { return TransformDirection(new Vector3(x, y, z)); }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 InverseTransformDirection(float x, float y, float z) { return InverseTransformDirection(new Vector3(x, y, z)); }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		}
		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position += relativeTo ? relativeTo.TransformDirection(translation) : translation;
		}
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
		public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
		public void Translate(float x, float y, float z, Transform relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
		public void LookAt(Transform target) { if (target) LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { if (target) LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(dir, worldUp);
		}
	}
}
