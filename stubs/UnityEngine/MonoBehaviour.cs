// Stands in for the Unity engine: scripts, their coroutines and Invoke, and the attributes that
// mark serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class SerializeField : Attribute {
	}

	public class HideInInspector : Attribute {
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message) {
			Console.WriteLine(message);
		}
		/// <summary>Runs the routine up to its first yield now; the frames resume it.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine coroutine = new Coroutine(this, routine);
			if (coroutine.Step()) {
				Engine.coroutines.Add(coroutine);
			}
			return coroutine;
		}
		public void StopCoroutine(Coroutine coroutine) {
			Engine.coroutines.Remove(coroutine);
		}
		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, -1);
		}
		/// <summary>On scaled time, so it stalls while timeScale is 0. A negative rate calls once.</summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.now + time, rate = repeatRate });
		}
		public void CancelInvoke(string methodName) {
			Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
		double waitUntil;
		internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
			this.owner = owner;
			routines.Push(routine);
		}
		/// <summary>Resumes the routine unless it waits; a yielded IEnumerator runs to its end first. False once it has ended.</summary>
		internal bool Step() {
			if (Time.now < waitUntil - Engine.epsilon) {
				return true;
			}
			while (routines.Count > 0) {
				IEnumerator top = routines.Peek();
				if (!top.MoveNext()) {
					routines.Pop();
				} else if (top.Current is IEnumerator inner) {
					routines.Push(inner);
				} else {
					if (top.Current is WaitForSeconds wait) {
						waitUntil = Time.now + wait.seconds;
					}
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>Waits in scaled time.</summary>
	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
