public enum TypeTutorial {
	TutoChoseFireCraker,
	Update,
	/// <summary>
	/// ClickIndex(Updated) hides the hand and sets timeScale back to 1.
	/// </summary>
	Updated,
	Hellfire,
	Hellfired,
	Chosetarget,
	Chosetargeted
}
