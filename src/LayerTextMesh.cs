/*
 * Applies SortLayer as the renderer's sorting order at start if a renderer exists.
 */
using UnityEngine;

public class LayerTextMesh : MonoBehaviour {
	public int SortLayer;
	void Start () {
		Renderer rend = gameObject.GetComponent<Renderer> ();
		if (rend != null) {
			rend.sortingOrder = SortLayer;
		}
	}	
}
