// Stands in for the Unity engine: the clock, the screen, the mouse, 2D physics queries and random
// numbers.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		/// <summary>Scaled seconds since the scene started.</summary>
		internal static double now;
		public static float timeScale = 1;
		public static float deltaTime {
			get { return Engine.frameTime * timeScale; }
		}
		public static float unscaledDeltaTime {
			get { return Engine.frameTime; }
		}
		public static float realtimeSinceStartup {
			get { return Engine.frames * Engine.frameTime; }
		}
	}

	public static class Screen {
		public static int width = 854;
		public static int height = 480;
	}

	/// <summary>The host sets mousePosition (screen pixels) and buttonHeld between frames.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool buttonHeld;
		internal static bool wasHeld;
		internal static bool buttonUp;
		public static bool GetMouseButton(int button) {
			return buttonHeld;
		}
		/// <summary>True in the one frame after the button is let go.</summary>
		public static bool GetMouseButtonUp(int button) {
			return buttonUp;
		}
	}

	public static class Physics2D {
		/// <summary>The colliders of active objects on the mask's layers within radius of point.</summary>
		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask) {
			List<Collider2D> found = new List<Collider2D>();
			foreach (GameObject o in Engine.objects) {
				Collider2D collider = o.GetComponent<Collider2D>();
				if (collider != null && o.activeInHierarchy && (layerMask & 1 << o.layer) != 0 && Vector2.Distance(o.transform.position, point) <= radius) {
					found.Add(collider);
				}
			}
			return found.ToArray();
		}
	}

	public static class Random {
		internal static System.Random random = new System.Random(0);
		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public static float Atan2(float y, float x) {
			return (float)Math.Atan2(y, x);
		}
		public static float Round(float f) {
			return (float)Math.Round(f);
		}
		public static float Min(float a, float b) {
			return Math.Min(a, b);
		}
	}
}
