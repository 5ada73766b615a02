/// <summary>
/// Holds the item names that MenuButtonParameter compares against for its fire-delay lookups.
/// </summary>
public class NameFireCracker{
	public string nameFireNormal="MINIGUN";
	public string nameFireRocket="ROCKET";
	public string nameFireSlow="SLOW";
	public NameFireCracker(){	
	}
}
