// Stand-in for the Unity engine's math and time types: vectors, rotations (carried by
// System.Numerics), colours, Mathf, Time and Random, as the game's scripts call them.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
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
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		internal Num.Vector3 Numeric { get { return new Num.Vector3(x, y, z); } }
		internal static Vector3 From(Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public override string ToString()
		{
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		Num.Quaternion Numeric { get { return new Num.Quaternion(x, y, z, w); } }
		static Quaternion From(Num.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			return Vector3.From(Num.Vector3.Transform(v.Numeric, q.Numeric));
		}

		/// <summary>
		/// Degrees about z, then x, then y, each axis fixed in the world.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return From(Num.Quaternion.CreateFromYawPitchRoll(euler.y * Mathf.Deg2Rad, euler.x * Mathf.Deg2Rad, euler.z * Mathf.Deg2Rad));
		}

		/// <summary>
		/// The angles that Euler takes back to this rotation, each from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles
		{
			get {
				float pitch = MathF.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				float yaw = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float roll = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
			}
		}

		static float Degrees(float radians)
		{
			return (radians / Mathf.Deg2Rad % 360 + 360) % 360;
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Num.Vector3 from = Num.Vector3.Normalize(fromDirection.Numeric);
			Num.Vector3 to = Num.Vector3.Normalize(toDirection.Numeric);
			float dot = Num.Vector3.Dot(from, to);
			if (dot < -0.999999f) {
				Num.Vector3 axis = Num.Vector3.Cross(Num.Vector3.UnitX, from);
				if (axis.LengthSquared() < 1e-6f) axis = Num.Vector3.Cross(Num.Vector3.UnitY, from);
				return From(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis), MathF.PI));
			}
			Num.Vector3 cross = Num.Vector3.Cross(from, to);
			return From(Num.Quaternion.Normalize(new Num.Quaternion(cross, 1 + dot)));
		}

		/// <summary>
		/// Turns the z axis along forward and the y axis as near to up as it can go.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			Num.Vector3 z = Num.Vector3.Normalize(forward.Numeric);
			Num.Vector3 x = Num.Vector3.Normalize(Num.Vector3.Cross(upwards.Numeric, z));
			Num.Vector3 y = Num.Vector3.Cross(z, x);
			return From(Num.Quaternion.CreateFromRotationMatrix(new Num.Matrix4x4(
				x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180;

		public static int Clamp(int value, int min, int max)
		{
			return Math.Clamp(value, min, max);
		}

		/// <summary>
		/// A critically damped spring toward target over this frame's deltaTime, settling in about
		/// smoothTime.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float omega = 2 / smoothTime;
			float t = Time.deltaTime;
			float change = current - target;
			float drive = currentVelocity + omega * change;
			float decay = MathF.Exp(-omega * t);
			currentVelocity = (currentVelocity - omega * drive * t) * decay;
			return target + (change + drive * t) * decay;
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>
		/// From min up to, not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
