/*
 * Plays one clip through AudioManager under the chosen audio type when the object starts, and can
 * stop that BGM channel when the object is destroyed.
 */
using UnityEngine;

public class BGAPlayer : MonoBehaviourObject
{	
	public AudioClip bgaAudioClip;
	public bool isLoop = false;
	
	public bool isStopWheneSceneOut = false;
    public AudioType m_AudioType = AudioType.OutgameBGM;
	private bool m_isApplicationQuit = false;
	
	private void Start()
	{
        AudioManager.Instance.PlayAudioClip(bgaAudioClip, isLoop, m_AudioType);
	}
	
	private void OnDestroy()
	{
		// Stopping is skipped during application quit, because Unity calls OnApplicationQuit
		// before objects are destroyed. Any type other than OutgameBGM stops the ingame BGM.
		if(!m_isApplicationQuit && isStopWheneSceneOut)
        {
            if(m_AudioType == AudioType.OutgameBGM)
		        AudioManager.Instance.StopOutgameBGM();
            else
                AudioManager.Instance.StopIngameBGM();
        }
	}
	
	private void OnApplicationQuit()
	{
		m_isApplicationQuit = true;
	}
}
