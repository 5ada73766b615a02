/*
 * On mouse release, launches fireCreackObject from a random point on the edge of a square of
 * half-size 5.12 toward the release point. The launch happens only if this object has moved more
 * than 0.5 units from posAppear; otherwise this object just hides itself. Before launching,
 * checkMoveObjDelegate lets subscribers react, and on map 1 the tutorial's fly hand is turned off
 * once. Start replaces the base setup: it derives the square size and looks up the zoom camera
 * under the main camera.
 */
using System;
using UnityEngine;

public class FlyCallFirst:FireCreackerCalledFirst {
	public delegate void CheckMoveObj();
	public CheckMoveObj checkMoveObjDelegate;
	float mapBackgroundHeigh;
	protected override void Start() {
		mapBackgroundHeigh=1024;
		// 1024 / 200 gives a half-size of 5.12 world units for the spawn square.
		mapBackgroundHeigh=mapBackgroundHeigh/200;
		camera=Camera.main.gameObject.transform.Find ("CameraZoomMove").GetComponent<Camera>();
	}
	protected override void Update() {
		base.Update ();
	}
	protected override void CallFireCreack (Vector3 posMouse) {

		if (Input.GetMouseButtonUp(0)) {
			if (Vector2.Distance (posAppear, transform.position) > 0.5f) {
				if (checkMoveObjDelegate != null) {
					checkMoveObjDelegate ();
				}
				if(GameController.instan.mapIndex==1&&Tutorial.instan.isTutorialFinish&&fireCreackObject.name=="PhaoMayBay"){
					Tutorial.instan.OffHandFly ();
				}
				fireCreackObject.transform.position = PosFlightAppear (posMouse);	
				// This is the angle in degrees from the spawn point to the click. Subtracting 90
				// turns the object's local up axis toward the target, because up already sits at
				// 90 degrees.
				float angle = Mathf.Atan2 (posMouse.y - fireCreackObject.transform.position.y, posMouse.x - fireCreackObject.transform.position.x) * 180 / Mathf.PI;
				fireCreackObject.transform.rotation = Quaternion.Euler (0, 0, angle - 90);
				// The Fly component gets the click point as its destination, and it must be set
				// before the object is activated.
				fireCreackObject.GetComponent<Fly> ().posWhenClickUp = posMouse;
				fireCreackObject.SetActive (true);
			} else {
				gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Returns a spawn point in the quadrant opposite the click: the signs of x and y pick the far
	/// side, and comparing x with y chooses between a vertical edge (x fixed at ±5.12) and a
	/// horizontal edge (y fixed at ±5.12). For example, a click at (3,1) gives (-5.12, -r) with r
	/// drawn from 0 to 5.12.
	/// </summary>
	Vector3 PosFlightAppear(Vector3 mousePosition){
		Vector3 posFlightAppear;
		if (mousePosition.x > 0) {
			if (mousePosition.y > 0) {
				if (mousePosition.x > mousePosition.y) {
					posFlightAppear = new Vector3 (-mapBackgroundHeigh, -UnityEngine.Random.Range (0, mapBackgroundHeigh), 0);
				} else {
					posFlightAppear = new Vector3 (-UnityEngine.Random.Range (0, mapBackgroundHeigh), -mapBackgroundHeigh, 0);
				}
			} else {
				if (mousePosition.x > mousePosition.y) {
					posFlightAppear = new Vector3 (-mapBackgroundHeigh, UnityEngine.Random.Range (0, mapBackgroundHeigh), 0);
				} else {
					posFlightAppear = new Vector3 (-UnityEngine.Random.Range (0, mapBackgroundHeigh), mapBackgroundHeigh, 0);
				}
			}
		} else {
			if (mousePosition.y > 0) {
				if (mousePosition.x > mousePosition.y) {
					posFlightAppear = new Vector3 (mapBackgroundHeigh, -UnityEngine.Random.Range (0, mapBackgroundHeigh), 0);
				} else {
					posFlightAppear = new Vector3 (UnityEngine.Random.Range (0, mapBackgroundHeigh), -mapBackgroundHeigh, 0);
				}
			} else {
				if (mousePosition.x > mousePosition.y) {
					posFlightAppear = new Vector3 (mapBackgroundHeigh, UnityEngine.Random.Range (0, mapBackgroundHeigh), 0);
				} else {
					posFlightAppear = new Vector3 (UnityEngine.Random.Range (0, mapBackgroundHeigh), mapBackgroundHeigh, 0);
				}
			}
		}
		return posFlightAppear;
	}
}
