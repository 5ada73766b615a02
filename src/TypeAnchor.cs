public enum TypeAnchor {
	ScaleX,
	PointAnchor,
	PointAnchorReverse,
	Scale,
	ScaleAndPointAnchor,
	/// <summary>
	/// Also shifts y by half the scaled height change; PointAnchor doesn't.
	/// </summary>
	ScaleAndPointAnchorX
}
