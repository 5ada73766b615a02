using UnityEngine;

/// <summary>
/// Base of an object that is dragged to call a strike: it follows the touch while the button is
/// held and hands each touch point, on z 0, to CallFireCreack.
/// </summary>
public abstract class FireCreackerCalledFirst : MonoBehaviour {
	protected Camera camera;
	protected Vector3 posAppear;
	[SerializeField]protected GameObject fireCreackObject;
	void OnEnable(){
		posAppear = transform.position;
	}
	protected virtual void Start(){
		camera = Camera.main;
	}
	protected virtual void Update(){
		Vector3 posMouse = camera.ScreenToWorldPoint (Input.mousePosition);
		posMouse.z = 0;
		if (Input.GetMouseButton (0)) {
			transform.position = posMouse;
		}
		CallFireCreack (posMouse);
	}
	protected abstract void CallFireCreack (Vector3 posMouse);
}
