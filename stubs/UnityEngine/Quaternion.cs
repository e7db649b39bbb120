// Stand-in for the Unity engine's Quaternion: a rotation.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}

		// Turns about z, then x, then y, as the engine's Euler angles do.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Turn (y, new Vector3 (0f, 1f, 0f)) * Turn (x, new Vector3 (1f, 0f, 0f)) * Turn (z, new Vector3 (0f, 0f, 1f));
		}

		static Quaternion Turn (float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360.0;
			Vector3 v = axis * (float) Math.Sin (half);
			return new Quaternion (v.x, v.y, v.z, (float) Math.Cos (half));
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			Quaternion turned = rotation * new Quaternion (point.x, point.y, point.z, 0f) * Inverse (rotation);
			return new Vector3 (turned.x, turned.y, turned.z);
		}
	}
}
