/*
 * Shows at most one of three note objects. DisplayNote hides all of them, then activates the one
 * matching type; any other TypeNote leaves all of them hidden. instan keeps the first instance
 * started.
 */
using UnityEngine;
public class TutorialVideo : MonoBehaviour {
	public static TutorialVideo instan;
	[SerializeField]GameObject obj_NoteSetting;
	[SerializeField]GameObject obj_NoteGetMoney;
	[SerializeField]GameObject obj_NoteGetHelth;
	void Start () {
		if (instan == null) {
			instan = this;
		}
	}
	public void OffAllNote(){
		obj_NoteSetting.SetActive (false);
		obj_NoteGetMoney.SetActive (false);
		obj_NoteGetHelth.SetActive (false);
	}
	public void DisplayNote(TypeNote type){
		OffAllNote ();
		if (type == TypeNote.noteSetting) {
			obj_NoteSetting.SetActive (true);
		}else if (type == TypeNote.noteGetHelth) {
			obj_NoteGetHelth.SetActive (true);
		}else if (type == TypeNote.noteGetMoney) {
			obj_NoteGetMoney.SetActive (true);
		}
	}
}
