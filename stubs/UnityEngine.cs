// Stands in for the Unity engine: a plain stand-in with only the members that the game's scripts
// and the start call. Objects, components and values live here; the player loop is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string _name = "";
		public virtual string name { get { return _name; } set { _name = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, so a Component passed in fails the cast. Unity
			// also accepts a component: it copies that component's whole object and returns the
			// copy's component.
			GameObject kopya = Engine.Clone((GameObject)original);
			kopya.transform.position = position;
			kopya.transform.rotation = rotation;
			Engine.Activated(kopya);
			return kopya;
		}

		public static void Destroy(Object o)
		{
			// Likewise only a GameObject can be destroyed here, while Unity can also destroy a
			// single component.
			Engine.Destroy((GameObject)o);
		}

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public Transform transform;
		public string tag = "Untagged";

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m) Engine.scripts.Add(m);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t);
			Attach(c);
			if (c is MonoBehaviour m && Engine.loaded && activeInHierarchy) Engine.Wake(m);
			return c;
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			Engine.ChangeHierarchy(this, () => active = value);
		}

		public Component GetComponent(Type t) { return components.FirstOrDefault(t.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public Component[] GetComponents(Type t) { return components.Where(t.IsInstanceOfType).ToArray(); }

		// Like the engine's default, objects that are not active in the hierarchy are left out.
		public Component[] GetComponentsInChildren(Type t)
		{
			return transform.Subtree().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents(t)).ToArray();
		}

		public void SendMessage(string method)
		{
			// A method that no script has is skipped in silence. Unity's default SendMessage logs
			// an error when a message finds no receiver.
			foreach (MonoBehaviour m in GetComponents(typeof(MonoBehaviour))) Engine.Call(m, method);
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Component GetComponent(Type t) { return gameObject.GetComponent(t); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public Component[] GetComponents(Type t) { return gameObject.GetComponents(t); }
		public Component[] GetComponentsInChildren(Type t) { return gameObject.GetComponentsInChildren(t); }
		public void SendMessage(string method) { gameObject.SendMessage(method); }

		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }

		// Called on a clone made by Instantiate, to give it state of its own.
		internal virtual void Cloned() { }
	}

	public class Transform : Component
	{
		internal Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent { get { return _parent; } set { SetParent(value); } }

		public Vector3 position
		{
			// World position is only the sum of local positions up the parent chain, and parent
			// rotation and scale are ignored. A child at (1, 0) under a parent at (2, 3) scaled by
			// 2 sits at (3, 3) here but at (4, 3) in Unity, which applies them.
			get { return (_parent == null ? Vector3.zero : _parent.position) + localPosition; }
			set { localPosition = value - (_parent == null ? Vector3.zero : _parent.position); }
		}

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 yer = position;
			Engine.ChangeHierarchy(gameObject, () =>
			{
				if (_parent != null) _parent.children.Remove(this);
				_parent = p;
				if (p != null) p.children.Add(this);
			});
			if (worldPositionStays) position = yer;
		}

		internal IEnumerable<GameObject> Subtree()
		{
			yield return gameObject;
			foreach (Transform c in children.ToArray())
				foreach (GameObject g in c.Subtree()) yield return g;
		}

		internal override void Cloned() { _parent = null; children = new List<Transform>(); }
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, onEnabled;

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine_Auto(System.Collections.IEnumerator routine) { return StartCoroutine(routine); }
		public Coroutine StartCoroutine(string method) { return Engine.StartCoroutine(this, (System.Collections.IEnumerator)Engine.Call(this, method), method); }
		public void StopCoroutine(string method) { Engine.StopCoroutine(this, method); }

		internal override void Cloned() { awoken = started = onEnabled = false; }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal string method;
		internal float until;
		internal int frame;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
		public Vector2 mainTextureOffset;
		/// <summary>
		/// The property name is ignored and the main offset is always set. Unity sets the texture
		/// property that is named.
		/// </summary>
		public void SetTextureOffset(string property, Vector2 offset) { mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public Material material = new Material();
		internal override void Cloned() { material = new Material { color = material.color, mainTextureOffset = material.mainTextureOffset }; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
		/// <summary>
		/// The rect and pivot are ignored and the sprite only takes the texture's name. In Unity
		/// these arguments set the sprite's area and pivot.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name }; }
	}

	public class Texture2D : Object
	{
		public int width = 1, height = 1;
	}

	// No network here: a download finishes at once with a blank picture.
	public class WWW
	{
		public Texture2D texture;
		public WWW(string url) { texture = new Texture2D { name = url }; }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Canvas : Behaviour
	{
		public int sortingOrder;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>
		/// Mass is taken as 1, and nothing in this stub moves the transform by velocity. In Unity a
		/// force is divided by mass, and the physics step moves the body.
		/// </summary>
		public void AddForce(Vector2 force) { velocity += force * Time.fixedDeltaTime; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		float bitis = -1;
		public bool isPlaying { get { return Time.unscaledTime < bitis; } }
		public void Play() { bitis = Time.unscaledTime + (clip == null ? 0 : clip.length); }
		internal override void Cloned() { bitis = -1; }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return name == state; }
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public string state = "";
		// Which state each trigger leads to; a trigger not named here leads to a state of its own name.
		public Dictionary<string, string> states = new Dictionary<string, string>();
		readonly List<(string trigger, float delay, Action action)> events = new List<(string, float, Action)>();

		// Stands in for a clip's animation event: the action runs that long after the trigger.
		public void On(string trigger, float delay, Action action) { events.Add((trigger, delay, action)); }

		public void SetTrigger(string trigger)
		{
			// The state changes at once here. In Unity a trigger takes effect only when the
			// controller's transition runs on a later animator update.
			state = states.TryGetValue(trigger, out string s) ? s : trigger;
			foreach (var e in events.Where(e => e.trigger == trigger)) Engine.After(e.delay / speed, e.action);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state }; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5.12f;

		public static Camera main
		{
			get
			{
				return Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		float Unit { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / Unit + Screen.width / 2f, (p.y - c.y) / Unit + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Unit, c.y + (p.y - Screen.height / 2f) * Unit, c.z + p.z);
		}

		/// <summary>
		/// The ray always points along +z from the screen point, ignoring the camera's rotation,
		/// which Unity takes into account.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p) { return new Ray { origin = ScreenToWorldPoint(p), direction = new Vector3(0, 0, 1) }; }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp(t, 0, 1); return a + (b - a) * t; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		public static Quaternion Euler(float x, float y, float z)
		{
			double h = Math.PI / 360;
			double cx = Math.Cos(x * h), sx = Math.Sin(x * h), cy = Math.Cos(y * h), sy = Math.Sin(y * h), cz = Math.Cos(z * h), sz = Math.Sin(z * h);
			return new Quaternion
			{
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz)
			};
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			if (value < min) value = min;
			else if (value > max) value = max;
			return value;
		}
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
		public static float Log10(float f) { return (float)Math.Log10(f); }
		public static float Min(float a, float b) { return a < b ? a : b; }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random();
		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)(rng.Next() / (double)(int.MaxValue - 1)) * (max - min); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static float time;
		public static float unscaledTime;
		public static float timeSinceLevelLoad { get { return time; } }
		/// <summary>
		/// Both clocks advance only by the frames that Engine.Frame simulates. Unity's
		/// realtimeSinceStartup follows the wall clock.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public class Gyroscope
	{
		public bool enabled;
		public Vector3 rotationRate;
	}

	public static class Input
	{
		internal static KeyCode keyDown;
		internal static Touch? touch;
		public static Vector3 mousePosition;
		public static Gyroscope gyro = new Gyroscope();
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
		public static int touchCount { get { return touch == null ? 0 : 1; } }
		/// <summary>
		/// The index is ignored and there is at most one touch; with none, touch.Value throws
		/// InvalidOperationException. Unity looks the touch up by its index.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
	}

	public static class SystemInfo
	{
		// The stand-in device's own: a four-core phone, on any host.
		public static int processorCount = 4;
		public static bool supportsGyroscope = true;
	}

	public enum SystemLanguage { English, Turkish, German, French, Spanish, Italian, Unknown }
	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static void OpenURL(string url) { Engine.Print("open url: " + url); }
		/// <summary>
		/// Quit only prints and raises the flag that Engine.QuitRequested reports, and the program
		/// keeps running, unlike Unity's player, which closes.
		/// </summary>
		public static void Quit() { Engine.Print("quit"); Engine.quitRequested = true; }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Print("vibrate"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log: " + message); }
	}

	// Kept in memory; Save writes them to the file that the start names, and Load reads it back.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		internal static string file;

		internal static void Load(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				values[p[1]] = p[0] == "i" ? int.Parse(p[2], CultureInfo.InvariantCulture)
					: p[0] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			}
		}

		public static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, values.Select(v => (v.Value is int ? "i" : v.Value is float ? "f" : "s") + "\t" + v.Key + "\t"
				+ Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key, int fallback = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : fallback; }
		public static float GetFloat(string key, float fallback = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : fallback; }
		public static string GetString(string key, string fallback = "") { return values.TryGetValue(key, out object v) && v is string s ? s : fallback; }
	}

	// Stands in for the game service behind Social: keeps each board's best score and each
	// achievement's progress, and prints every report.
	public static class Social
	{
		internal static Dictionary<string, long> boards = new Dictionary<string, long>();
		internal static Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!boards.TryGetValue(board, out long best) || score > best) boards[board] = score;
			Engine.Print("game service: score " + score + " to " + board);
			callback?.Invoke(true);
		}

		public static void ReportProgress(string id, double progress, Action<bool> callback)
		{
			if (!achievements.TryGetValue(id, out double old) || progress > old) achievements[id] = progress;
			Engine.Print("game service: achievement " + id + " " + progress.ToString(CultureInfo.InvariantCulture));
			callback?.Invoke(true);
		}

		public static void ShowLeaderboardUI()
		{
			Engine.Print("game service: leaderboards" + string.Concat(boards.Select(b => " " + b.Key + "=" + b.Value)));
		}
	}
}
