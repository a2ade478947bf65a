// Stand-in for the Unity engine (UnityEngine, 4.x era API): a plain host that lets the game's
// scripts run. It keeps one scene, runs frames (Start, FixedUpdate, Update, coroutines, LateUpdate,
// end of frame, destroys), sends messages by name, copies prefabs on Instantiate and keeps input,
// time, PlayerPrefs and the plain state of audio, particles, animation and rigidbodies; a sound,
// particle system or animation clip that doesn't loop stops by itself once its length has passed.
// No physics world and no renderer: the host (the example) delivers triggers, collisions and the
// ground.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape, R, P, O, W, A, S, D, I, Z, X, C, PageUp, PageDown, UpArrow, DownArrow, LeftArrow, RightArrow, Keypad1, Keypad2, Keypad3, Joystick1Button0, Joystick1Button1 }
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => (float)Math.Sqrt(sqrMagnitude);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	// Rotations are kept as the Euler angles they were given.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity => new Quaternion();
	}

	public struct Bounds { public Vector3 extents; }
	public struct RaycastHit { public Collider collider; public Vector3 point; }
	public struct ContactPoint { public Vector3 point; }

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
		public Collision(GameObject other, Vector3 point)
		{
			gameObject = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}

	public static class Mathf
	{
		public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
		public static float Clamp01(float v) => Clamp(v, 0, 1);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp01(t);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
		public static float PingPong(float t, float length)
		{
			if (length <= 0) return 0;
			float r = t % (length * 2);
			if (r < 0) r += length * 2;
			return length - Math.Abs(r - length);
		}
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		static System.Random r = new System.Random();
		/// <summary>
		/// Any value from min up to but not including max can come back here, because NextDouble
		/// stays below 1; Unity's float Range can also return max itself. The values also differ
		/// from Unity's, since this is a separate System.Random generator.
		/// </summary>
		public static float Range(float min, float max) => min + (float)r.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float time;
		public static int frameCount;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) { Host.lErrors.Add("" + message); Console.Error.WriteLine(message); }
	}

	public static class Screen
	{
		/// <summary>
		/// Always 1080 in this stub, whatever the window, where Unity reports the real screen
		/// height in pixels.
		/// </summary>
		public static int height => 1080;
	}

	public static class Application
	{
		public static int targetFrameRate;
		/// <summary>
		/// No browser opens in this stub: the link is only recorded in Host.lUrls and printed to
		/// the console.
		/// </summary>
		public static void OpenURL(string url) { Host.lUrls.Add(url); Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Host.bQuit = true; }
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Host.held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => Host.down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => Host.up.Contains(key);
		public static float GetAxisRaw(string axis)
		{
			// Only "Vertical" is answered, from W/S and the up/down arrows (both held gives 0);
			// every other axis name, "Horizontal" too, reads 0 here, where Unity reads the axes
			// set up in its Input Manager.
			if (axis != "Vertical") return 0;
			return (GetKey(KeyCode.W) || GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.S) || GetKey(KeyCode.DownArrow) ? 1 : 0);
		}
	}

	public static class LayerMask
	{
		static List<string> names = new List<string> { "Default" };
		public static int NameToLayer(string name)
		{
			if (!names.Contains(name)) names.Add(name);
			// Unity returns -1 for a layer name it doesn't know and 0 for "Default". This stub
			// accepts any name, appends it the first time it is asked, and numbers from 7, so
			// "Default" gives 7 and a new name gives 8, 9 and so on.
			return names.IndexOf(name) + 7;
		}
	}

	public static class Physics
	{
		// No physics world, so there are no layer collisions to ignore.
		public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { }
		// There is no physics world: a ray hits what the host has put under the truck, or nothing.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			if (!Host.ground || !Host.ground.gameObject.activeInHierarchy) return false;
			hit.collider = Host.ground;
			// The hit point is the ray's own origin, and direction and distance are not used,
			// where Unity reports the point at which the ray meets the surface.
			hit.point = origin;
			return true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(Path))
						foreach (string line in File.ReadAllLines(Path))
						{
							int i = line.IndexOf('=');
							if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
						}
				}
				return values;
			}
		}
		internal static void Forget() { values = null; }
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && int.TryParse(v, out int i) ? i : defaultValue;
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		/// <summary>
		/// The values live in memory until this call writes every pair to the file as key=value
		/// lines; Unity also saves them by itself when the application quits, which nothing does
		/// here.
		/// </summary>
		public static void Save() { File.WriteAllLines(Path, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public class YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal int frame;
		internal float until;
		internal bool bEndOfFrame, bDone;
	}

	public class Object
	{
		string sName;
		internal bool bDestroyed;
		public virtual string name { get => sName; set => sName = value; }

		public static implicit operator bool(Object o) => o is not null && !o.bDestroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool bA = a, bB = b;
			return (!bA && !bB) || ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The original must be a GameObject; cloning a component throws InvalidCastException
			// here, where Unity copies the component's whole object and returns the copy of that
			// component.
			GameObject copy = Host.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Host.Activated(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is not null) Host.destroyQueue.Add(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool bActive = true, bPrefab;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			if (inScene) Host.roots.Add(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public bool activeSelf => bActive;
		public bool activeInHierarchy => bActive && (transform.tParent is null || transform.tParent.gameObject.activeInHierarchy);
		internal bool inScene => !bDestroyed && !Root.bPrefab && (transform.tParent is not null || Host.roots.Contains(this));
		internal GameObject Root => transform.tParent is null ? this : transform.tParent.gameObject.Root;

		public void SetActive(bool value)
		{
			if (bActive == value) return;
			bool was = activeInHierarchy;
			if (!value && was) Host.Deactivated(this);
			bActive = value;
			if (value && !was && activeInHierarchy) Host.Activated(this);
		}

		public T GetComponent<T>() where T : class => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.bDestroyed);
		public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
		/// <summary>
		/// Only classes in the UnityEngine namespace of this assembly are found, so a game script's
		/// name gives a null type and CreateInstance throws; Unity 4 also resolves script class
		/// names.
		/// </summary>
		public Component AddComponent(string className) => AddComponent(typeof(GameObject).Assembly.GetType("UnityEngine." + className));
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (c is MonoBehaviour mb && activeInHierarchy && inScene && !Host.bLoading)
			{
				Host.Awake(mb);
				if (mb.enabled) Host.Call(mb, "OnEnable");
			}
			return c;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null);
		/// <summary>
		/// A message that no behaviour on the object defines is dropped without a word here, where
		/// Unity's SendMessage logs an error by default when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var mb in components.OfType<MonoBehaviour>().ToList())
				Host.Call(mb, methodName, value, value != null);
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

		public static GameObject Find(string path)
		{
			string[] parts = path.Trim('/').Split('/');
			foreach (var go in Host.SceneObjects())
			{
				if (go.name != parts[0]) continue;
				Transform t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
				if (t && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		/// <summary>
		/// A tag that no active scene object carries gives null, unfinished or unknown tags alike,
		/// where Unity throws for a tag that is not defined in its tag manager.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Host.SceneObjects().FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Animation animation => gameObject.animation;
		public Renderer renderer => gameObject.renderer;
		public Collider collider => gameObject.collider;
		public ParticleSystem particleSystem => gameObject.particleSystem;
		internal Component Clone() => (Component)MemberwiseClone();
		// Called on a fresh copy made by Instantiate, to drop state that belongs to the original.
		internal virtual void Copied() { }
	}

	// World position is the parent's position plus the local one; angles are kept as given.
	public class Transform : Component, IEnumerable
	{
		internal Transform tParent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get => tParent is null ? localPosition : tParent.position + localPosition;
			set => localPosition = tParent is null ? value : value - tParent.position;
		}
		public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }
		public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
		/// <summary>
		/// Fixed world axes whatever the rotation, unlike Unity, where up and right turn with the
		/// transform.
		/// </summary>
		public Vector3 up => Vector3.up;
		public Vector3 right => Vector3.right;

		public Transform parent
		{
			get => tParent;
			set
			{
				// Only localPosition is kept when the parent changes, so the world position shifts
				// by the old and new parents' positions; Unity keeps the world position when
				// parent is assigned.
				if (tParent is not null) tParent.children.Remove(this);
				else Host.roots.Remove(gameObject);
				tParent = value;
				if (value is not null) value.children.Add(this);
				else Host.roots.Add(gameObject);
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t is null) return null;
			}
			return t;
		}
		public Transform FindChild(string path) => Find(path);
		public bool IsChildOf(Transform parent) => this == parent || (tParent is not null && tParent.IsChildOf(parent));

		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			if (d.magnitude < 1e-5f) return;
			eulerAngles = new Vector3((float)(-Math.Asin(d.y / d.magnitude) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}

		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	}

	public class Behaviour : Component
	{
		bool bEnabled = true;
		public bool enabled
		{
			get => bEnabled;
			set
			{
				if (bEnabled == value) return;
				bEnabled = value;
				if (this is MonoBehaviour mb && gameObject.activeInHierarchy && gameObject.inScene && !Host.bLoading)
				{
					if (value) Host.Awake(mb);
					Host.Call(mb, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool bAwake, bStarted;
		internal List<Coroutine> routines = new List<Coroutine>();

		internal override void Copied()
		{
			bAwake = bStarted = false;
			routines = new List<Coroutine>();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { routine = routine, owner = this };
			routines.Add(c);
			Host.Step(c);
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (var c in routines) c.bDone = true;
			routines.Clear();
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main => Host.SceneObjects().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class Renderer : Component { public bool enabled = true; }
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		/// <summary>
		/// The extents come from the object's local scale alone, with no centre and no parent or
		/// collider size, where Unity gives the world-space box around the collider.
		/// </summary>
		public Bounds bounds => new Bounds { extents = transform.localScale * 0.5f };
	}
	public class BoxCollider : Collider { }
	public class ConfigurableJoint : Component { }

	// Moved by the host: by its velocity each fixed step unless kinematic.
	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1, drag, angularDrag = 0.05f, maxAngularVelocity = 7;
		public bool isKinematic;
		public Quaternion rotation => transform.rotation;
		public Vector3 position => transform.position;

		static Vector3 Change(Vector3 f, ForceMode mode, float mass)
		{
			switch (mode)
			{
				case ForceMode.Force: return f / mass * Time.deltaTime;
				case ForceMode.Acceleration: return f * Time.deltaTime;
				case ForceMode.Impulse: return f / mass;
				default: return f;
			}
		}
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { velocity += Change(force, mode, mass); }
		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angularVelocity += Change(torque, mode, mass); }
		public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddTorque(new Vector3(x, y, z), mode);
		public void AddExplosionForce(float force, Vector3 explosionPosition, float radius)
		{
			Vector3 d = position - explosionPosition;
			if (d.magnitude <= radius) AddForce(d.normalized * force * (1 - d.magnitude / radius));
		}
	}

	// A sound that doesn't loop stops by itself after its length, in real time: Unity's audio is not
	// slowed or paused by timeScale.
	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public bool loop;
		public float length = 1;
		internal float fAge;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; fAge = 0; }
		public void Stop() { isPlaying = false; }
	}

	// A non-looping system stops by itself after its duration.
	public class ParticleSystem : Component
	{
		public float emissionRate;
		public bool loop = true;
		public float duration = 1;
		internal float fAge;
		public bool isPlaying { get; private set; } = true;
		public void Play() { isPlaying = true; fAge = 0; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component { public bool emit = true; }

	public class AnimationState
	{
		public float speed = 1, length = 1;
		internal AnimationState Clone() => (AnimationState)MemberwiseClone();
	}

	// A clip stops by itself once its length has passed at its speed; playing the clip that is
	// already playing goes on with it.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip = "";
		internal float fAge;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Any name gets a state with length 1 and speed 1, created on first use, where Unity
		/// returns null for a clip the Animation doesn't hold.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
		public bool Play() => Play(clip);
		public bool Play(string animation)
		{
			if (!isPlaying || clip != animation) fAge = 0;
			clip = animation;
			isPlaying = true;
			// Always true, even for a clip that was never added; Unity's Play returns false when
			// the clip doesn't exist.
			return true;
		}
		public void Stop() { isPlaying = false; }
		internal override void Copied() { states = states.ToDictionary(p => p.Key, p => p.Value.Clone()); }
	}

	public static class Social
	{
		public static SocialPlatforms.ISocialPlatform Active { get; set; }
		public static SocialPlatforms.ILocalUser localUser => Active.localUser;
		public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active.ReportProgress(achievementID, progress, callback);
		public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
		public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
	}

	// What the host (the example) does in Unity's place: builds and runs the scene.
	public static class Host
	{
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static bool bEndOfFrame, bInFrame;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		// One frame's real time: 50 frames a second.
		const float fFrame = 0.02f;

		public static bool bLoading;
		public static bool bQuit;
		public static Collider ground;
		public static List<string> lErrors = new List<string>();
		public static List<string> lUrls = new List<string>();

		// A new, empty world: no objects, time and input back at the start, PlayerPrefs read anew.
		public static void Reset()
		{
			roots.Clear(); destroyQueue.Clear(); held.Clear(); down.Clear(); up.Clear();
			lErrors.Clear(); lUrls.Clear();
			bQuit = false; ground = null; bLoading = false;
			Time.timeScale = 1; Time.time = Time.deltaTime = 0; Time.frameCount = 0;
			PlayerPrefs.Forget();
		}

		// Objects made between BeginLoad and EndLoad wake together, as a loaded scene does.
		public static void BeginLoad() { bLoading = true; }
		public static void EndLoad()
		{
			bLoading = false;
			foreach (var go in roots.ToList()) Activated(go);
		}

		// Takes an object out of the scene: a prefab is never found, updated or woken.
		public static void Prefab(GameObject go)
		{
			roots.Remove(go);
			go.bPrefab = true;
		}

		public static void Press(KeyCode key) { held.Add(key); down.Add(key); }
		public static void Release(KeyCode key) { held.Remove(key); up.Add(key); }

		// The active objects of the scene, parents before their children.
		public static IEnumerable<GameObject> SceneObjects()
		{
			var stack = new Stack<GameObject>(roots.AsEnumerable().Reverse());
			var list = new List<GameObject>();
			while (stack.Count > 0)
			{
				var go = stack.Pop();
				if (!go.bActive) continue;
				list.Add(go);
				for (int i = go.transform.children.Count - 1; i >= 0; i--) stack.Push(go.transform.children[i].gameObject);
			}
			return list;
		}

		public static IEnumerable<T> Components<T>() where T : Component => SceneObjects().SelectMany(g => g.components.OfType<T>()).Where(c => !c.bDestroyed).ToList();

		static IEnumerable<MonoBehaviour> Live() => Components<MonoBehaviour>();
		static bool Runs(MonoBehaviour mb) => !mb.bDestroyed && mb.enabled && mb.gameObject.activeInHierarchy && mb.gameObject.inScene;

		public static void Frame()
		{
			bInFrame = true;
			Time.frameCount++;
			Time.deltaTime = fFrame * Time.timeScale;
			Time.time += Time.deltaTime;
			StartNew();
			// FixedUpdate and the rigidbody moves run once per frame whenever time runs, with
			// deltaTime scaled, where Unity steps FixedUpdate by fixed intervals of scaled time.
			// At timeScale 0.5 Unity calls it about every other frame; here it is called every
			// frame with deltaTime 0.01.
			if (Time.timeScale > 0)
			{
				foreach (var mb in Live()) if (Runs(mb) && mb.bStarted) Call(mb, "FixedUpdate");
				foreach (var rb in Components<Rigidbody>())
				{
					if (rb.isKinematic) continue;
					rb.transform.position += rb.velocity * Time.deltaTime;
					float max = Math.Max(rb.maxAngularVelocity, 0);
					if (rb.angularVelocity.magnitude > max) rb.angularVelocity = rb.angularVelocity.normalized * max;
				}
			}
			StartNew();
			foreach (var mb in Live()) if (Runs(mb) && mb.bStarted) Call(mb, "Update");
			foreach (var c in Live().SelectMany(m => m.routines).ToList())
				if (!c.bDone && !c.bEndOfFrame && Time.frameCount > c.frame && Time.time >= c.until) Step(c);
			foreach (var ps in Components<ParticleSystem>())
				if (ps.isPlaying && !ps.loop && (ps.fAge += Time.deltaTime) >= ps.duration) ps.Stop();
			foreach (var a in Components<AudioSource>())
				if (a.isPlaying && !a.loop && (a.fAge += fFrame) >= a.length) a.Stop();
			foreach (var a in Components<Animation>())
				if (a.isPlaying && (a.fAge += Time.deltaTime * a[a.clip].speed) >= a[a.clip].length) a.Stop();
			foreach (var mb in Live()) if (Runs(mb) && mb.bStarted) Call(mb, "LateUpdate");
			bEndOfFrame = true;
			foreach (var c in Live().SelectMany(m => m.routines).ToList())
				if (!c.bDone && c.bEndOfFrame && Time.frameCount >= c.frame) Step(c);
			foreach (var o in destroyQueue.ToList()) Remove(o);
			destroyQueue.Clear();
			down.Clear(); up.Clear();
			bEndOfFrame = bInFrame = false;
		}

		// Start for each active, enabled behaviour not yet started, those added this frame too.
		static void StartNew()
		{
			foreach (var mb in Live())
				if (Runs(mb) && !mb.bStarted) { mb.bStarted = true; Call(mb, "Start"); }
		}

		internal static void Step(Coroutine c)
		{
			object current;
			try
			{
				if (!c.routine.MoveNext()) { Finish(c); return; }
				current = c.routine.Current;
			}
			catch (Exception e) { Fail(e); Finish(c); return; }
			c.bEndOfFrame = current is WaitForEndOfFrame;
			// Resumes after this frame, or at this frame's end if that is still to come.
			bool bEndStillToCome = bInFrame && !bEndOfFrame;
			c.frame = c.bEndOfFrame && !bEndStillToCome ? Time.frameCount + 1 : Time.frameCount;
			c.until = current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		static void Finish(Coroutine c)
		{
			c.bDone = true;
			c.owner.routines.Remove(c);
		}

		static void Fail(Exception e)
		{
			if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
			lErrors.Add(e.ToString());
			Console.Error.WriteLine(e);
		}

		// Calls a message by name on one behaviour, private ones too; an IEnumerator starts as a coroutine.
		internal static void Call(MonoBehaviour mb, string name, object value = null, bool withValue = false)
		{
			var key = (mb.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
			{
				for (Type t = mb.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if (m == null) return;
			var ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { withValue && value is IConvertible && ps[0].ParameterType.IsPrimitive ? Convert.ChangeType(value, ps[0].ParameterType) : value };
			try
			{
				var result = m.Invoke(mb, args);
				if (result is IEnumerator e) mb.StartCoroutine(e);
			}
			catch (Exception e) { Fail(e); }
		}

		internal static void Awake(MonoBehaviour mb)
		{
			if (mb.bAwake) return;
			mb.bAwake = true;
			Call(mb, "Awake");
		}

		// Awake and OnEnable for the behaviours that have just become active, children included.
		internal static void Activated(GameObject go)
		{
			if (bLoading || !go.inScene || !go.activeInHierarchy) return;
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				Awake(mb);
				if (mb.enabled && go.activeInHierarchy) Call(mb, "OnEnable");
			}
			foreach (var child in go.transform.children.ToList())
				if (child.gameObject.bActive) Activated(child.gameObject);
		}

		internal static void Deactivated(GameObject go)
		{
			if (bLoading || !go.inScene) return;
			foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
			{
				mb.StopAllCoroutines();
				if (mb.enabled && mb.bAwake) Call(mb, "OnDisable");
			}
			foreach (var child in go.transform.children.ToList())
				if (child.gameObject.bActive) Deactivated(child.gameObject);
		}

		static void Remove(Object o)
		{
			if (o.bDestroyed) return;
			if (o is GameObject go)
			{
				if (go.activeInHierarchy) Deactivated(go);
				if (go.transform.tParent is not null) go.transform.tParent.children.Remove(go.transform);
				else roots.Remove(go);
				foreach (var g in new[] { go }.Concat(go.transform.GetComponentsInTree()))
				{
					g.bDestroyed = true;
					foreach (var c in g.components) c.bDestroyed = true;
				}
			}
			else if (o is Component c)
			{
				if (c is MonoBehaviour mb) mb.StopAllCoroutines();
				c.gameObject.components.Remove(c);
				c.bDestroyed = true;
			}
		}

		static IEnumerable<GameObject> GetComponentsInTree(this Transform t) => t.children.SelectMany(c => new[] { c.gameObject }.Concat(c.GetComponentsInTree()));

		// Instantiate: the whole hierarchy, each component with its fields, and references to objects
		// inside the copied hierarchy pointed at their copies.
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(original, null, map);
			roots.Add(root);
			foreach (var pair in map.ToList())
			{
				if (pair.Value is not Component c || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
						else if (v is Array a && f.FieldType != typeof(string))
						{
							var copy = (Array)a.Clone();
							for (int i = 0; i < copy.Length; i++)
								if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
							f.SetValue(c, copy);
						}
					}
				c.Copied();
			}
			return root;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(original.name, false) { tag = original.tag, bActive = original.bActive };
			map[original] = go;
			map[original.transform] = go.transform;
			var t = go.transform;
			t.localPosition = original.transform.localPosition;
			t.localEulerAngles = original.transform.localEulerAngles;
			t.localScale = original.transform.localScale;
			if (parent is not null) { t.tParent = parent; parent.children.Add(t); }
			foreach (var c in original.components.Where(c => c is not Transform && !c.bDestroyed))
			{
				// MemberwiseClone copies every field, private and non-serialized ones too, and
				// leaves lists and other reference fields shared with the original, except arrays,
				// which Copy clones. Unity's Instantiate copies serialized fields into new
				// collections, and other fields start from their initial values.
				var copy = c.Clone();
				go.Attach(copy);
				map[c] = copy;
			}
			foreach (var child in original.transform.children) CopyTree(child.gameObject, t, map);
			return go;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}
