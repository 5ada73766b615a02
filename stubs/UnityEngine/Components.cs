// Stands in for the Unity engine: the built-in components and assets the scripts use. Plain: no
// rendering, no sound output, no animation.
namespace UnityEngine {
	public class Camera : Component {
		float orthographicSize = 5;
		/// <summary>The camera on the active object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				GameObject o = Engine.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy);
				return o?.GetComponent<Camera>();
			}
		}
		/// <summary>As an orthographic camera: the screen's height spans twice orthographicSize.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
		}
	}

	public class Renderer : Component {
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
		public Color color;
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;
		public void Play() {
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component {
		/// <summary>Seconds simulated.</summary>
		public float time;
		public bool isPlaying;
		public void Play() {
			isPlaying = true;
		}
		public void Stop() {
			isPlaying = false;
		}
		public void Simulate(float t, bool withChildren, bool restart) {
			time = restart ? t : time + t;
		}
	}

	public class Animator : Component {
		public void SetBool(string name, bool value) {
		}
	}

	public class Collider2D : Component {
	}
}

namespace UnityEngine.UI {
}
