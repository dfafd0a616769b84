/*
 * Activates the intro popup, plays its opening sound and immediately starts the Out transition,
 * whose OnOut hook does nothing.
 */
using UnityEngine;
using MelmeRen;

public class PanelJackpotIntro : UIPopupPanel {
	// 연출 유도 사운드..
	public AudioClip	openAudioClip;

	public void Play() {
		gameObject.SetActive(true);

		AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);
		Out();
	}

	protected override void OnOut() {
	}
}
