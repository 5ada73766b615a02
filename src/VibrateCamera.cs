/*
 * Shakes a camera transform in ten steps, each a random x and y offset of up to 0.03 from the
 * saved local position, at least 0.01 seconds of scaled time apart. The saved position is restored
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VibrateCamera : MonoBehaviour {
	[SerializeField] private Transform transCameraVibrate;
	public bool isVibrate;
	public void ActionVibrate(){
		// Calls made while isVibrate is true are ignored, so shakes never overlap.
		if (!isVibrate) {
			StartCoroutine (Vibrate ());
		}
	}
	private IEnumerator Vibrate(){
		isVibrate = true;

		int count = 0;
		float rd = 0.03f;
		Vector3 posCamera = transCameraVibrate.localPosition;
		while (count < 10) {
			count++;
			transCameraVibrate.localPosition = new Vector3 (posCamera.x + UnityEngine.Random.Range(-rd,rd), posCamera.y + UnityEngine.Random.Range(-rd,rd), posCamera.z);
			yield return new WaitForSeconds(0.01f);
		}
		// isVibrate stays set for one more second after the shake; cancelling first keeps only one
		// pending reset.
		CancelInvoke ("SetOffVibrate");
		Invoke("SetOffVibrate",1);
		transCameraVibrate.localPosition = posCamera;
	}
	private void SetOffVibrate(){
		isVibrate = false;
	}
}
