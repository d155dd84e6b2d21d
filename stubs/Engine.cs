// Stands in for the Unity engine's player loop: Awake, OnEnable/OnDisable, Start, FixedUpdate,
// Update, LateUpdate, coroutines, mouse and key input, messages by name and OnApplicationQuit.
// The start drives it a frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<(float at, Action action)> timers = new List<(float, Action)>();
		static List<(string method, GameObject target)> mouse = new List<(string, GameObject)>();
		static float fixedLeft;
		static int frame;
		internal static bool loaded, quitRequested;

		public static TextWriter Out = Console.Out;
		public static List<string> Lines = new List<string>();
		public static bool QuitRequested { get { return quitRequested; } }

		public static void Print(string line)
		{
			Lines.Add(line);
			Out.WriteLine(line);
		}

		// Empties the scene and every stand-in's state, and reads the PlayerPrefs file back.
		public static void Reset(string prefsFile)
		{
			objects.Clear(); scripts.Clear(); coroutines.Clear(); timers.Clear(); mouse.Clear(); Lines.Clear();
			loaded = quitRequested = false;
			fixedLeft = 0; frame = 0;
			Time.time = Time.unscaledTime = Time.deltaTime = 0; Time.timeScale = 1;
			Input.keyDown = KeyCode.None; Input.touch = null; Input.gyro = new Gyroscope();
			Social.boards.Clear(); Social.achievements.Clear();
			PlayerPrefs.Load(prefsFile);
			Store.paid = false;
		}

		// Loads the scene: Awake and OnEnable for every object that is active.
		public static void Load()
		{
			loaded = true;
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && g.activeInHierarchy).ToList()) Activated(g);
		}

		public static GameObject Find(string name) { return objects.FirstOrDefault(g => g.name == name); }
		public static List<GameObject> FindAll(string name) { return objects.Where(g => g.name == name).ToList(); }

		internal static void Wake(MonoBehaviour m)
		{
			if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
			if (m.enabled && m.gameObject.activeInHierarchy && !m.onEnabled) { m.onEnabled = true; Call(m, "OnEnable"); }
		}

		internal static void Activated(GameObject root)
		{
			if (!loaded) return;
			foreach (GameObject g in root.transform.Subtree().ToList())
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
					if (g.activeInHierarchy) Wake(m);
		}

		// Runs a change of activity or parent, then calls OnEnable or OnDisable where activity changed.
		internal static void ChangeHierarchy(GameObject root, Action change)
		{
			var before = root.transform.Subtree().Where(g => g.activeInHierarchy).ToList();
			change();
			if (!loaded) return;
			foreach (GameObject g in before.Where(g => !g.activeInHierarchy))
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().Where(m => m.onEnabled))
				{
					m.onEnabled = false;
					coroutines.RemoveAll(c => c.owner == m);
					Call(m, "OnDisable");
				}
			foreach (GameObject g in root.transform.Subtree().Where(g => g.activeInHierarchy && !before.Contains(g)).ToList())
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
					if (g.activeInHierarchy) Wake(m);
		}

		internal static void Destroy(GameObject g)
		{
			// Destroy here deactivates the object, so OnDisable runs, and drops it from the scene
			// at once; OnDestroy is never called. Unity instead destroys the object at the end of
			// the current frame and calls OnDestroy.
			g.SetActive(false);
			g.transform.SetParent(null);
			foreach (GameObject d in g.transform.Subtree().ToList())
			{
				objects.Remove(d);
				scripts.RemoveAll(m => m.gameObject == d);
			}
		}

		// Copies an object with its children and components; references into the original point
		// into the copy.
		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			GameObject kopya = CopyTree(original, null, map);
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v is Object o && map.TryGetValue(o, out Object yeni)) f.SetValue(c, yeni);
						else if (v is Object[] dizi && dizi.Any(map.ContainsKey))
						{
							var yeniDizi = (Object[])dizi.Clone();
							for (int i = 0; i < dizi.Length; i++)
								if (dizi[i] != null && map.TryGetValue(dizi[i], out Object y)) yeniDizi[i] = y;
							f.SetValue(c, yeniDizi);
						}
					}
			return kopya;
		}

		static GameObject CopyTree(GameObject o, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(parent == null ? o.name + "(Clone)" : o.name) { tag = o.tag, active = o.active };
			map[o] = g;
			g.components.Clear();
			var clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (Component c in o.components)
			{
				// MemberwiseClone copies every field, private ones too, and a list or a non-Object
				// array stays shared with the original unless Cloned replaces it. Unity's
				// Instantiate copies only serialized fields and gives the clone lists and arrays
				// of its own.
				var k = (Component)clone.Invoke(c, null);
				k.Cloned();
				g.Attach(k);
				if (c is Transform) g.transform = (Transform)k;
				map[c] = k;
			}
			if (parent != null) { parent.children.Add(g.transform); g.transform._parent = parent; }
			foreach (Transform c in o.transform.children) CopyTree(c.gameObject, g.transform, map);
			return g;
		}

		// Calls a method by name, private ones too; one that returns IEnumerator runs as a coroutine.
		internal static object Call(MonoBehaviour m, string method)
		{
			MethodInfo mi = null;
			for (Type t = m.GetType(); mi == null && t != null; t = t.BaseType)
				mi = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (mi == null) return null;
			try
			{
				object r = mi.Invoke(m, null);
				if (r is IEnumerator e && method != null && (method.StartsWith("On") || method == "Start")) StartCoroutine(m, e, null);
				return r;
			}
			catch (TargetInvocationException ex)
			{
				string hata = m.GetType().Name + "." + method + ": " + ex.InnerException.GetType().Name + ": " + ex.InnerException.Message;
				Print("exception in " + hata);
				return null;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			// On an inactive object this returns null without any message, and the routine never
			// runs. Unity logs an error in that case.
			if (!owner.gameObject.activeInHierarchy) return null;
			var c = new Coroutine { owner = owner, routine = routine, method = method };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutine(MonoBehaviour owner, string method)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner && c.method == method)) c.done = true;
			coroutines.RemoveAll(c => c.done);
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception ex)
			{
				Print("exception in " + c.owner.GetType().Name + " coroutine: " + ex.Message);
				more = false;
			}
			if (!more) { c.done = true; return; }
			object y = c.routine.Current;
			// Only WaitForSeconds delays by time here. Any other yielded value, a yielded
			// Coroutine included, resumes the routine on the next frame, whereas Unity waits for a
			// yielded Coroutine to finish.
			c.until = y is WaitForSeconds w ? Time.time + w.seconds : 0;
			c.frame = frame;
		}

		internal static void After(float delay, Action action) { timers.Add((Time.time + delay, action)); }

		// Input for the next frame.
		public static void Press(GameObject g) { Point(g); mouse.Add(("OnMouseDown", g)); }
		public static void Release(GameObject g) { Point(g); mouse.Add(("OnMouseUp", g)); }
		public static void Leave(GameObject g) { mouse.Add(("OnMouseExit", g)); }
		public static void Key(KeyCode k) { Input.keyDown = k; }
		public static void Drag(Vector2 delta) { Input.touch = new Touch { phase = TouchPhase.Moved, deltaPosition = delta }; }

		static void Point(GameObject g)
		{
			Camera c = Camera.main;
			if (c != null) Input.mousePosition = c.WorldToScreenPoint(g.transform.position);
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return scripts.Where(m => m.enabled && m.onEnabled && m.gameObject.activeInHierarchy).ToList();
		}

		public static void Frame(float dt = 1 / 60f)
		{
			frame++;
			Time.unscaledTime += dt;
			float sdt = dt * Time.timeScale;
			Time.time += sdt;

			foreach (MonoBehaviour m in Running().Where(m => !m.started)) { m.started = true; Call(m, "Start"); }

			fixedLeft += sdt;
			while (Time.timeScale > 0 && fixedLeft >= Time.fixedDeltaTime - 1e-5f)
			{
				fixedLeft -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour m in Running()) Call(m, "FixedUpdate");
			}

			foreach (var (method, target) in mouse.ToList())
				if (target.activeInHierarchy && (target.collider2D == null || target.collider2D.enabled))
					target.SendMessage(method);
			mouse.Clear();

			Time.deltaTime = sdt;
			foreach (MonoBehaviour m in Running()) Call(m, "Update");

			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || c.frame == frame || Time.time < c.until) continue;
				if (!c.owner.gameObject.activeInHierarchy) c.done = true;
				else Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (var t in timers.Where(t => t.at <= Time.time).ToList())
			{
				timers.Remove(t);
				try { t.action(); }
				catch (Exception ex) { Print("exception in animation event: " + ex.Message); }
			}

			foreach (MonoBehaviour m in Running()) Call(m, "LateUpdate");
			Input.keyDown = KeyCode.None;
			Input.touch = null;
		}

		public static void Wait(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += 1 / 60f) Frame();
		}

		public static void Quit()
		{
			foreach (MonoBehaviour m in Running()) Call(m, "OnApplicationQuit");
			PlayerPrefs.Save();
		}
	}
}
