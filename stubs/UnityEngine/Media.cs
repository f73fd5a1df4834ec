// Stand-in for the Unity engine's audio, animation, particles and rendering (UnityEngine namespace):
// AudioClip, AudioSource, AudioListener, Animation, AnimationState, AnimationClip, ParticleSystem,
// ParticleEmitter, Renderer, MeshRenderer, Material, Texture, Texture2D, RenderTexture, Light, Camera,
// Mesh, MeshFilter, RenderSettings, QualitySettings and their enums. No sound and no picture: these
// hold plain state (Play sets isPlaying, Emit counts particles); Camera projects with real math, and each
// frame a renderer coming into or leaving every camera's view sends OnBecameVisible or OnBecameInvisible.
using System;
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine
{
	/// <summary>Static state of this file, cleared by Host.Reset.</summary>
	internal static class Media
	{
		internal static void Reset()
		{
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			RenderSettings.fog = false;
			QualitySettings.level = 3;
		}

		/// <summary>
		/// Each frame: an enabled renderer on an active object is seen while its position is in the
		/// view of an enabled camera; when that changes, its object gets OnBecameVisible or
		/// OnBecameInvisible. A renderer starts unseen.
		/// </summary>
		internal static void Cull()
		{
			Camera[] cameras = Array.FindAll((Camera[])Object.FindObjectsOfType(typeof(Camera)), c => c.enabled);
			foreach (GameObject go in Host.GameObjects)
				foreach (Renderer r in go.GetComponents(typeof(Renderer)))
				{
					bool seen = r.enabled && go.activeInHierarchy && Array.Exists(cameras, c => c.Sees(r.transform.position));
					if (seen == r.seen) continue;
					r.seen = seen;
					go.SendMessage(seen ? "OnBecameVisible" : "OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
				}
		}
	}

	// ---------------------------------------------------------------- audio

	/// <summary>A blank clip; the host may set its length (seconds).</summary>
	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, minDistance = 1f, panLevel = 1f;
		public bool mute, loop, ignoreListenerVolume;
		public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
		/// <summary>Every clip given to PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();
		bool playing;
		float startTime;

		/// <summary>True from Play until Stop; a clip that doesn't loop ends after its length in scaled time.</summary>
		public bool isPlaying
		{
			get
			{
				return playing && (loop || clip == null || Time.time - startTime < clip.length);
			}
		}

		public void Play() { PlayDelayed(0f); }
		public void PlayDelayed(float delay) { playing = true; startTime = Time.time + delay; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }

		/// <summary>As in Unity: a "One shot audio" object at the position plays the clip and is destroyed after its length.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip == null) return;
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = (AudioSource)go.AddComponent(typeof(AudioSource));
			source.clip = clip;
			source.volume = volume;
			source.Play();
			Object.Destroy(go, clip.length);
		}
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	// ---------------------------------------------------------------- animation

	/// <summary>A blank clip; the host may set its length (seconds).</summary>
	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }

	/// <summary>Play state of one clip; time runs with scaled Time.time at `speed` while enabled.</summary>
	public class AnimationState
	{
		public string name;
		public AnimationClip clip;
		public float weight = 1f;
		public int layer;
		public WrapMode wrapMode;
		internal Animation owner;
		bool on;
		float speedValue = 1f, baseTime, baseStamp;

		public float length { get { return clip != null ? clip.length : 0f; } }
		WrapMode Wrap { get { return wrapMode != WrapMode.Default ? wrapMode : owner.wrapMode; } }

		/// <summary>Rebases the running time at now, then ends a Once clip that ran past either end.</summary>
		void Advance()
		{
			if (!on) return;
			baseTime += (Time.time - baseStamp) * speedValue;
			baseStamp = Time.time;
			WrapMode w = Wrap;
			if (w == WrapMode.ClampForever) baseTime = Math.Clamp(baseTime, 0f, length);
			else if ((w == WrapMode.Once || w == WrapMode.Default) && (baseTime > length || baseTime < 0f)) { on = false; baseTime = 0f; }
		}

		public bool enabled { get { Advance(); return on; } set { Advance(); on = value; baseStamp = Time.time; } }
		public float speed { get { return speedValue; } set { Advance(); speedValue = value; } }
		public float time { get { Advance(); return baseTime; } set { Advance(); baseTime = value; } }
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		// The clips by name are copied with the component; each copy makes its own play states.
		List<KeyValuePair<string, AnimationClip>> clips = new List<KeyValuePair<string, AnimationClip>>();
		readonly List<AnimationState> states = new List<AnimationState>();
		WrapMode wrap;

		/// <summary>Setting it sets the wrap mode of every state, as in Unity.</summary>
		public WrapMode wrapMode
		{
			get { return wrap; }
			set { wrap = value; foreach (AnimationState s in States()) s.wrapMode = value; }
		}

		/// <summary>The state of that name; a name with no clip gets a blank placeholder clip.</summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!clips.Exists(x => x.Key == name))
				{
					AnimationClip c = new AnimationClip();
					c.name = name;
					clips.Add(new KeyValuePair<string, AnimationClip>(name, c));
				}
				return States().Find(x => x.name == name);
			}
		}

		List<AnimationState> States()
		{
			foreach (KeyValuePair<string, AnimationClip> c in clips)
				if (!states.Exists(x => x.name == c.Key))
				{
					AnimationState s = new AnimationState();
					s.name = c.Key;
					s.clip = c.Value;
					s.owner = this;
					s.wrapMode = wrap;
					states.Add(s);
				}
			return states;
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			clips.RemoveAll(x => x.Key == newName);
			states.RemoveAll(x => x.name == newName);
			clips.Add(new KeyValuePair<string, AnimationClip>(newName, clip));
		}

		public bool isPlaying { get { return States().Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = States().Find(x => x.name == name); return s != null && s.enabled; }

		/// <summary>Plays the default clip.</summary>
		public bool Play()
		{
			if (clip == null) return false;
			int i = clips.FindIndex(x => x.Value == clip);
			if (i < 0) AddClip(clip, clip.name);
			return Play(i >= 0 ? clips[i].Key : clip.name);
		}

		/// <summary>Stops the other states of its layer and runs this one from its current time.</summary>
		public bool Play(string name)
		{
			AnimationState s = this[name];
			foreach (AnimationState o in States())
				if (o != s && o.layer == s.layer) Stop(o);
			s.weight = 1f;
			s.enabled = true;
			return true;
		}

		/// <summary>Runs the state towards targetWeight, leaving the others playing; no fade is simulated.</summary>
		public void Blend(string name, float targetWeight, float fadeLength)
		{
			AnimationState s = this[name];
			s.weight = targetWeight;
			s.enabled = true;
		}

		/// <summary>Stops and rewinds every state.</summary>
		public void Stop() { foreach (AnimationState s in States()) Stop(s); }
		static void Stop(AnimationState s) { s.enabled = false; s.time = 0f; }

		/// <summary>No pose to apply: nothing is drawn.</summary>
		public void Sample() { }

		public IEnumerator GetEnumerator() { return States().ToArray().GetEnumerator(); }
	}

	// ---------------------------------------------------------------- particles

	/// <summary>Particles are not simulated; Emit counts them.</summary>
	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public float playbackSpeed = 1f;
		public int particleCount;
		/// <summary>Collision events the host delivers with OnParticleCollision.</summary>
		public readonly List<CollisionEvent> collisionEvents = new List<CollisionEvent>();

		public void Emit(int count) { particleCount += count; }
		public int safeCollisionEventSize { get { return collisionEvents.Count; } }

		/// <summary>Copies the events whose collider belongs to go (or has none) and returns how many.</summary>
		public int GetCollisionEvents(GameObject go, CollisionEvent[] events)
		{
			int n = 0;
			foreach (CollisionEvent e in collisionEvents)
				if (n < events.Length && (e.collider == null || e.collider.gameObject == go)) events[n++] = e;
			return n;
		}

		public struct CollisionEvent
		{
			public Vector3 intersection, normal, velocity;
			public Collider collider;
		}
	}

	/// <summary>Particles are not simulated; Emit counts them.</summary>
	public class ParticleEmitter : Component
	{
		public bool enabled = true, emit = true;
		public Vector3 localVelocity;
		public int particleCount;

		public void Emit() { Emit(1); }
		public void Emit(int count) { particleCount += count; }
	}

	// ---------------------------------------------------------------- rendering

	public class Renderer : Component
	{
		public bool enabled = true, castShadows = true, receiveShadows = true;
		public Material sharedMaterial;
		internal bool seen;

		/// <summary>As in Unity, a read clones a material that isn't this renderer's own instance yet.</summary>
		public Material material
		{
			get
			{
				if (sharedMaterial != null && sharedMaterial.owner != this)
				{
					sharedMaterial = new Material(sharedMaterial);
					sharedMaterial.owner = this;
				}
				return sharedMaterial;
			}
			set { sharedMaterial = value; }
		}
	}

	public class MeshRenderer : Renderer { }

	/// <summary>A material as named properties.</summary>
	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		internal Renderer owner;

		public Material() { }
		public Material(Material source)
		{
			name = source.name + " (Instance)";
			colors = new Dictionary<string, Color>(source.colors);
			floats = new Dictionary<string, float>(source.floats);
			textures = new Dictionary<string, Texture>(source.textures);
		}

		public void SetColor(string property, Color value) { colors[property] = value; }
		public Color GetColor(string property) { Color c; colors.TryGetValue(property, out c); return c; }
		public void SetFloat(string property, float value) { floats[property] = value; }
		public float GetFloat(string property) { float f; floats.TryGetValue(property, out f); return f; }
		public void SetTexture(string property, Texture value) { textures[property] = value; }
		public Texture GetTexture(string property) { Texture t; textures.TryGetValue(property, out t); return t; }
	}

	public enum FilterMode { Point, Bilinear, Trilinear }

	/// <summary>A blank texture of a size.</summary>
	public class Texture : Object
	{
		public int width, height, anisoLevel = 1;
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class RenderTexture : Texture
	{
		public int depth, antiAliasing = 1;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
	}

	public class Mesh : Object
	{
		Vector3[] vertexArray = new Vector3[0];
		Vector2[] uvArray = new Vector2[0];
		int[] triangleArray = new int[0];
		Color[] colorArray = new Color[0];

		// As in Unity, reads return copies.
		public Vector3[] vertices { get { return (Vector3[])vertexArray.Clone(); } set { vertexArray = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])uvArray.Clone(); } set { uvArray = (Vector2[])value.Clone(); } }
		public int[] triangles { get { return (int[])triangleArray.Clone(); } set { triangleArray = (int[])value.Clone(); } }
		public Color[] colors { get { return (Color[])colorArray.Clone(); } set { colorArray = (Color[])value.Clone(); } }
	}

	public class MeshFilter : Component
	{
		Mesh meshValue;
		/// <summary>An empty mesh is made on first read, as in Unity.</summary>
		public Mesh mesh { get { return meshValue ?? (meshValue = new Mesh()); } set { meshValue = value; } }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public static class QualitySettings
	{
		public static readonly string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		internal static int level = 3;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Math.Clamp(index, 0, names.Length - 1); }
		public static void IncreaseLevel() { SetQualityLevel(level + 1, false); }
		public static void DecreaseLevel() { SetQualityLevel(level - 1, false); }
	}

	// ---------------------------------------------------------------- camera

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2 }

	/// <summary>
	/// A camera looking down its transform's +z. Screen points are pixels from the bottom-left of the
	/// screen (or target texture), within the camera's rect; viewport points run 0..1 over the rect;
	/// z is the distance along the view axis.
	/// </summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, orthographicSize = 5f;
		public bool isOrthoGraphic;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public RenderingPath renderingPath = RenderingPath.UsePlayerSettings;
		public Color backgroundColor;
		public RenderTexture targetTexture;
		public float[] layerCullDistances = new float[32];

		/// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera cam = go.activeInHierarchy ? go.GetComponent(typeof(Camera)) as Camera : null;
					if (cam != null && cam.enabled) return cam;
				}
				return null;
			}
		}

		public bool orthographic { get { return isOrthoGraphic; } set { isOrthoGraphic = value; } }

		/// <summary>The rect in pixels of the screen or of the target texture.</summary>
		public Rect pixelRect
		{
			get
			{
				float w = targetTexture != null ? targetTexture.width : Screen.width;
				float h = targetTexture != null ? targetTexture.height : Screen.height;
				return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
			}
		}

		public float aspect { get { Rect p = pixelRect; return p.height > 0f ? p.width / p.height : 1f; } }

		/// <summary>Half the view's height at distance 1 (perspective) or in units (orthographic).</summary>
		float HalfHeight(float z) { return isOrthoGraphic ? orthographicSize : (float)Math.Tan(fieldOfView * Math.PI / 360.0) * z; }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(p.z);
			return new Vector3(0.5f + 0.5f * p.x / (h * aspect), 0.5f + 0.5f * p.y / h, p.z);
		}

		/// <summary>In front of the camera, between its clip planes and inside the viewport.</summary>
		internal bool Sees(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return v.z >= nearClipPlane && v.z <= farClipPlane && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z);
			Vector3 p = new Vector3((position.x * 2f - 1f) * h * aspect, (position.y * 2f - 1f) * h, position.z);
			return transform.position + transform.rotation * p;
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
		}

		Vector3 ScreenToViewportPoint(Vector3 position)
		{
			Rect p = pixelRect;
			return new Vector3((position.x - p.x) / p.width, (position.y - p.y) / p.height, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }

		/// <summary>From the near plane, through the screen point (along the view axis when orthographic).</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = isOrthoGraphic ? transform.rotation * new Vector3(0f, 0f, 1f) : origin - transform.position;
			return new Ray(origin, direction.normalized);
		}
	}
}
