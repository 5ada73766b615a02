/*
 * Each frame, keeps the shadow at the parent's position minus the fixed offset posShadow.
 */
using UnityEngine;

public class Shadow : MonoBehaviour {
	[SerializeField]Transform parent;
	[SerializeField]Transform shadow;
	[SerializeField]Vector3 posShadow;
	void Update(){
		shadow.position = parent.position - posShadow;
	}
}
