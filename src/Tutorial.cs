/*
 * Runs the guided tutorial, which exists only on map 1; on other maps the object destroys itself.
 * One repeating check, starting 9 seconds in and running every second, pauses the game and asks
 * GameController to show the hand when money is at least 120 and enough nearby enemies exceed a
 * health threshold that rises with the number of items placed. ClickIndex steps through the
 * upgrade, hellfire and weakest-target hints, showing the hand after a short real-time delay and
 * hiding it on the matching completed step. The last step then waits for a strong enemy before
 * starting a looping fly gesture. OnHand calls PauseGame only while time is running, and OffHand
 * and ResetFix call it only while time is stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {
	public static Tutorial instan;
	/// <summary>
	/// GetHealthMin returns this sentinel for counts above 4, which stops any further automatic
	/// prompts.
	/// </summary>
	public static int hellNull=10000000;
	public static int stepItem=5;
	[HideInInspector]public bool isTutorialHellFireTarget;
	[HideInInspector]public bool isTutorial;
	[HideInInspector]public bool isFireCrackerNormal;
	[HideInInspector]public bool isTutoFly;
	[HideInInspector]public bool isAddFireCracker;
	[SerializeField]LayerMask layerMaskEnemy;
	[SerializeField]List<Transform> lis_TraCheckEnemy = new List<Transform> ();
	[SerializeField]List<Transform> lis_TraMoveHand = new List<Transform> ();
	[SerializeField]Transform tra_PosUpdate;
	[SerializeField]Transform tra_PosHellfire;
	[SerializeField]Transform tra_TargetWeakest;
	[SerializeField]Transform tra_Fly;
	[SerializeField]Transform tra_FlyMove;
	[SerializeField]float radiusCheckEnemy;
	[SerializeField]float speedMoveHand;
	[HideInInspector]public bool isTutorialFinish;
	public GameObject obj_Hand;
	string pauseTutorial = "Tutorial";
	/// <summary>
	/// ifly indexes lis_TraCheckEnemy for the fly check, so that list needs at least three entries.
	/// </summary>
	int ifly=2;
	void Start () {
		if (instan == null) {
			instan = this;
		}
		// Destroy takes effect at the end of the frame, so the rest of Start still runs; the
		// mapIndex check below keeps the invoke from being scheduled.
		if (GameController.instan.mapIndex != 1) {
			Destroy (gameObject);
		}
		isTutorialFinish = false;
		// The shared static counters are reset so that the checks start from zero for this
		// session.
		ParentFireCreacker.numberFireCrackerCurrent = 0;
		FireCrackerNormal.clickIndex = 0;
		if (GameController.instan.mapIndex == 1) {
			InvokeRepeating ("CheckEnemyToAddFireCracker", 9, 1);
		}
	}
	void CheckEnemyToAddFireCracker(){
		// Checking stops for good once there have been more than 2 clicks or more than 2 items
		// exist.
		if (FireCrackerNormal.clickIndex > 2 || ParentFireCreacker.numberFireCrackerCurrent > 2) {
			CancelInvoke ("CheckEnemyToAddFireCracker");
			return;
		}
		if (GameController.instan.GetMoney () >= 120) {
			int healthMin = GetHealthMin ();
			if (healthMin != hellNull) {
				if (FireCrackerNormal.clickIndex <= 3) {
					if (IsTargetWithHealthMin (healthMin)) {
						AddFireCrackerNotFix ();
					}
				}
			}
		}
	}
	/// <summary>
	/// Maps the number of items placed to the health an enemy must exceed; for example, with one
	/// item placed, enemies need a heart value above 10.
	/// </summary>
	int GetHealthMin(){
		switch (ParentFireCreacker.numberFireCrackerCurrent) {
		case 0:
			return 0;
		case 1:
			return 10;
		case 2:
			return 68;
		case 3:
			return 258;
		case 4:
			return 300;
		default:
			return  hellNull;
		}
	}
	bool IsTargetWithHealthMin(int healthMin){
		List<Collider2D> colls = new List<Collider2D> ( Physics2D.OverlapCircleAll (transform.position, 4, layerMaskEnemy));
		// At least three enemies within radius 4 must be found, and the method returns true as
		// soon as three of them exceed healthMin; hearts 5, 20, 30 and 40 against a threshold of
		// 10 succeed on the fourth collider.
		if (colls.Count>= 3) {
			int count = 0;
			for(int i = 0; i < colls.Count; i++) {
				if (colls [i].gameObject.GetComponent<Enemy> ().heart > healthMin) {
					count++;
				}
				if (count > 2) {
					return true;
				}
			}
		}
		return false;
	}
	public void AddFireCrackerNotFix(){
		print (" Them phao not fix");
		isAddFireCracker = true;
		if (Time.timeScale != 0) {
			ButtonGame.instan.PauseGame (pauseTutorial);
		}
		// clickIndex is cleared so the click-count limit in the repeating check starts over after
		// this prompt.
		FireCrackerNormal.clickIndex = 0;
		GameController.instan.OnHandTest ();
	}
	public void ResetFix(){
		if (Time.timeScale == 0) {
			ButtonGame.instan.PauseGame (pauseTutorial);
		}
		isAddFireCracker = false;
	}
	public void ClickIndex (TypeTutorial type, Vector3 posChoseFireCracker) {
		if (type == TypeTutorial.TutoChoseFireCraker) {
			OnHand (posChoseFireCracker);
		}
	}
	public void ClickIndex (TypeTutorial type) {
		// Once isTutorialFinish is set, every step request is ignored.
		if (!isTutorialFinish) {
			if (type == TypeTutorial.Update) {
				TutorialUpdate ();
			} else if (type == TypeTutorial.Updated) {
				OffHand ();
			} else if (type == TypeTutorial.Hellfire) {
				TutorialHellfire ();
			} else if (type == TypeTutorial.Hellfired) {
				OffHand ();
			} else if (type == TypeTutorial.Chosetarget) {
				TutorialTargetWeakest ();
			} else if (type == TypeTutorial.Chosetargeted) {
				OffHand ();
				TutorialFly ();
			}				
		}
	}
	void TutorialFly(){
		InvokeRepeating ("CheckEnemyForFly", 1, 1);
	}

	void CheckEnemyForFly(){
		// Nothing happens until percentageFireFight reaches 100. Then one enemy with a heart value
		// above 268, within radiusCheckEnemy of the chosen check point, finishes the tutorial and
		// starts the fly gesture.
		if (ButtonGame.instan.percentageFireFight >= 100) {
			List<Collider2D> colls = new List<Collider2D> ( Physics2D.OverlapCircleAll (lis_TraCheckEnemy [ifly].position, radiusCheckEnemy, layerMaskEnemy));
			if (colls.Count >= 1) {
				int count = 0;
				foreach(Collider2D coll in colls) {
					if (coll.gameObject.GetComponent<Enemy> ().heart > 268) {
						count++;
					}
				}
				if (count >= 1) {
					isTutorialFinish = true;
					OnHand (tra_Fly.position);
					isTutoFly = true;
					MoveHandFly ();
					CancelInvoke ("CheckEnemyForFly");
				}
			}
		}
	}
	void MoveHandFly(){
		obj_Hand.transform.localScale = new Vector3 (0.368f, 0.368f, 0);
		obj_Hand.transform.position = tra_Fly.position;
		obj_Hand.GetComponent<Animator> ().SetBool ("isMove", false);
		// The method registers itself as UiGame's moveFinish callback, so each finished move to
		// tra_FlyMove restarts the hand from tra_Fly and the gesture loops.
		UiGame.instan.moveFinish = MoveHandFly;
		UiGame.instan.MoveTowarPos (obj_Hand, tra_FlyMove,speedMoveHand);
	}
	public void OffHandFly(){
		OffHand ();
	}
	void OnHand(Vector3 pos){
		if (Time.timeScale != 0) {
			ButtonGame.instan.PauseGame (pauseTutorial);
		}
		isFireCrackerNormal = true;
		isTutorial = true;
		obj_Hand.transform.position = pos;
		obj_Hand.SetActive (true);
	}
	void OffHand(){
		if (Time.timeScale == 0) {
			ButtonGame.instan.PauseGame (pauseTutorial);
		}
		isTutorial = false;
		isTutorialHellFireTarget = false;
		obj_Hand.SetActive (false);
		obj_Hand.GetComponent<Animator> ().SetBool ("isMove", false);
	}
	void TutorialUpdate(){
		isTutorial = true;
		StartCoroutine (TutoUpdate ());
	}
	IEnumerator TutoUpdate(){
		// A real-time wait is used because the game may be paused with timeScale at 0.
		yield return CoroutineUtil.WaitForRealSeconds (0.4f);
		OnHand(tra_PosUpdate.position);
	}
	void TutorialHellfire(){
		StartCoroutine (TutoHellfire ());
	}
	IEnumerator TutoHellfire(){
		yield return CoroutineUtil.WaitForRealSeconds (0.4f);
		// OffHand runs first because it clears isTutorialHellFireTarget; the flag is set after it,
		// and OnHand pauses again if OffHand resumed time.
		OffHand ();
		isTutorialHellFireTarget = true;
		isTutorial = true;
		OnHand(tra_PosHellfire.position);
	}
	void TutorialTargetWeakest(){
		StartCoroutine (TutoTarget ());
	}
	IEnumerator TutoTarget(){
		yield return CoroutineUtil.WaitForRealSeconds (0.46f);
		OffHand ();
		isTutorialHellFireTarget = true;
		isTutorial = true;
		OnHand(tra_TargetWeakest.position);
	}
}
