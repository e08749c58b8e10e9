// Stand-in for the Unity engine: vectors, rotations, colours and the math that the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-6f ? this / m : zero; } }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		/// <summary>
		/// This is internal here, unlike Unity's public Vector3.Cross, so the game's scripts cannot
		/// call it.
		/// </summary>
		internal static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString() { return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")"; }
	}

	/// <summary>
	/// Left-handed, y up, z forward; Euler angles apply z, then x, then y, as Unity's do.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(Vector3.up, y) * Axis(Vector3.right, x) * Axis(Vector3.forward, z);
		}

		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2f * (y * z - w * x), m02 = 2f * (x * z + w * y), m22 = 1f - 2f * (x * x + y * y);
				float m10 = 2f * (x * y + w * z), m11 = 1f - 2f * (x * x + z * z);
				double ax = Math.Asin(Math.Max(-1f, Math.Min(1f, -m12)));
				double ay = Math.Atan2(m02, m22), az = Math.Atan2(m10, m11);
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180.0 / Math.PI % 360.0;
			return (float)(d < 0 ? d + 360.0 : d);
		}

		/// <summary>
		/// The rotation whose forward is the given direction, with no roll.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			double flat = Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			double pitch = -Math.Atan2(forward.y, flat) * 180.0 / Math.PI;
			double yaw = Math.Atan2(forward.x, forward.z) * 180.0 / Math.PI;
			return Euler((float)pitch, (float)yaw, 0f);
		}

		/// <summary>
		/// Unity offers Quaternion.Inverse as a static method; this internal conjugate serves only
		/// the stub and inverts only unit quaternions.
		/// </summary>
		internal Quaternion inverse { get { return new Quaternion(-x, -y, -z, w); } }

		internal Quaternion normalized
		{
			get
			{
				float m = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
				return m > 1e-6f ? new Quaternion(x / m, y / m, z / m, w / m) : identity;
			}
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
	}

	public static class Mathf
	{
		static float Clamp01(float t) { return t < 0f ? 0f : t > 1f ? 1f : t; }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f) delta -= 360f;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max) { return generator.Next(min, max); }

		public static Quaternion rotation
		{
			get
			{
				// Only whole-degree Euler angles from a private System.Random come out here, while
				// Unity's Random.rotation is not limited to whole degrees and follows
				// Random.InitState.
				return Quaternion.Euler(generator.Next(360), generator.Next(360), generator.Next(360));
			}
		}
	}
}
