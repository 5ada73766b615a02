/*
 * Rescales or moves this object once at start so a layout built for an 854x480 screen fits the
 * current aspect ratio. rScale compares the current aspect ratio with the reference one, and
 * typeAnchor chooses how it is used: stretch the x scale or the x and y scale, move x relative to
 * the fixed reference x disCameraView, or do both. Only Start runs this, so a resolution change
 * afterwards is not followed.
 */
using UnityEngine;

public class AnchorPoints : MonoBehaviour {

	[SerializeField] float disCameraView=28.79111f;
	[SerializeField] float widthDefault = 854f;
	[SerializeField] float heightDefault = 480f;
	[SerializeField] float heighSprite=4.48f;
	public TypeAnchor typeAnchor;
	void Start () {
		float width=Screen.width;
		float height=Screen.height;
		float rScale;
		// rScale is the current width/height over 854/480; for example, 1024x768 gives
		// 480*1024/(768*854) = 491520/655872 ≈ 0.749, while 1280x720 gives about 1.
		rScale = heightDefault *width /(height* widthDefault);
		if (typeAnchor == TypeAnchor.ScaleX) {
			Vector3 scale = transform.localScale;
			transform.localScale = new Vector3 (scale.x * rScale, scale.y, scale.z);
		}
		else if (typeAnchor == TypeAnchor.PointAnchor) {
			Vector3 pos=transform.position;
			// Only the offset from disCameraView is scaled: x = 30.79 with rScale 0.75 gives
			// offset 2, then 1.5, so the new x is 30.29.
			float disObj = pos.x - disCameraView;
			disObj *=rScale;
			transform.position=new Vector3(disCameraView+disObj, pos.y, pos.z);
		}else if (typeAnchor == TypeAnchor.PointAnchorReverse) {
			Vector3 pos=transform.position;
			float disObj = pos.x - disCameraView;
			// This is the inverse of PointAnchor: it divides the offset instead of multiplying it
			// and then adds a fixed 0.2 to x.
			disObj /=rScale;
			transform.position=new Vector3(disCameraView+disObj+0.2f, pos.y, pos.z);
		}else if (typeAnchor == TypeAnchor.Scale) {
			Vector3 scale = transform.localScale;
			transform.localScale = new Vector3 (scale.x * rScale, scale.y * rScale, scale.z);
		}else if (typeAnchor == TypeAnchor.ScaleAndPointAnchor) {
			Vector3 pos=transform.position;
			float disObj = pos.x - disCameraView;
			disObj *=rScale;
			transform.position=new Vector3(disCameraView+disObj, pos.y, pos.z);
			pos = transform.localScale;
			transform.localScale = new Vector3 (pos.x * rScale, pos.y*rScale, pos.z);
		} else if(typeAnchor==TypeAnchor.ScaleAndPointAnchorX){
			Vector3 pos=transform.position;
			float disObj = pos.x - disCameraView;
			disObj *=rScale;
			// The y shift is half the height lost by scaling a sprite of height heighSprite; with
			// rScale 0.75 it is (4.48 - 3.36)/2 = 0.56 upward.
			transform.position=new Vector3(disCameraView+disObj, pos.y+(heighSprite-rScale*heighSprite)/2, pos.z);
			pos = transform.localScale;
			transform.localScale = new Vector3 (pos.x * rScale , pos.y*rScale, pos.z);
		}
	}
}
