// Stand-in for the Unity engine: objects, components and scripts, as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// The copy keeps the original's name, whereas Unity adds a "(Clone)" suffix.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// False when the reference is null or the object was destroyed, as Unity's check is.
		/// </summary>
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject copy = source.Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Awake reaches every script of the copy whether or not its object is active, while
			// Unity leaves scripts on inactive objects unawakened until they are activated.
			copy.Wake();
			if (original is Component) return copy.components[source.components.IndexOf((Component)original)];
			return copy;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		/// <summary>
		/// Takes effect at the end of the frame in which t seconds have passed.
		/// </summary>
		public static void Destroy(Object obj, float t)
		{
			if (obj) Host.destroys.Add(new KeyValuePair<Object, double>(obj, Host.time + t));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		internal virtual void Remove() { destroyed = true; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		internal readonly bool inScene;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			if (inScene) Host.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes here; Unity would also send OnEnable or OnDisable, and a first
		/// Awake on activation.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T) return c as T;
			return null;
		}

		public T GetComponentInParent<T>() where T : class { return transform.GetComponentInParent<T>(); }

		/// <summary>
		/// A script added to an object of the scene gets Awake at once.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.Attach(this);
			components.Add(c);
			// The object's active state is not checked here, while Unity calls Awake only when the
			// object is active.
			if (inScene && c is MonoBehaviour) Host.Send((MonoBehaviour)(Component)c, "Awake");
			return c;
		}

		/// <summary>
		/// A tag that is not defined gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Host.scene)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		public void SendMessageUpwards(string methodName)
		{
			for (Transform t = transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components.ToArray())
					if (c is MonoBehaviour) Host.Send((MonoBehaviour)c, methodName);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name, true);
			copy.tag = tag;
			copy.active = active;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.SetParent(parent);
			foreach (Component c in components)
				if (!(c is Transform))
				{
					// Fields are copied shallowly, so a reference to another object of the copied
					// hierarchy still points at the original, whereas Unity redirects such
					// references to the copies.
					Component k = c.Copy();
					k.Attach(copy);
					copy.components.Add(k);
				}
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}

		internal void Wake()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) Host.Send((MonoBehaviour)c, "Awake");
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Wake();
		}

		internal override void Remove()
		{
			destroyed = true;
			foreach (Component c in components) c.destroyed = true;
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
			transform.SetParent(null);
			Host.scene.Remove(this);
		}
	}

	public class Component : Object
	{
		GameObject owner;

		internal void Attach(GameObject go) { owner = go; }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }

		public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }

		/// <summary>
		/// Inactive objects are searched too, while Unity's default skips them.
		/// </summary>
		public T GetComponentInParent<T>() where T : class
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}

		internal override void Remove()
		{
			destroyed = true;
			owner.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Routine> routines = new List<Routine>();

		internal override Component Copy()
		{
			MonoBehaviour m = (MonoBehaviour)base.Copy();
			m.started = false;
			m.routines = new List<Routine>();
			return m;
		}

		/// <summary>
		/// Runs the named method's iterator at once up to its first yield.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			IEnumerator it = Host.Send(this, methodName) as IEnumerator;
			if (it == null) return;
			Routine r = new Routine { name = methodName, it = it };
			if (r.Advance(this)) routines.Add(r);
		}

		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(r => r.name == methodName);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	internal class Routine
	{
		internal string name;
		internal IEnumerator it;
		internal int frame;
		internal double until;

		/// <summary>
		/// Steps the iterator; false when it has ended or thrown.
		/// </summary>
		internal bool Advance(MonoBehaviour owner)
		{
			try
			{
				if (!it.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Host.Report(owner, name, e);
				return false;
			}
			WaitForSeconds wait = it.Current as WaitForSeconds;
			frame = Host.frameCount;
			until = Host.time + (wait != null ? wait.seconds : 0f);
			return true;
		}
	}

	/// <summary>
	/// Position and rotation are kept relative to the parent, so children move with it; the scale is
	/// the object's own.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localScale = Vector3.one;
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.inverse * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value.normalized : parentTransform.rotation.inverse * value.normalized; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Transform parent { get { return parentTransform; } }

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parent != null) t = t.parent;
				return t;
			}
		}

		/// <summary>
		/// The object keeps its place in the world.
		/// </summary>
		public void SetParent(Transform p)
		{
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
			position = worldPosition;
			rotation = worldRotation;
		}

		public Transform GetChild(int index) { return children[index]; }

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}
}
