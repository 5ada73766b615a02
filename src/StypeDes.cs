public enum StypeDes {
	Destroy,
	/// <summary>
	/// TimeDestroy hides the object instead of destroying it.
	/// </summary>
	SetOff
}
