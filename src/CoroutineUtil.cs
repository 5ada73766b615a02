using System.Collections;
using UnityEngine;

public static class CoroutineUtil {
	/// <summary>
	/// Waits in real time, so it also runs out while the game is paused.
	/// </summary>
	public static IEnumerator WaitForRealSeconds(float time){
		float start = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup < start + time) {
			yield return null;
		}
	}
}
