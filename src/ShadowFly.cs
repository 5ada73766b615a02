/*
 * Places the shadow once, 0.1 seconds of scaled time after start, at the parent's position minus
 * posShadow; it does not follow the parent afterwards.
 */
using UnityEngine;

public class ShadowFly : MonoBehaviour {
	[SerializeField]Transform parent;
	[SerializeField]Transform shadow;
	[SerializeField]Vector3 posShadow;
	void Start(){
		Invoke ("SetPosShadow", 0.1f);
	}
	void SetPosShadow(){
		shadow.position = parent.position - posShadow;
	}
}
