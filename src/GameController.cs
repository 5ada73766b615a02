using UnityEngine;

public class GameController : MonoBehaviour {
	public static GameController instan;
	public static bool isEndGame;
	public int mapIndex;
	[SerializeField]int money;
	[SerializeField]Transform tra_PosAddFireCracker;
	void Awake () {
		if (instan == null) {
			instan = this;
		}
		isEndGame = false;
	}
	public int GetMoney(){
		return money;
	}
	/// <summary>
	/// Shows the tutorial hand on the spot where a gun is added.
	/// </summary>
	public void OnHandTest(){
		Tutorial.instan.ClickIndex (TypeTutorial.TutoChoseFireCraker, tra_PosAddFireCracker.position);
	}
}
