using UnityEngine;

public class Enemy : MonoBehaviour {
	/// <summary>
	/// The add-gun prompt counts enemies by this; with one gun, 10 doesn't count.
	/// </summary>
	public float heart;
}
