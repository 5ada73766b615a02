using UnityEngine;

public class FireCrackerNormal : MonoBehaviour {
	/// <summary>
	/// Static, so one value is shared by every fire cracker.
	/// </summary>
	public static int clickIndex;
}
