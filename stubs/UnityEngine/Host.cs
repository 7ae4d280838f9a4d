// Stand-in for Unity's player loop, screen and input devices (not Unity itself): what the tests
// and the example drive. See ../shared/ENGINE.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	/// <summary>
	/// Each Frame scales its step by Time.timeScale and takes the pending click, touches and keys.
	/// It then runs pending Starts, every Update, agent steering, due coroutines and every OnGUI,
	/// and ends with timed destroys and a pending level load. LateUpdate, FixedUpdate, OnEnable and
	/// OnDisable, which Unity also calls, are never called here. All objects share one static list,
	/// and Reset returns every static to its start between runs.
	/// </summary>
	public static class Host
	{
		/// <summary>What the last frame's OnGUI calls drew, one line an item.</summary>
		public static readonly List<string> Drawn = new List<string>();
		/// <summary>Every Debug.Log line and the stand-in's own notes.</summary>
		public static readonly List<string> Log = new List<string>();
		/// <summary>The keys held down; a key added since the last frame is pressed (Input.GetKeyDown) in the next.</summary>
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		/// <summary>The touches of the next frame.</summary>
		public static readonly List<Touch> Touches = new List<Touch>();
		/// <summary>Raised after a LoadLevel has emptied the scene, with the level's name.</summary>
		public static event Action<string> LevelLoaded;

		internal class Routine { public IEnumerator body; public double until; public int frame; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> levels = new List<string>();
		internal static string pendingLevel;
		internal static double time;
		internal static Vector2? click;
		internal static bool clickUsed, released;
		internal static Touch[] touches = new Touch[0];
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), held = new HashSet<KeyCode>();
		static Vector2? pendingClick;
		static int frameCount;
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Reset()
		{
			objects.Clear(); levels.Clear(); doomed.Clear(); PlayerPrefs.prefs.Clear();
			Drawn.Clear(); Log.Clear(); Keys.Clear(); Touches.Clear(); pressed.Clear(); held.Clear();
			LevelLoaded = null; pendingLevel = null; pendingClick = null; click = null; released = false;
			time = 0; frameCount = 0; Time.timeScale = 1; Time.deltaTime = 0; touches = new Touch[0];
			Application.loadedLevel = 0; Application.loadedLevelName = ""; Application.platform = RuntimePlatform.LinuxPlayer;
			Screen.width = 1280; Screen.height = 800; Screen.sleepTimeout = 0;
			Input.mousePosition = new Vector3(0, 0, 0);
			Random.rng = new System.Random(1);
		}

		/// <summary>A click or tap at a screen pixel, origin top left, seen by the next frame.</summary>
		public static void Click(float x, float y) { pendingClick = new Vector2(x, y); }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Frame();
		}

		public static void Frame(float seconds = 1f / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			released = click != null;
			click = pendingClick;
			pendingClick = null;
			if (click != null) Input.mousePosition = new Vector3(click.Value.x, Screen.height - click.Value.y, 0);
			touches = Touches.ToArray();
			pressed = new HashSet<KeyCode>(Keys.Except(held));
			held = new HashSet<KeyCode>(Keys);
			Touches.Clear();

			for (List<MonoBehaviour> due; (due = Behaviours().FindAll(b => Acts(b) && !b.started)).Count > 0; )
				foreach (MonoBehaviour b in due)
					if (Acts(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours())
				if (Acts(b)) Call(b, "Update");
			foreach (NavMeshAgent agent in Live().SelectMany(g => g.components).OfType<NavMeshAgent>().ToList())
				if (agent.enabled && agent.hasDestination) Steer(agent);
			// A coroutine on an inactive object is only skipped and resumes once the object is
			// active again, whereas Unity stops a behaviour's coroutines when its object is
			// deactivated.
			foreach (MonoBehaviour b in Behaviours())
				foreach (Routine r in b.routines.ToList())
					if (b && b.gameObject.activeInHierarchy && r.frame < frameCount && time >= r.until - 1e-6 && !Advance(r)) b.routines.Remove(r);
			Drawn.Clear();
			clickUsed = false;
			foreach (MonoBehaviour b in Behaviours())
				if (Acts(b)) { GUI.Begin(); Call(b, "OnGUI"); }

			foreach (var due in doomed.Where(d => time >= d.Value - 1e-6).ToList())
			{
				doomed.Remove(due);
				Remove(due.Key);
			}
			if (pendingLevel != null) Load();
		}

		internal static void Note(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => g.activeInHierarchy).ToList(); }

		static List<MonoBehaviour> Behaviours() { return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }

		static bool Acts(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static void Steer(NavMeshAgent agent)
		{
			Transform t = agent.transform;
			Vector3 way = agent.destination - t.position;
			float step = agent.speed * Time.deltaTime, left = way.magnitude;
			t.position = step >= left ? agent.destination : t.position + way * (step / left);
		}

		internal static Component Attach(GameObject go, Component c)
		{
			c.go = go;
			go.components.Add(c);
			if (c is MonoBehaviour) Call((MonoBehaviour)c, "Awake");
			return c;
		}

		/// <summary>The method of that name on the behaviour's class or a base class, whatever its access.</summary>
		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			string key = type.FullName + "." + name;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[key] = m;
		}

		static void Call(MonoBehaviour b, string name)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m != null && m.GetParameters().Length == 0) Invoke(b, m, new object[0]);
		}

		/// <summary>An exception, here or in a coroutine, is logged as Unity does, and the frame goes on.</summary>
		static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		static void Fail(Exception e)
		{
			Note(e.GetType().Name + ": " + e.Message);
			Console.WriteLine(e.StackTrace);
		}

		internal static void Send(GameObject go, string name, bool hasValue, object value)
		{
			if (!go || !go.activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = Method(b.GetType(), name);
				if (m == null || !b) continue;
				received = true;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && !hasValue)
					Note("Failed to call function " + name + " of class " + b.GetType().Name + ": it requires 1 parameter");
				else
					Invoke(b, m, ps.Length == 0 ? new object[0] : new[] { Convert(value, ps[0].ParameterType) });
			}
			if (!received) Note("SendMessage " + name + " has no receiver!");
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value) || !(value is IConvertible)) return value;
			return System.Convert.ChangeType(value, type);
		}

		internal static void StartCoroutine(MonoBehaviour b, IEnumerator body)
		{
			Routine r = new Routine { body = body };
			if (Advance(r)) b.routines.Add(r);
		}

		/// <summary>Runs the routine to its next yield; false once it has ended.</summary>
		static bool Advance(Routine r)
		{
			try { if (!r.body.MoveNext()) return false; }
			catch (Exception e) { Fail(e); return false; }
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frameCount;
			r.until = time + (wait == null ? 0 : wait.seconds);
			return true;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj) doomed.Add(new KeyValuePair<Object, double>(obj, time + t));
		}

		static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (GameObject child in objects.Where(g => g.transform.parent == go.transform).ToList()) Remove(child);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			objects.Remove(go);
		}

		static void Load()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.Where(g => !g.keep).ToList()) Remove(go);
			if (!levels.Contains(level)) levels.Add(level);
			// loadedLevel is the order in which a level was first loaded since Reset, not its
			// build index as in Unity.
			Application.loadedLevel = levels.IndexOf(level);
			Application.loadedLevelName = level;
			Note("Loaded level " + level);
			if (LevelLoaded != null) LevelLoaded(level);
		}

		/// <summary>
		/// Clones the object and its components with their field values; fields that pointed at the
		/// original object or its components point at the clone's own.
		/// </summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copies = source.components.Select(c => (Component)Activator.CreateInstance(c.GetType())).ToList();
			for (int i = 0; i < copies.Count; i++) map[source.components[i]] = copies[i];
			GameObject clone = new GameObject(source.name + "(Clone)", (Transform)copies[0]) { tag = source.tag, layer = source.layer, active = source.active };
			map[source] = clone;
			for (int i = 0; i < copies.Count; i++)
			{
				// Every field is copied, private and non-serialized ones too. A reference that is
				// not a Unity Object or an array of them, such as a GUIStyle or a List, is shared
				// with the original, whereas Unity gives the clone its own copy of serialized
				// fields.
				for (Type t = copies[i].GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(copies[i], Remap(f.GetValue(source.components[i]), map));
				copies[i].go = clone;
				if (i == 0) continue;
				clone.components.Add(copies[i]);
				MonoBehaviour b = copies[i] as MonoBehaviour;
				if (b != null) { b.started = false; b.routines = new List<Routine>(); }
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.parent = null;
			if (clone.active) foreach (MonoBehaviour b in clone.components.OfType<MonoBehaviour>().ToList()) Call(b, "Awake");
			return map[original];
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			Object mapped;
			if (o != null) return map.TryGetValue(o, out mapped) ? mapped : o;
			Array array = value as Array;
			if (array == null || !typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
