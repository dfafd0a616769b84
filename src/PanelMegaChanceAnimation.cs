/*
 * Plays a looping sound while the chance animation runs, then stops it and plays a one-shot end
 * sound.
 */
using UnityEngine;

public class PanelMegaChanceAnimation : MonoBehaviourObject
{
	public AudioClip audioChanceAction;
	public AudioClip audioEndAction;

	private void ChanceAnimationStart()
	{
		AudioManager.Instance.PlayAudioClip(audioChanceAction, true, AudioType.Effect);
	}

	private void ChanceAnimationEnd()
	{
		// The looping clip has to be stopped here, because it was started with looping on and
		// would otherwise keep sounding.
		AudioManager.Instance.StopAudioClip( audioChanceAction );
		AudioManager.Instance.PlayAudioClip( audioEndAction, false, AudioType.Effect );
	}

}
