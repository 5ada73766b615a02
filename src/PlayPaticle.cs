/*
 * Freezes game time at start and advances particle1 by hand with unscaled time, because a
 * timeScale of zero would otherwise hold it still.
 */
using UnityEngine;

public class PlayPaticle : MonoBehaviour {
	[SerializeField]ParticleSystem particle1;
	[SerializeField]ParticleSystem particle2;
	[SerializeField]ParticleSystem particle3;
	bool isPlay;
	void Start () {
		Time.timeScale = 0;
		particle1.Stop ();
	}
	void Update(){
		if (isPlay) {
			// Simulate without restarting adds one unscaled frame of time, so the effect keeps
			// running while timeScale is 0.
			particle1.Simulate (Time.unscaledDeltaTime, true, false);
		}
	}
	/// <summary>
	/// Turns on all three particle objects and restarts particle1; setting isPlay makes Update
	/// advance it from then on.
	/// </summary>
	void PlayPaticle1(){
		particle1.gameObject.SetActive (true);
		particle2.gameObject.SetActive (true);
		particle3.gameObject.SetActive (true);
		isPlay=true;
		print("Play particle: "+ isPlay);
		particle1.Simulate (Time.unscaledDeltaTime, true, false);
		particle1.Stop ();
		particle1.Play ();
	}
}
