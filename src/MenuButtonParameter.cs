/*
 * Fills in and slides in a menu panel for a selected item. ParameterFireCracker writes the name,
 * the sell and upgrade prices, the damage figures and the fire-delay figures, then colours each
 * text by whether its action is available and highlights the current target mode. Two colours
 * carry that meaning: colorTextChose for available or selected, colorText for normal. Panel
 * movement always goes through the single moveMenu coroutine, and any running move is stopped
 * first so two moves never pull against each other. instan holds the first instance started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuButtonParameter : MonoBehaviour {
	NameFireCracker nameFireCracker=new NameFireCracker();
	public static MenuButtonParameter instan;
	[SerializeField]public Transform posMenuButtonAppear;
	[SerializeField]Transform posMenuButtonEnable;
	[SerializeField]float speedMoveMenuButton;
	[SerializeField]public GameObject menuButton;
	[SerializeField]TextMesh textDamage;
	[SerializeField]TextMesh textDamageNumber;
	[SerializeField]TextMesh textSpeedFireNumber;
	[SerializeField]TextMesh textDamageUp;
	[SerializeField]TextMesh textDamageUpNumber;
	[SerializeField]TextMesh textSpeedFireNumberUp;
	[SerializeField]TextMesh textMultilDamageHellfire;
	[SerializeField]TextMesh textName;
	[SerializeField]TextMesh textPriseSell;
	[SerializeField]public TextMesh textUpgrade;
	[SerializeField]public TextMesh textHellFire;
	[SerializeField]public TextMesh textTargetNearest;
	[SerializeField]public TextMesh textTargetStrongest;
	[SerializeField]public TextMesh textTargetWeak;
	[SerializeField]Color colorTextChose;
	[SerializeField]Color colorText;
	[SerializeField]Color color_TextMuiltilDamage;
	[SerializeField]Color color_TextDamageNormal;
	[SerializeField]List<Sprite>lis_SpriteLevel=new List<Sprite>();
	[SerializeField]GameObject obj_Level;
	[SerializeField]float[] timeDelayTurnGunEachLevelNormal;
	[SerializeField]float[] timeDelayTurnGunEachLevelRocket;
	[SerializeField]GameObject obj_ScaleHellfire;
	float scaleObjScaleHellfire;
	public Camera cameraButton;
	public Camera cameraZoomMove;
	bool isCheckClickHellfire;
	Coroutine moveMenu;
	void Start () {
		if (instan == null) {
			instan = this;
		}
		// The original x scale is kept so that the hellfire bar is always sized from this base,
		// and repeated calls don't compound.
		scaleObjScaleHellfire = obj_ScaleHellfire.transform.localScale.x;
		textTargetNearest.text = "Nearest Target";
		textTargetStrongest.text = "Strongest Target";
		textTargetWeak.text = "Weakest Target";
	}
	public void ParameterFireCracker(string nFireCracker,string nTarget,int pSell,int mUpgrate,bool isUpgrate,int pHellFire,bool isHellFire,int level,float damage,float damageUp,float multilDamageHellfire,float hellfirePecent,string textHellfire="Hell Fire"){
		// level indexes lis_SpriteLevel directly, so the list needs an entry for every level
		// passed in.
		obj_Level.GetComponent<SpriteRenderer> ().sprite = lis_SpriteLevel [level];
		textName.text = nFireCracker;
		textPriseSell.text="Sell "+pSell+"$";
		textUpgrade.text = "Up Level "+mUpgrate+"$";
		textHellFire.text = textHellfire+ " " +pHellFire + "%";
		// These 0.05 values stay in place when the name matches neither nameFireNormal nor
		// nameFireRocket.
		float timeDelayNoGun =0.05f;
		float timeDelayNoGunUp =0.05f;
		// A level of 4 or more counts as max: the current and next delays show the same array
		// entry at index level.
		if (level >= 4) {
			textUpgrade.text = "Level Max";
			PateColorTextNormal (textUpgrade);
			if (nFireCracker.Equals (nameFireCracker.nameFireNormal)) {
				timeDelayNoGun = timeDelayTurnGunEachLevelNormal [level];
				timeDelayNoGunUp = timeDelayTurnGunEachLevelNormal [level];
			} else if (nFireCracker.Equals (nameFireCracker.nameFireRocket)) {
				timeDelayNoGun = timeDelayTurnGunEachLevelRocket [level];
				timeDelayNoGunUp = timeDelayTurnGunEachLevelRocket [level];
			}
		}
		else{
			// The upgrade text and the next-level figures are highlighted only when the money
			// covers mUpgrate, isUpgrate is false and hellfire is off.
			if (GameController.instan.GetMoney () >= mUpgrate) {
				if (!isUpgrate) {
					if (isHellFire) {
						PateColorTextNormal (textUpgrade);
						PateColorTextNormal (textDamageUpNumber);
						PateColorTextNormal (textSpeedFireNumberUp);
					} else {
						PateColorTextCanChose (textUpgrade);
						PateColorTextCanChose (textDamageUpNumber);
						PateColorTextCanChose (textSpeedFireNumberUp);
						textDamageNumber.color = color_TextDamageNormal;
						textSpeedFireNumber.color = color_TextDamageNormal;
					}
				} else {
					// When isUpgrate is true, every upgrade figure is shown in the normal colour,
					// the current damage and delay included.
					PateColorTextNormal (textUpgrade);
					PateColorTextNormal (textDamageNumber);
					PateColorTextNormal (textDamageUpNumber);
					PateColorTextNormal (textSpeedFireNumber);
					PateColorTextNormal (textSpeedFireNumberUp);
				}
			} else {
				PateColorTextNormal (textUpgrade);
				PateColorTextNormal (textDamageUpNumber);
				PateColorTextNormal (textSpeedFireNumberUp);
			}
			if (nFireCracker.Equals (nameFireCracker.nameFireNormal )) {
				timeDelayNoGun = timeDelayTurnGunEachLevelNormal [level];
				// Below max, the next-level delay is read at level + 1, so the arrays need one
				// more entry than the highest non-max level.
				timeDelayNoGunUp = timeDelayTurnGunEachLevelNormal [level + 1];
			} else if (nFireCracker.Equals (nameFireCracker.nameFireRocket)) {
				timeDelayNoGun = timeDelayTurnGunEachLevelRocket [level];
				timeDelayNoGunUp = timeDelayTurnGunEachLevelRocket [level + 1];
			}
		}
		// The hellfire highlight and bar appear only when hellfire is on and the multiplier
		// actually changes damage.
		if (isHellFire && multilDamageHellfire != 1) {
			textMultilDamageHellfire.color = color_TextMuiltilDamage;
			textDamageNumber.color = color_TextMuiltilDamage;
			// isCheckClickHellfire lets the springy pop play once per hellfire activation; it is
			// cleared below when hellfire shows as off.
			if (!isCheckClickHellfire) {
				UiGame.instan.SpringyObj (textDamageNumber.gameObject, new Vector3 (1.68f, 1.68f, 0),0.12f);
				isCheckClickHellfire = true;
			}
			obj_ScaleHellfire.SetActive (true);
			Vector3 scaleHellfire = obj_ScaleHellfire.transform.localScale;
			// The bar width is the original x times (10 - hellfirePecent)/10; for example,
			// hellfirePecent 4 leaves 60% of the width, and 10 leaves none.
			obj_ScaleHellfire.transform.localScale= new Vector3 (scaleObjScaleHellfire * (10 - hellfirePecent) / 10, scaleHellfire.y, scaleHellfire.z);
		} else {
			obj_ScaleHellfire.SetActive (false);
			isCheckClickHellfire = false;
			PateColorTextNormal (textMultilDamageHellfire);
			if (!isUpgrate) {
				textDamageNumber.color = color_TextDamageNormal;
				textSpeedFireNumber.color = color_TextDamageNormal;
			}
		}
		if (multilDamageHellfire != 1) {
			textMultilDamageHellfire.text = "Damage * " + multilDamageHellfire;
		} else {
			textMultilDamageHellfire.text = string.Empty;
		}
		textSpeedFireNumber.text = timeDelayNoGun+"s";
		textSpeedFireNumberUp.text = timeDelayNoGunUp+"s";
		// Damage is rounded to two decimals: 12.3456 becomes 1234.56, rounds to 1235, and shows as
		// 12.35.
		textDamageNumber.text = (Mathf.Round (damage*100)/100).ToString ();
		textDamageUpNumber.text = damageUp.ToString ();

		// The hellfire option is highlighted once pHellFire reaches 100 (any value above 99.9),
		// unless hellfire is already on.
		if (pHellFire > 99.9f && !isHellFire) {
			PateColorTextCanChose (textHellFire);
		} else {
			PateColorTextNormal (textHellFire);
		}
		// All three target labels are reset first; an nTarget matching no case leaves all of them
		// normal.
		ResetColorTextTarget ();
		switch (nTarget) {
		case "TargetNearest":
			PateColorTextCanChose (textTargetNearest);
			break;
		case "TargetWeak":
			PateColorTextCanChose (textTargetWeak);
			break;
		case "TargetStrong":
			PateColorTextCanChose (textTargetStrongest);
			break;
		}
		OnOffMenuButton (1);
	}
	public void ResetColorTextTarget(){
		PateColorTextNormal (textTargetNearest);
		PateColorTextNormal (textTargetWeak);
		PateColorTextNormal (textTargetStrongest);
	}
	public void PateColorTextCanChose(TextMesh text){
		text.color = new Color (colorTextChose.r, colorTextChose.g, colorTextChose.b, colorTextChose.a);
	}
	public void PateColorTextNormal(TextMesh text){
		text.color = new Color (colorText.r, colorText.g, colorText.b, colorText.a);
	}
	public void OnOffMenuButton(int on){
		// At the end of the game the panel is always sent off, whatever on says.
		if (GameController.isEndGame) {
			print ("Off");
			OffMenuButton ();
			return;
		}
		if (on == 1) {
			OnMenuButton ();
		} else {
			OffMenuButton ();
		}
	}
	void OnMenuButton(){
		if (moveMenu != null) {
			StopCoroutine (moveMenu);
		}
		moveMenu=StartCoroutine (MenuButtonMoveToPos (posMenuButtonAppear));
	}
	void OffMenuButton(){
		if (moveMenu != null) {
			StopCoroutine (moveMenu);
		}
		moveMenu=StartCoroutine (MenuButtonMoveEnable (posMenuButtonEnable));
	}
 	/// <summary>
 	/// Lerp by a fixed fraction covers a share of the remaining gap each frame, so the panel eases
 	/// out; speedMoveMenuButton 20 moves it 0.2 of the gap per frame. The loop ends because Unity's
 	/// Vector3 equality is approximate.
 	/// </summary>
 	IEnumerator MenuButtonMoveToPos(Transform posTarget){
		float speedMo = speedMoveMenuButton / 100;
		while (menuButton.transform.position != posTarget.position) {
			Vector3 positionMediate = Vector3.Lerp (menuButton.transform.position, posTarget.position, speedMo);
			menuButton.transform.position = positionMediate;
			yield return null;
		}
	}
	/// <summary>
	/// MoveTowards advances a constant speedMo units per frame and lands exactly on the target.
	/// </summary>
	IEnumerator MenuButtonMoveEnable(Transform posTarget){
		float speedMo = speedMoveMenuButton / 100;
		while (menuButton.transform.position != posTarget.position) {
			Vector3 positionMediate = Vector3.MoveTowards (menuButton.transform.position, posTarget.position, speedMo);
			menuButton.transform.position = positionMediate;
			yield return null;
		}
	}
}
