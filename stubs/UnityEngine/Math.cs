// Stand-in for the Unity engine, not the engine: the value types and math that the scripts use.
using System;

#pragma warning disable 660, 661
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public float magnitude => Mathf.Sqrt (x * x + y * y + z * z);
		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector
		/// when the magnitude is near zero.
		/// </summary>
		public Vector3 normalized => this * (1 / magnitude);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;

		// Approximate, as in Unity: points closer than 1e-5 are equal.
		public static bool operator == (Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp (t, 0, 1);

		/// <summary>
		/// A zero-length vector gives NaN here, unlike Unity, which returns 0.
		/// </summary>
		public static float Angle (Vector3 from, Vector3 to)
			=> (float)(Math.Acos (Mathf.Clamp ((from.x * to.x + from.y * to.y + from.z * to.z) / (from.magnitude * to.magnitude), -1, 1)) * 180 / Math.PI);

		public override string ToString () => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion ();
	}

	// Translation and scale only: the scripts rotate nothing.
	public struct Matrix4x4
	{
		internal Vector3 move, scale;

		public static Matrix4x4 identity => TRS (Vector3.zero, Quaternion.identity, new Vector3 (1, 1, 1));

		/// <summary>
		/// The rotation argument is ignored, unlike Unity, which builds it into the matrix.
		/// </summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { move = pos, scale = s };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString () => $"({x:F0}, {y:F0}, {width:F0}x{height:F0})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs (float f) => Math.Abs (f);
		public static float Sin (float f) => (float)Math.Sin (f);
		public static float Tan (float f) => (float)Math.Tan (f);
		public static float Sqrt (float f) => (float)Math.Sqrt (f);
		public static float Round (float f) => (float)Math.Round (f);
		public static float Clamp (float value, float min, float max) => Math.Min (Math.Max (value, min), max);
		public static float Lerp (float a, float b, float t) => a + (b - a) * Clamp (t, 0, 1);
	}
}
