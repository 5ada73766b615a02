/*
 * Sends the close or open clip to SoundManager.instan.PlaySingle through one shared helper.
 */
using UnityEngine;
public class SoundWellComeScenePlay : MonoBehaviour {
	[SerializeField]AudioClip clipCloseWellCome;
	[SerializeField]AudioClip clipOpenWellCome;
	void SoundCloseWellCome(){
		CallSound(clipCloseWellCome);
	}
	void SoundOpenWellCome(){
		CallSound (clipOpenWellCome);
	}
	void CallSound(AudioClip clip){
		SoundManager.instan.PlaySingle (clip);
	}
}
