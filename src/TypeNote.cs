/// <summary>
/// DisplayNote shows the chosen note and hides the other two.
/// </summary>
public enum TypeNote {
	noteSetting,
	noteGetMoney,
	noteGetHelth
}
