/*
 * Shows the world map while a random opponent is being found, with a looping sound. It restores
 * the position from its first Awake each time it plays, and on Stop it plays an out animation if
 * there is one, otherwise it hides itself.
 */
using UnityEngine;

public class PanelVSWorldMap : MonoBehaviourObject
{
    public string outAnimation;
    public AudioClip audioClip;

    /// <summary>
    /// Makes Awake run once, so the position stays the one first captured even though Play calls
    /// Awake again.
    /// </summary>
    bool m_isAwake = false;
    Vector3 m_awakePosition;
    void Awake()
    {
        if (m_isAwake == true)
        {
            return;
        }
        m_awakePosition = _localPosition;
        m_isAwake = true;
    }
    void OnDisable()
    {
         AudioManager.Instance.StopAudioClip(audioClip);
    }

    public void Play()
    {
        SetActive(true);
        Awake();
        // Undoes any movement left by the out animation, so every Play starts from the same
        // position.
        _localPosition = m_awakePosition;
        AudioManager.Instance.PlayAudioClip(audioClip, true, AudioType.Effect);
        
    }

    public void Stop()
    {
        AudioManager.Instance.StopAudioClip(audioClip);
        // With an out animation the object stays active while the clip plays; without one it is
        // hidden at once.
        if (string.IsNullOrEmpty(outAnimation) == false && _animation != null)
        {
            _animation.Play(outAnimation);
        }
        else
        {
            SetActive(false);
        }
    }
}
