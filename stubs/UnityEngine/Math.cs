// Stand-in for the Unity engine: vectors, rotations, colours and the math that the scripts call.
using System;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2(0, 0); }
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero {
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal static float Dot(Vector3 a, Vector3 b) {
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal float magnitude {
			get { return (float)Math.Sqrt(Dot(this, this)); }
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Mathf.Clamp01(t);
		}

		// Turns the direction from a's towards b's and interpolates the length.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01(t);
			float lengthA = a.magnitude, lengthB = b.magnitude;
			float angle = (float)Math.Acos(Mathf.Clamp(Dot(a, b) / (lengthA * lengthB), -1, 1));
			float sin = Mathf.Sin(angle);
			if (!(sin > 1e-6f)) {
				return Lerp(a, b, t);
			}
			Vector3 direction = (a * (1 / lengthA) * Mathf.Sin((1 - t) * angle) + b * (1 / lengthB) * Mathf.Sin(t * angle)) * (1 / sin);
			return direction * (lengthA + (lengthB - lengthA) * t);
		}
	}

	// Exactly the fields x, y, z and w, which QuaternionHelper assigns one by one.
	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		static Quaternion AngleAxis(float degrees, float ax, float ay, float az) {
			float half = degrees * Mathf.Deg2Rad / 2, sin = Mathf.Sin(half);
			return new Quaternion(ax * sin, ay * sin, az * sin, Mathf.Cos(half));
		}

		// Degrees, applied about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) {
			return AngleAxis(y, 0, 1, 0) * AngleAxis(x, 1, 0, 0) * AngleAxis(z, 0, 0, 1);
		}

		public static Quaternion Euler(Vector3 euler) {
			return Euler(euler.x, euler.y, euler.z);
		}

		// Faces forward with the world's up kept up: a pitch about x, then a yaw about y.
		public static Quaternion LookRotation(Vector3 forward) {
			// A zero forward vector divides by a zero length here and gives a NaN rotation in this
			// stub, while Unity logs a message and returns the identity rotation.
			float pitch = -(float)Math.Asin(Mathf.Clamp(forward.y / forward.magnitude, -1, 1));
			float yaw = (float)Math.Atan2(forward.x, forward.z);
			return Euler(pitch / Mathf.Deg2Rad, yaw / Mathf.Deg2Rad, 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = dot < 0 ? -1 : 1;
			float angle = (float)Math.Acos(Mathf.Clamp(dot * sign, -1, 1));
			float sin = Mathf.Sin(angle);
			float weightA = sin > 1e-6f ? Mathf.Sin((1 - t) * angle) / sin : 1 - t;
			float weightB = (sin > 1e-6f ? Mathf.Sin(t * angle) / sin : t) * sign;
			return new Quaternion(a.x * weightA + b.x * weightB, a.y * weightA + b.y * weightB, a.z * weightA + b.z * weightB, a.w * weightA + b.w * weightB);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// Rotates the vector by the quaternion as it is given, without normalising it.
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}
	}

	public static class Mathf {

		internal const float Deg2Rad = (float)(Math.PI / 180);

		public static float Clamp(float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01(float value) {
			return Clamp(value, 0, 1);
		}

		public static float Sin(float f) {
			return (float)Math.Sin(f);
		}

		public static float Cos(float f) {
			return (float)Math.Cos(f);
		}

		public static int FloorToInt(float f) {
			return (int)Math.Floor(f);
		}

		// Interpolates between two angles in degrees by the shortest way round.
		public static float LerpAngle(float a, float b, float t) {
			// A difference of exactly 180 degrees comes out as -180 here, so a 0 and b 180 turn
			// the negative way, while Unity's LerpAngle keeps +180.
			float delta = ((b - a) % 360 + 540) % 360 - 180;
			return a + delta * Clamp01(t);
		}
	}

	public struct Color {

		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }

		/// <summary>
		/// Compares exactly in this stub, while Unity's Color == goes through Vector4 equality,
		/// which allows a tiny tolerance.
		/// </summary>
		public static bool operator ==(Color x, Color y) {
			return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		}

		public static bool operator !=(Color x, Color y) {
			return !(x == y);
		}

		public override bool Equals(object other) {
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode() {
			return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode();
		}
	}

	public struct Rect {

		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Random {

		static System.Random random = new System.Random();

		// The maximum is excluded.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
}
