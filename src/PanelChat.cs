/*
 * Chat bubble that shows a localized chat message with a sound and hides itself once its duration
 * has passed.
 */
using UnityEngine;

public class PanelChat : MonoBehaviourObject
{
    public UILabel labelChat;

    public AudioClip audioClip;

    float m_stopTime;

    void Update()
    {
        // For example, Play at time 10 with a duration of 3 hides the bubble on the first frame
        // after time 13.
        if (TimeHelper.time > m_stopTime)
        {
            Stop();
        }
    }

    public void Play(string chat, float durationTime)
    {
        SetActive(true);
        labelChat.text = Localization.instance.Get(chat);
        m_stopTime = TimeHelper.time + durationTime;

        AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
    }

    public void Stop()
    {
        SetActive(false);
    }
}
