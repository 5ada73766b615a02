using UnityEngine;

public class ParentFireCreacker : MonoBehaviour {
	/// <summary>
	/// Guns placed on the map.
	/// </summary>
	public static int numberFireCrackerCurrent;
}
