using UnityEngine;

public class ButtonGame : MonoBehaviour {
	public static ButtonGame instan;
	/// <summary>
	/// Charge of the air strike in percent, held at 100.
	/// </summary>
	[HideInInspector]public float percentageFireFight;
	[SerializeField]float speedFireFight;
	void Awake () {
		if (instan == null) {
			instan = this;
		}
	}
	void Update(){
		percentageFireFight = Mathf.Min (percentageFireFight + speedFireFight * Time.deltaTime, 100);
	}
	/// <summary>
	/// The same call pauses a running game and resumes a paused one. key names who asks.
	/// </summary>
	public void PauseGame(string key){
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		} else {
			Time.timeScale = 0;
		}
	}
}
