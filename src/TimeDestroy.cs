/*
 * After timeDesTroy seconds, destroys the object when stypeDes is Destroy; for any other stypeDes
 * it only deactivates the object and leaves it in the scene.
 */
using UnityEngine;

public class TimeDestroy : MonoBehaviour {
	[SerializeField]float timeDesTroy;
	public StypeDes stypeDes;
	void Start(){
		if (stypeDes == StypeDes.Destroy) {
			Destroy (gameObject, timeDesTroy);
		} else {
			Invoke ("SetOff", timeDesTroy);
		}
	}
	void SetOff(){
		gameObject.SetActive (false);
	}
}
