// Stand-in for the Unity engine's value types and math helpers that the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		/// <summary>Rotation by z degrees about Z, then x about X, then y about Y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double rad = Math.PI / 360;
			float cx = (float)Math.Cos(x * rad), sx = (float)Math.Sin(x * rad);
			float cy = (float)Math.Cos(y * rad), sy = (float)Math.Sin(y * rad);
			float cz = (float)Math.Cos(z * rad), sz = (float)Math.Sin(z * rad);
			return new Quaternion
			{
				x = cy * sx * cz + sy * cx * sz,
				y = sy * cx * cz - cy * sx * sz,
				z = cy * cx * sz - sy * sx * cz,
				w = cy * cx * cz + sy * sx * sz
			};
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int Abs(int value) { return Math.Abs(value); }
	}

	public static class Random
	{
		/// <summary>
		/// Range draws from this one unseeded System.Random. When min is above max, Next throws
		/// ArgumentOutOfRangeException, which Unity's Random.Range does not.
		/// </summary>
		static System.Random generator = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}
}
