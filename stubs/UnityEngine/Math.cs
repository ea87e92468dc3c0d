// Stand-in for the Unity engine (not Unity's code): vectors, rotations, Mathf, Random and Time, with only
// the members that the game's scripts call.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the Unity math types the scripts use; rotations are built from axis quaternions and
	/// read back as angles from 0 to 360 degrees.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public override string ToString ()
		{
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void Normalize ()
		{
			float length = (float)Math.Sqrt (x * x + y * y);
			if (length > 1e-5f) {
				x /= length;
				y /= length;
			} else {
				x = y = 0;
			}
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Unity's order: about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
		}

		public static Quaternion Euler (Vector3 angles)
		{
			return Euler (angles.x, angles.y, angles.z);
		}

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}

		internal Quaternion Normalized ()
		{
			float length = (float)Math.Sqrt (x * x + y * y + z * z + w * w);
			return length < 1e-6f ? identity : new Quaternion (x / length, y / length, z / length, w / length);
		}

		public Vector3 eulerAngles {
			get {
				double sinX = -2 * (y * z - w * x);
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, sinX)));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			double d = radians * 180 / Math.PI;
			return (float)(d < 0 ? d + 360 : d);
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Max (0, Math.Min (1, t));
		}

		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Max (0, Math.Min (1, t));
		}
	}

	public static class Random
	{
		static int current;
		/// <summary>
		/// Seeded with 0, so every run repeats unless seed is set, whereas Unity seeds its
		/// generator from an arbitrary value at startup.
		/// </summary>
		static System.Random rolls = new System.Random (0);

		public static int seed {
			get { return current; }
			set { current = value; rolls = new System.Random (value); }
		}

		public static int Range (int min, int max)
		{
			return max <= min ? min : min + rolls.Next (max - min);
		}

		public static float Range (float min, float max)
		{
			// max is never returned here, unlike Unity's float Range, which includes it.
			return min + (float)rolls.NextDouble () * (max - min);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}
}
