// Stands in for the Unity engine: vectors, rotations, colours and layer masks.
using System;

// Equals stays exact; only == and != are approximate.
#pragma warning disable CS0660, CS0661

namespace UnityEngine {
	/// <summary>== and != compare approximately: closer than 1e-5 counts as equal.</summary>
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public float magnitude {
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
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
		public static bool operator ==(Vector3 a, Vector3 b) {
			return (a - b).magnitude < 1e-5f;
		}
		public static bool operator !=(Vector3 a, Vector3 b) {
			return !(a == b);
		}
		/// <summary>t is clamped to [0, 1].</summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
		}
		public override string ToString() {
			return "(" + x.ToString("F2") + ", " + y.ToString("F2") + ", " + z.ToString("F2") + ")";
		}
	}

	public struct Vector2 {
		public float x;
		public float y;
		public static implicit operator Vector2(Vector3 v) {
			return new Vector2 { x = v.x, y = v.y };
		}
		public static float Distance(Vector2 a, Vector2 b) {
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}

	/// <summary>Holds the rotation as Euler angles in degrees, enough for a 2D game.</summary>
	public struct Quaternion {
		/// <summary>
		/// Angles are kept as given and never wrapped; Unity's eulerAngles returns them in the
		/// range 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;
		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;
		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) {
			return mask.value;
		}
		public static implicit operator LayerMask(int value) {
			return new LayerMask { value = value };
		}
	}
}
