// A plain stand-in for the Unity engine: where an object stands and how it turns, with the
// engine's left-handed axes (x right, y up, z forward) and Euler order (z, then x, then y).
using System;

namespace UnityEngine
{
	public enum Space
	{
		World
	}

	public class Transform : Component
	{
		public Vector3 position;
		Quaternion rotation = new Quaternion (0, 0, 0, 1);

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 forward = rotation * Vector3.forward;
				Vector3 right = rotation * new Vector3 (1, 0, 0);
				Vector3 up = rotation * Vector3.up;
				return new Vector3 (Degrees (Math.Asin (Math.Clamp (-forward.y, -1, 1))), Degrees (Math.Atan2 (forward.x, forward.z)), Degrees (Math.Atan2 (right.y, up.y)));
			}
		}

		// Turns about the object's own axes.
		public void Rotate (Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}

		// Turns about the world's axes.
		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			rotation = Quaternion.Euler (xAngle, yAngle, zAngle) * rotation;
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		// Turns forward toward the target, keeping up toward the world's up.
		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = Degrees (Math.Atan2 (d.x, d.z));
			float pitch = Degrees (Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z)));
			rotation = Quaternion.Euler (pitch, yaw, 0);
		}

		static float Degrees (double radians)
		{
			float degrees = (float)(radians * 180 / Math.PI);
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static bool operator == (Vector3 a, Vector3 b)
		{
			return a.x == b.x && a.y == b.y && a.z == b.z;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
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

		// Turns z degrees about forward, then x about right, then y about up.
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (y, 0, 1, 0) * Axis (x, 1, 0, 0) * Axis (z, 0, 0, 1);
		}

		static Quaternion Axis (float degrees, float x, float y, float z)
		{
			double half = degrees * Math.PI / 360;
			float sin = (float)Math.Sin (half);
			return new Quaternion (x * sin, y * sin, z * sin, (float)Math.Cos (half));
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
			Quaternion turned = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (turned.x, turned.y, turned.z);
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}

		public static float Round (float f)
		{
			return (float)Math.Round (f);
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		// Like Lerp, but the short way round the circle.
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 540) % 360 - 180;
			return a + delta * Math.Clamp (t, 0, 1);
		}
	}

	public struct Rect
	{
	}
}
