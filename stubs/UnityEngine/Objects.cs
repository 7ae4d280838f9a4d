// Stand-in for Unity (not Unity itself): objects, components and the built-in components the
// game's scripts use, each doing plainly what Unity does with them. Host runs the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Every GameObject registers itself with Host and keeps its Transform as its first component.
	/// A component reaches its object and siblings through go, and any Object converts to false
	/// once Host has destroyed it.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static void Destroy(Object obj, float t = 0f) { Host.Destroy(obj, t); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Instantiate(original, position, rotation); }
		public static void DontDestroyOnLoad(Object target) { (target as GameObject ?? ((Component)target).gameObject).keep = true; }
		public static Object FindObjectOfType(Type type)
		{
			return Host.Live().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, null) { }
		internal GameObject(string name, Transform transform)
		{
			this.name = name;
			Host.Attach(this, transform ?? new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		internal bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// Only the flag changes; Unity would also call OnEnable or OnDisable here.
		/// </summary>
		public void SetActive(bool value) { active = value; }
		/// <summary>
		/// Awake runs at once even when the object is inactive, while Unity waits until the object
		/// becomes active.
		/// </summary>
		public T AddComponent<T>() where T : Component { return (T)Host.Attach(this, (Component)Activator.CreateInstance(typeof(T))); }
		public T GetComponent<T>() where T : Component { return (T)components.FirstOrDefault(c => c is T && !c.destroyed); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }
		public void SendMessage(string methodName) { Host.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, true, value); }

		public static GameObject Find(string name) { return Host.Live().FirstOrDefault(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return Host.Live().FirstOrDefault(g => g.tag == tag); }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Host.Routine> routines = new List<Host.Routine>();
		/// <summary>Runs the routine at once up to its first yield, then on later frames.</summary>
		public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A box of size around its object's position, for Physics.Raycast.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class CapsuleCollider : Collider { }

	public class Rigidbody : Component { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>Each call makes the named clip the playing one at once.</summary>
	public class Animation : Behaviour
	{
		internal string playing;
		public void Play(string animation) { playing = animation; }
		public void CrossFade(string animation) { playing = animation; }
		/// <summary>
		/// Unlike Unity, which starts a queued clip when the current one ends, this switches at
		/// once.
		/// </summary>
		public void CrossFadeQueued(string animation) { playing = animation; }
		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { Host.Note("PlayOneShot " + (clip ? clip.name : "null")); }
	}

	/// <summary>Moves its object straight toward destination at speed, while enabled.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal bool hasDestination;
		Vector3 target;
		public Vector3 destination { get { return target; } set { target = value; hasDestination = true; } }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled); }
		}

		/// <summary>An orthographic view along +z; orthographicSize is half the screen's height.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float half = Screen.height / 2f;
			Vector3 o = transform.position + new Vector3((p.x - Screen.width / 2f) / half * orthographicSize, (p.y - half) / half * orthographicSize, 0);
			return new Ray(o, new Vector3(0, 0, 1));
		}
	}

	public class Gyroscope
	{
		public bool enabled;
	}
}
