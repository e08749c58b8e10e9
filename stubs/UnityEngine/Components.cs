// Stand-in for the Unity engine: the built-in components that the game's scripts call. Nothing is drawn
// or heard; what is played is recorded in Host.sounds and Animation.IsPlaying.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A box centred on its object's position, as large as its scale.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			Vector3 a = transform.localScale, b = other.transform.localScale;
			return Math.Abs(d.x) * 2f < Math.Abs(a.x) + Math.Abs(b.x)
				&& Math.Abs(d.y) * 2f < Math.Abs(a.y) + Math.Abs(b.y)
				&& Math.Abs(d.z) * 2f < Math.Abs(a.z) + Math.Abs(b.z);
		}

		/// <summary>
		/// The distance along a unit direction at which the ray enters the box; -1 when it misses or
		/// starts inside.
		/// </summary>
		internal float Entry(Vector3 origin, Vector3 direction)
		{
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] c = { transform.position.x, transform.position.y, transform.position.z };
			float[] h = { Math.Abs(transform.localScale.x) / 2f, Math.Abs(transform.localScale.y) / 2f, Math.Abs(transform.localScale.z) / 2f };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f)
				{
					if (Math.Abs(o[i] - c[i]) > h[i]) return -1f;
					continue;
				}
				float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near >= 0f && near <= far ? near : -1f;
		}
	}

	public class ControllerColliderHit
	{
		public Collider collider;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// Screen pixels and a depth in units to a world point, through a perspective of 60 degrees.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float halfHeight = p.z * (float)Math.Tan(Math.PI / 6.0);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((p.x / Screen.width * 2f - 1f) * halfWidth, (p.y / Screen.height * 2f - 1f) * halfHeight, p.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Animation : Behaviour
	{
		string clip;

		public void Play(string animation) { clip = animation; }

		public void CrossFade(string animation) { clip = animation; }

		public bool IsPlaying(string animation) { return clip == animation; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip) { Host.sounds.Add(new Host.Sound { clip = clip, point = transform.position }); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.sounds.Add(new Host.Sound { clip = clip, point = position }); }
	}

	public class AudioListener
	{
		public static float volume = 1f;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class SkinnedMeshRenderer : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddTorque(Vector3 torque) { angularVelocity += torque; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
	}
}
