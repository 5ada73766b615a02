using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instan;
	[SerializeField]AudioSource efxSource;
	void Awake () {
		// Only the first to wake becomes instan; later ones leave it.
		if (instan == null) {
			instan = this;
		}
	}
	public void PlaySingle(AudioClip clip){
		efxSource.clip = clip;
		efxSource.Play ();
	}
}
