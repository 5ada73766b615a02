using System.Collections;
using UnityEngine;

public class UiGame : MonoBehaviour {
	public static UiGame instan;
	public delegate void MoveFinish();
	public MoveFinish moveFinish;
	void Awake () {
		if (instan == null) {
			instan = this;
		}
	}
	/// <summary>
	/// Moves obj to target at speed units per unscaled second, so it runs while the game is paused,
	/// then calls moveFinish.
	/// </summary>
	public void MoveTowarPos(GameObject obj, Transform target, float speed){
		StartCoroutine (MoveToTarget (obj, target, speed));
	}
	IEnumerator MoveToTarget(GameObject obj, Transform target, float speed){
		while (obj.transform.position != target.position) {
			obj.transform.position = Vector3.MoveTowards (obj.transform.position, target.position, speed * Time.unscaledDeltaTime);
			yield return null;
		}
		if (moveFinish != null) {
			moveFinish ();
		}
	}
	/// <summary>
	/// Pops obj to scale, then springs it back to its own scale within time unscaled seconds.
	/// </summary>
	public void SpringyObj(GameObject obj, Vector3 scale, float time){
		StartCoroutine (Springy (obj, scale, time));
	}
	IEnumerator Springy(GameObject obj, Vector3 scale, float time){
		Vector3 scaleObj = obj.transform.localScale;
		for (float t = 0; t < time; t += Time.unscaledDeltaTime) {
			obj.transform.localScale = Vector3.Lerp (scale, scaleObj, t / time);
			yield return null;
		}
		obj.transform.localScale = scaleObj;
	}
}
