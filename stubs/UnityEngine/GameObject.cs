// A plain stand-in for the Unity engine, not Unity itself: scene objects, components, frames and
// coroutines, with no physics and no rendering. Only the members that src/ calls.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// An active copy of the GameObject and its components at that position, started on the next frame.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			foreach (Component c in original.components) {
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour mb)
					mb.started = false;
				copy.components.Add (clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj)
		{
			Engine.objects.Remove (obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>
		/// A new GameObject joins the scene at once.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive (bool value)
		{
			active = value;
		}

		/// <summary>
		/// Adding a Transform, such as a RectTransform, replaces the one the object had.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove (transform);
				transform = t;
			}
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.active && o.name == name);
		}

		/// <summary>
		/// Calls the method, private or public, on each script of this object that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					Engine.Call (c, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine at once up to its first yield; the frames resume it.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Resume (this, routine);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)Engine.Call (this, methodName, null));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	/// <summary>
	/// Moving a transform moves its children. Rotation and scale do not reach them.
	/// </summary>
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, eulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate (Vector3 translation)
		{
			localPosition += translation;
		}
	}

	public class RectTransform : Transform
	{
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	/// <summary>
	/// The frame runner that the example and the tests drive in place of the engine. Not Unity API.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject> ();
		static List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)> ();
		static float now;

		/// <summary>
		/// One frame: resumes the coroutines that are due, calls Awake then Start once on each new
		/// script of an active object, then Update on each enabled one.
		/// </summary>
		public static void Step (float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			now += Time.deltaTime;
			List<(MonoBehaviour owner, IEnumerator routine, float at)> due = routines;
			routines = new List<(MonoBehaviour, IEnumerator, float)> ();
			foreach (var r in due) {
				// A coroutine ends with its object, as in Unity.
				if (!Live (r.owner))
					continue;
				if (r.at <= now)
					Resume (r.owner, r.routine);
				else
					routines.Add (r);
			}
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
				if (o.activeSelf)
					foreach (Component c in o.components.ToArray ())
						if (c is MonoBehaviour mb)
							scripts.Add (mb);
			List<MonoBehaviour> fresh = scripts.FindAll (mb => !mb.started);
			fresh.ForEach (mb => { mb.started = true; Call (mb, "Awake", null); });
			fresh.ForEach (mb => Call (mb, "Start", null));
			foreach (MonoBehaviour mb in scripts)
				if (mb.enabled && Live (mb))
					Call (mb, "Update", null);
		}

		static bool Live (MonoBehaviour mb)
		{
			return mb.gameObject.activeSelf && objects.Contains (mb.gameObject);
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add ((owner, routine, now + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		internal static object Call (object target, string methodName, object value)
		{
			MethodInfo m = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			object[] args = m.GetParameters ().Length == 0 ? null : new[] { value };
			return m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
