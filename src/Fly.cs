using UnityEngine;

/// <summary>
/// The air-strike plane: flies to where the touch was released, then hides so the strike can be
/// called again.
/// </summary>
public class Fly : MonoBehaviour {
	[SerializeField]float speed;
	[HideInInspector]public Vector3 posWhenClickUp;
	void Update(){
		transform.position = Vector3.MoveTowards (transform.position, posWhenClickUp, speed * Time.deltaTime);
		if (transform.position == posWhenClickUp) {
			gameObject.SetActive (false);
		}
	}
}
