// Not part of Unity: the host's side of the engine stand-in, for the example and the tests. It
// holds the build's scene list and the callback that makes a scene's objects, runs frames, and
// feeds clicks, touches, keys and contact reports in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The build's scene list; a scene's index is its build index.</summary>
		public static string[] Scenes = new string[0];

		/// <summary>Makes the objects of the named scene; called when that scene loads.</summary>
		public static Action<string> MakeScene;

		/// <summary>Every line logged: Debug.Log, print, and exceptions thrown by messages.</summary>
		public static readonly List<string> Log = new List<string>();

		public static string OpenedURL { get { return Application.url; } }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static string pendingScene;
		static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static GameObject clicked;
		static int frame;

		/// <summary>Drops every object and all engine state, as a fresh start of the program.</summary>
		public static void Reset()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			Log.Clear();
			PlayerPrefs.values.Clear();
			Input.touchList = new Touch[0];
			Input.keys.Clear();
			Input.mouse = false;
			clicked = null;
			pendingScene = null;
			frame = 0;
			Time.now = 0;
			Application.level = 0;
			Application.levelName = "";
			Application.url = null;
			Physics2D.gravity = new Vector2(0, -9.81f);
			Random.seed = 0;
			Scenes = new string[0];
			MakeScene = null;
		}

		/// <summary>Loads a scene at once, as the engine does at the end of a frame.</summary>
		public static void LoadScene(string name)
		{
			int index = Array.IndexOf(Scenes, name);
			if (index < 0)
			{
				Log.Add("Scene '" + name + "' is not in the build");
				return;
			}
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null && !o.kept) DestroyNow(o);
			Application.level = index;
			Application.levelName = name;
			building = true;
			try { if (MakeScene != null) MakeScene(name); }
			finally { building = false; }
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null) o.AwakeAll();
			FlushDestroys();
		}

		/// <summary>An object outside the scene, to be copied with Instantiate.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>A left click on the object in the next frame, which is then run.</summary>
		public static void Click(GameObject target)
		{
			clicked = target;
			Frame();
		}

		/// <summary>The touches of the next frame.</summary>
		public static void Touch(params Touch[] touches) { Input.touchList = touches; }

		/// <summary>A key pressed in the next frame.</summary>
		public static void Key(KeyCode key) { Input.keys.Add(key); }

		/// <summary>Reports a trigger contact ("Enter", "Stay" or "Exit") to both objects.</summary>
		public static void Trigger(GameObject a, GameObject b, string phase)
		{
			Contact(a, "OnTrigger" + phase + "2D", b.GetComponent<Collider2D>());
			Contact(b, "OnTrigger" + phase + "2D", a.GetComponent<Collider2D>());
		}

		/// <summary>Reports a collision to both objects.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			Contact(a, "OnCollisionEnter2D", new Collision2D { collider = b.GetComponent<Collider2D>() });
			Contact(b, "OnCollisionEnter2D", new Collision2D { collider = a.GetComponent<Collider2D>() });
		}

		static void Contact(GameObject to, string message, object argument)
		{
			foreach (Component c in to.components.ToArray())
				if (c is MonoBehaviour && !c.IsGone && ((MonoBehaviour)c).awoken) Send((MonoBehaviour)c, message, argument);
		}

		public static void Frame(int count = 1)
		{
			for (int n = 0; n < count; n++)
			{
				frame++;
				Time.now += Time.deltaTime;
				Input.mouse = clicked != null;
				foreach (MonoBehaviour b in Running(false))
					if (!b.started)
					{
						b.started = true;
						Send(b, "Start");
					}
				Each("FixedUpdate");
				if (clicked != null && clicked.activeInHierarchy)
					foreach (Component c in clicked.components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
						{
							Send((MonoBehaviour)c, "OnMouseDown");
							Send((MonoBehaviour)c, "OnMouseOver");
						}
				Each("Update");
				foreach (Coroutine c in coroutines.ToArray())
				{
					if (c.owner.IsGone || !c.owner.gameObject.activeInHierarchy) coroutines.Remove(c);
					else if (c.startFrame < frame && Time.now >= c.resumeAt - 0.0001f && !Advance(c)) coroutines.Remove(c);
				}
				Each("LateUpdate");
				clicked = null;
				Input.mouse = false;
				Input.touchList = new Touch[0];
				Input.keys.Clear();
				FlushDestroys();
				if (pendingScene != null)
				{
					string name = pendingScene;
					pendingScene = null;
					LoadScene(name);
				}
			}
		}

		static List<MonoBehaviour> Running(bool mustHaveStarted)
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
					{
						var b = c as MonoBehaviour;
						if (b != null && b.enabled && b.awoken && !b.destroyed && (b.started || !mustHaveStarted)) list.Add(b);
					}
			return list;
		}

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Running(true))
				if (b.enabled && !b.IsGone && b.gameObject.activeInHierarchy) Send(b, message);
		}

		internal static void QueueDestroy(Object o) { destroyQueue.Add(o); }

		static void FlushDestroys()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				var go = o as GameObject;
				if (go != null) DestroyNow(go);
				else if (!o.destroyed)
				{
					o.destroyed = true;
					var b = o as MonoBehaviour;
					if (b != null && b.awoken) Send(b, "OnDestroy");
				}
			}
			destroyQueue.Clear();
		}

		static void DestroyNow(GameObject o)
		{
			if (o.destroyed) return;
			foreach (Transform child in o.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && !c.destroyed) Send((MonoBehaviour)c, "OnDestroy");
			o.destroyed = true;
			objects.Remove(o);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = owner };
			if (Advance(c)) coroutines.Add(c);
			return c;
		}

		static bool Advance(Coroutine c)
		{
			if (!c.routine.MoveNext()) return false;
			var wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.now + (wait == null ? 0f : wait.seconds);
			c.startFrame = frame;
			return true;
		}

		/// <summary>Calls a message by name, private ones too; an exception is logged and play goes on.</summary>
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			string key = target.GetType().FullName + "." + message + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = target.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == message && candidate.GetParameters().Length == args.Length) m = candidate;
				methods[key] = m;
			}
			if (m == null) return;
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Log.Add("Exception in " + target.GetType().Name + "." + message + ": " + e.InnerException); }
		}
	}
}
