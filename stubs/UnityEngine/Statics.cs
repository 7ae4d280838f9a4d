// Stand-in for Unity (not Unity itself): the static services the game's scripts call. Their
// state is reset by Host.Reset, and the host sets Screen's size and Application.platform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index)
		{
			if (index < Host.levels.Count) LoadLevel(Host.levels[index]);
			else Host.Note("Level " + index + " couldn't be loaded");
		}
		/// <summary>
		/// Unity opens the URL; this stub only notes it in the host's log.
		/// </summary>
		public static void OpenURL(string url) { Host.Note("OpenURL " + url); }
		/// <summary>
		/// Unity closes the player; this stub only logs a note.
		/// </summary>
		public static void Quit() { Host.Note("Quit"); }
	}

	public static class Screen
	{
		public static int width = 1280, height = 800;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.time; } }
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Host.Keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return Host.pressed.Contains(key); }
		/// <summary>
		/// This stub reports only button 0, unlike Unity, which reports each mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.click != null; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.released; }
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get { return Host.touches; } }
	}

	/// <summary>In memory; a missing key gives 0, 0f or "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static T Get<T>(string key, T none) { object v; return prefs.TryGetValue(key, out v) && v is T ? (T)v : none; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Note(message == null ? "Null" : message.ToString()); }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object in layerMask along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (GameObject go in Host.Live())
			{
				if ((layerMask & (1 << go.layer)) == 0) continue;
				Vector3 p = go.transform.position;
				float[] c = { p.x, p.y, p.z };
				foreach (Component comp in go.components)
				{
					Collider col = comp as Collider;
					if (!col || !col.enabled) continue;
					// Each collider is tested as an axis-aligned box of its size around the
					// object's position, unlike Unity, which uses the collider's own shape,
					// rotation and scale.
					float[] h = { col.size.x / 2, col.size.y / 2, col.size.z / 2 };
					double near = 0, far = maxDistance;
					for (int i = 0; i < 3 && near <= far; i++)
					{
						if (Math.Abs(d[i]) < 1e-9) { if (Math.Abs(o[i] - c[i]) > h[i]) near = far + 1; continue; }
						double t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
					if (near > far) continue;
					found = true;
					maxDistance = (float)near;
					hitInfo = new RaycastHit { transform = go.transform, collider = col, point = ray.origin + ray.direction * (float)near };
				}
			}
			return found;
		}
	}
}
