// Stand-in for the Unity 4 engine (not Unity's code): objects, components and their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool IsGone { get { return destroyed; } }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		static bool IsNull(Object o) { return (object)o == null || o.IsGone; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Host.QueueDestroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = source.CloneInto(null, map);
			foreach (object o in map.Values)
			{
				var c = o as Component;
				if (c == null || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(c);
						if (v != null && map.ContainsKey(v)) f.SetValue(c, map[v]);
					}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.AwakeAll();
			return original is GameObject ? (Object)copy : copy.GetComponent(original.GetType());
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal readonly bool inScene;
		bool activeSelfValue = true;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			components.Add(new Transform { owner = this });
			if (inScene) Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get { return activeSelfValue && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } }

		/// <summary>
		/// Only Awake is sent when an object turns active in this stub. Unlike Unity, no OnEnable
		/// or OnDisable reaches its scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelfValue = value;
			if (value) AwakeAll();
		}

		public void SetActiveRecursively(bool state)
		{
			activeSelfValue = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
			if (state) AwakeAll();
		}

		internal void AwakeAll()
		{
			if (!inScene || Host.building || !activeInHierarchy) return;
			foreach (Component c in components.ToArray())
			{
				var b = c as MonoBehaviour;
				if (b != null && !b.awoken && !b.destroyed)
				{
					b.awoken = true;
					Host.Send(b, "Awake");
				}
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.AwakeAll();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.requiredType) == null) AddComponent(r.requiredType);
			var c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			AwakeAll();
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		internal GameObject CloneInto(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer };
			copy.activeSelfValue = activeSelfValue;
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				// Every instance field is copied except awoken and started, including private and
				// unserialized ones. Unity's Instantiate copies only serialized fields and leaves
				// the rest at their defaults.
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.Name != "awoken" && f.Name != "started") f.SetValue(n, f.GetValue(c));
				n.owner = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in transform.children) child.gameObject.CloneInto(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } }

		internal override bool IsGone { get { return destroyed || owner == null || owner.destroyed; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		public Rigidbody2D rigidbody2D { get { return owner.rigidbody2D; } }
		public GUIText guiText { get { return owner.guiText; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				if (parentValue != null) parentValue.children.Remove(this);
				parentValue = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// World position is the parent's position plus localPosition, ignoring the parent's
			// rotation and scale, which Unity applies. Rotation is likewise kept apart from the
			// parent's.
			get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = parentValue == null ? value : value - parentValue.position; }
		}

		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal float resumeAt;
		internal int startFrame;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type requiredType;
		public RequireComponent(Type requiredComponent) { requiredType = requiredComponent; }
	}
}
