/*
 * Plays its clips as effects through the shared AudioManager each time the object is enabled, and
 * can stop them again when it is disabled.
 */
using UnityEngine;

public class AudioObject : MonoBehaviour 
{
	public AudioClip[] activateAudioClips;
	
	public bool isLoop;
	public bool isDisableStop;
	
	void OnEnable()
	{
		if(activateAudioClips == null)
			return;
		
		// Every clip starts at the same moment, and all of them use the same loop setting.
		foreach(AudioClip clip in activateAudioClips)
		{
			AudioManager.Instance.PlayAudioClip(clip, isLoop, AudioType.Effect);
		}
	}
	
	void OnDisable()
	{
		if(isDisableStop && AudioManager.Instance != null)
		{
			foreach(AudioClip clip in activateAudioClips)
			{
				AudioManager.Instance.StopAudioClip(clip);
			}
		}
	}
}
