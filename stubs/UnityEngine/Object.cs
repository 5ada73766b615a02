// Stands in for the Unity engine: engine objects, GameObjects and their components. Plain: it
// draws nothing. A destroyed object compares equal to null, as in Unity.
using System.Collections.Generic;

// Equals stays by reference, so the engine's lists find destroyed objects too.
#pragma warning disable CS0660, CS0661

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		public static bool operator ==(Object a, Object b) {
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		/// <summary>Carried out once t scaled seconds have passed, at the end of a frame.</summary>
		public static void Destroy(Object obj, float t = 0) {
			Engine.destroys.Add((obj, Time.now + t));
		}
	}

	public class GameObject : Object {
		public string tag;
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}
		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
			transform = new Transform { gameObject = this };
			components.Add(transform);
		}
		/// <summary>Calls Awake, then OnEnable if the object is active.</summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			if (activeInHierarchy) {
				Engine.Call(component, "OnEnable");
			}
			return component;
		}
		public T GetComponent<T>() where T : Component {
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return null;
		}
		public void SetActive(bool value) {
			bool wasActive = activeInHierarchy;
			activeSelf = value;
			if (!wasActive && activeInHierarchy) {
				SendMessage("OnEnable");
			}
		}
		/// <summary>Calls the method of that name on each component, as an animation event does.</summary>
		public void SendMessage(string methodName) {
			foreach (Component c in components.ToArray()) {
				Engine.Call(c, methodName);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform {
			get { return gameObject.transform; }
		}
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>position is the parent's position plus localPosition; rotation and scale are not inherited.</summary>
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;
		public Vector3 position {
			get { return parent is null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent is null ? value : value - parent.position; }
		}
		/// <summary>Looks among the direct children.</summary>
		public Transform Find(string childName) {
			foreach (GameObject o in Engine.objects) {
				if (ReferenceEquals(o.transform.parent, this) && o.name == childName) {
					return o.transform;
				}
			}
			return null;
		}
	}
}
