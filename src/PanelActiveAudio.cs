/*
 * Plays clips through AudioManager playDelayTime seconds after the object is enabled, either every
 * clip or one picked at random, and can stop them when it is disabled.
 */
using UnityEngine;

public class PanelActiveAudio : MonoBehaviour
{
	public AudioType eAudioType;
	public AudioClip[] activeAudioClips;
	public float playDelayTime;
	public bool isRandom;
	public bool isDisableStop;
	
	private bool m_isPlay;
	private float m_fAudioPlayTime;
	
	void OnEnable()
	{
		// Each enable schedules one play; Update clears the flag after playing, so the clips play
		// once per enable.
		m_isPlay = true;
		m_fAudioPlayTime = TimeHelper.time + playDelayTime;
	}
	
	void OnDisable()
	{
		if(isDisableStop)
		{
			// Stops the first source found for each clip, whether or not this component played it.
			foreach(AudioClip clip in activeAudioClips)
			{
				AudioManager.Instance.StopAudioClip(clip);
			}
		}
	}
	
	void Update()
	{
		if(m_isPlay)
		{
			if(TimeHelper.time >= m_fAudioPlayTime)
			{
				PlayAudio();
				m_isPlay = false;
			}
		}
	}
	
	private void PlayAudio()
	{
		if(false == isRandom)
		{
			if(activeAudioClips != null)
			{
				foreach(AudioClip clip in activeAudioClips)
				{
					AudioManager.Instance.PlayAudioClip(clip, eAudioType);
				}
			}
		}
		else
		{
			if(activeAudioClips != null)
			{
				int playClipNum = NGUITools.RandomRange(0, activeAudioClips.Length-1);
				
				AudioManager.Instance.PlayAudioClip(activeAudioClips[playClipNum], eAudioType);
			}
		}
	}
}
