// Stand-in for the Unity engine's Vector3 and Quaternion; rotations in degrees, applied z, then x,
// then y, as the engine does.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(Numerics.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		Numerics.Quaternion Value { get { return new Numerics.Quaternion(x, y, z, w); } }

		internal static Quaternion identity { get { return new Quaternion(Numerics.Quaternion.Identity); } }

		public static Quaternion Euler(float x, float y, float z)
		{
			const float rad = (float)(Math.PI / 180);
			return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * rad, x * rad, z * rad));
		}

		internal static Quaternion Inverse(Quaternion rotation)
		{
			return new Quaternion(Numerics.Quaternion.Inverse(rotation.Value));
		}

		/// <summary>The angles in degrees, each from 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				double ax = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1.0, 1.0));
				double ay = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double az = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
		}

		static float Degrees(double radians)
		{
			double degrees = Math.Round(radians * 180 / Math.PI, 4) % 360;
			return (float)(degrees < 0 ? degrees + 360 : degrees);
		}

		internal static Quaternion Combine(Quaternion a, Quaternion b)
		{
			return new Quaternion(Numerics.Quaternion.Multiply(a.Value, b.Value));
		}

		internal static Vector3 Rotate(Quaternion rotation, Vector3 point)
		{
			Numerics.Vector3 v = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation.Value);
			return new Vector3(v.X, v.Y, v.Z);
		}
	}
}
