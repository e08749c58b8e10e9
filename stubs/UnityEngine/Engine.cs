// Stand-in for the Unity engine: time, physics, gizmos and the host that runs a level's frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Host.time; } }
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Empties the scene and starts level n; statics keep their values, as in Unity.
		/// </summary>
		public static void LoadLevel(int n)
		{
			foreach (GameObject go in Host.scene.ToArray()) go.Remove();
			Host.destroys.Clear();
			Host.touching.Clear();
			loadedLevel = n;
		}
	}

	public static class Debug
	{
		/// <summary>
		/// A player build shows no log, so nothing is written.
		/// </summary>
		public static void Log(object message) { }

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest active collider that the ray enters within maxDistance.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			foreach (Collider c in Host.Colliders())
			{
				float t = c.Entry(origin, dir);
				if (t >= 0f && t <= maxDistance && (hitInfo.collider == null || t < hitInfo.distance))
				{
					hitInfo.collider = c;
					hitInfo.distance = t;
					hitInfo.point = origin + dir * t;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Gizmos
	{
		public struct Drawing
		{
			public Color color;
			public Vector3 from, to;
			public float radius;
		}

		public static Color color;
		public static readonly List<Drawing> drawn = new List<Drawing>();

		public static void DrawLine(Vector3 from, Vector3 to) { drawn.Add(new Drawing { color = color, from = from, to = to }); }

		public static void DrawSphere(Vector3 center, float radius) { drawn.Add(new Drawing { color = color, from = center, radius = radius }); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The engine's part: the scene, the frame loop, prefabs, trigger contacts, gizmo drawing and the
	/// sounds played.
	/// </summary>
	public static class Host
	{
		public struct Sound
		{
			public AudioClip clip;
			public Vector3 point;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> messages = new Dictionary<Tuple<Type, string>, MethodInfo>();
		internal static double time;
		internal static int frameCount;
		public static readonly List<Sound> sounds = new List<Sound>();

		/// <summary>
		/// A template object outside the scene: it does not run until Instantiate copies it in.
		/// </summary>
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		/// <summary>
		/// One frame of the given unscaled seconds: Start, Update, coroutines, LateUpdate, triggers,
		/// then the Destroys that are due.
		/// </summary>
		public static void Frame(float seconds = 1f / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Scripts(true))
				if (!b.started && Runs(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (MonoBehaviour b in Scripts(true)) if (Runs(b)) Send(b, "Update");
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour) Resume((MonoBehaviour)c);
			foreach (MonoBehaviour b in Scripts(true)) if (Runs(b)) Send(b, "LateUpdate");
			Triggers();
			foreach (KeyValuePair<Object, double> d in destroys.ToArray())
				if (time >= d.Value)
				{
					destroys.Remove(d);
					if (d.Key) d.Key.Remove();
				}
		}

		/// <summary>
		/// Frames of 1/60 s until the given unscaled seconds have passed.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60f); i++) Frame();
		}

		/// <summary>
		/// Calls every script's OnDrawGizmos, as the editor does, into a fresh Gizmos.drawn.
		/// </summary>
		public static void DrawGizmos()
		{
			Gizmos.drawn.Clear();
			foreach (MonoBehaviour b in Scripts(false)) Send(b, "OnDrawGizmos");
		}

		static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Scripts(bool enabledOnly)
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && (!enabledOnly || ((MonoBehaviour)c).enabled)) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider) list.Add((Collider)c);
			return list;
		}

		static void Resume(MonoBehaviour b)
		{
			if (!b || !b.gameObject.activeInHierarchy)
			{
				b.routines.Clear();
				return;
			}
			foreach (Routine r in b.routines.ToArray())
				if (b.routines.Contains(r) && frameCount > r.frame && time >= r.until && !r.Advance(b)) b.routines.Remove(r);
		}

		static void Triggers()
		{
			List<Collider> all = Colliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if ((all[i].isTrigger || all[j].isTrigger) && all[i].Overlaps(all[j]))
						now.Add(Tuple.Create(all[i], all[j]));
			foreach (Tuple<Collider, Collider> p in now)
				if (!touching.Contains(p)) Contact(p, "OnTriggerEnter");
			foreach (Tuple<Collider, Collider> p in touching)
				if (!now.Contains(p) && p.Item1 && p.Item2) Contact(p, "OnTriggerExit");
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Contact(Tuple<Collider, Collider> pair, string message)
		{
			foreach (Component c in pair.Item1.gameObject.components.ToArray())
				if (c is MonoBehaviour) Send((MonoBehaviour)c, message, pair.Item2);
			foreach (Component c in pair.Item2.gameObject.components.ToArray())
				if (c is MonoBehaviour) Send((MonoBehaviour)c, message, pair.Item1);
		}

		/// <summary>
		/// Calls a script's message by name, private ones and those of its base classes too; an
		/// exception is printed and play goes on.
		/// </summary>
		internal static object Send(MonoBehaviour b, string name, params object[] args)
		{
			Tuple<Type, string> key = Tuple.Create(b.GetType(), name + args.Length);
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length == args.Length) method = m;
				messages[key] = method;
			}
			if (method == null) return null;
			try
			{
				return method.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Report(b, name, e.InnerException);
				return null;
			}
		}

		internal static void Report(MonoBehaviour b, string name, Exception e)
		{
			Console.Error.WriteLine(b.GetType().Name + "." + name + ": " + e.GetType().Name + ": " + e.Message);
		}
	}
}
