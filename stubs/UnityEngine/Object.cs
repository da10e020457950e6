// Stands in for Unity's UnityEngine (no engine here): objects, components and the behaviours'
// messages, for the part of the API that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		static List<(Object target, float time)> doomed = new List<(Object, float)>();

		/// <summary>
		/// Only this conversion sees destruction: == is not overloaded, so a destroyed object is
		/// not equal to null here, unlike Unity.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		/// <summary>Copies a prefab with its components and children into the loaded scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied; a component passed here throws
			// InvalidCastException, while Unity copies the component's whole object.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.Wake();
			return copy;
		}

		public static void Destroy(Object obj, float t = 0f)
		{
			doomed.Add((obj, Time.time + t));
		}

		internal static void DestroyDue()
		{
			foreach ((Object target, float time) d in doomed.FindAll(d => d.time <= Time.time))
			{
				doomed.Remove(d);
				(d.target as GameObject)?.Remove();
				d.target.destroyed = true;
			}
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool activeSelf = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			all.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.name == name && g.activeInHierarchy);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = Attach(new T());
			if (activeInHierarchy && c is MonoBehaviour b)
			{
				b.Enable();
			}
			return c;
		}

		/// <summary>
		/// No OnDisable is called on deactivation, unlike Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
			{
				Wake();
			}
		}

		/// <summary>
		/// A message that no behaviour handles is silently dropped, unlike Unity, whose default
		/// logs an error when no receiver is found.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				b.Call(methodName, value);
			}
		}

		T Attach<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		internal void Wake()
		{
			if (!activeSelf)
			{
				return;
			}
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
			{
				b.Enable();
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.Wake();
			}
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			g.transform.parent = parent;
			g.transform.local = transform.local;
			g.transform.rotation = transform.rotation;
			foreach (Component c in components.Where(c => c != transform))
			{
				g.Attach((Component)c.Clone());
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(g.transform);
			}
			return g;
		}

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.Remove();
			}
			transform.parent?.children.Remove(transform);
			all.Remove(this);
			destroyed = true;
			components.ForEach(c => c.destroyed = true);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal object Clone()
		{
			return MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		internal Vector3 local;

		Transform parentTransform;

		/// <summary>
		/// A plain value not combined with the parent's, so children neither turn with their parent
		/// nor have their offsets turned, unlike Unity.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get { return parentTransform ? parentTransform.position + local : local; }
			set { local = parentTransform ? value - parentTransform.position : value; }
		}

		/// <summary>Keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
			}
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0f, 0f, 1f); }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void DetachChildren()
		{
			children.ToList().ForEach(c => c.parent = null);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.Self ? rotation * translation : translation;
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>Coroutines and Invokes waiting for their time.</summary>
		internal static List<(MonoBehaviour owner, Func<bool> due, Action run)> pending = new List<(MonoBehaviour, Func<bool>, Action)>();

		internal bool awake, started;

		/// <summary>Calls a method by name, private ones too, as the engine does.</summary>
		internal object Call(string method, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(this, m.GetParameters().Length == 0 ? null : args);
		}

		internal void Enable()
		{
			if (!awake)
			{
				awake = true;
				Call("Awake");
			}
			Call("OnEnable");
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (!routine.MoveNext())
			{
				return;
			}
			int frame = Time.frameCount;
			Func<bool> due = () => Time.frameCount > frame;
			if (routine.Current is WaitForSeconds w)
			{
				float time = Time.time + w.seconds;
				due = () => Time.time >= time;
			}
			else if (routine.Current is AsyncOperation op)
			{
				due = () => op.isDone;
			}
			pending.Add((this, due, () => StartCoroutine(routine)));
		}

		public void Invoke(string methodName, float time)
		{
			float at = Time.time + time;
			pending.Add((this, () => Time.time >= at, () => Call(methodName)));
		}
	}
}
