/*
 * Announces your turn in jackpot mode with a profile picture and the frame number. From frame 2
 * on, the turn sound is due myTurnAudioDelay seconds after Play, and OnUpdate plays it once when
 * the clock reaches that time.
 */
using UnityEngine;

public class PanelTurnMarkJackpot : UIPopupPanel
{
    public UITexture myProfile;
    public GameObject myTurnObject;
    public UILabel[] labelFrame;

    public AudioClip myTurnAudioClip;
    public float myTurnAudioDelay;
    /// <summary>
    /// 0 means no sound is waiting; OnUpdate sets it back to 0 after playing.
    /// </summary>
    float m_turnAudioPlayTime = 0f;


    protected override void OnUpdate()
    {
        if (m_turnAudioPlayTime > 0f && m_turnAudioPlayTime <= TimeHelper.time)
        {
            AudioManager.Instance.PlayAudioClip(myTurnAudioClip, AudioType.Effect);
            m_turnAudioPlayTime = 0f;
        }
    }

    public void Play(int frame,Texture profileTexture)
    {
        myTurnObject.SetActive(true);

        // Frame 1 schedules nothing, but a time set by an earlier call stays pending.
        if(frame > 1 )
        {
            m_turnAudioPlayTime = TimeHelper.time + myTurnAudioDelay;
        }
        
        myProfile.mainTexture = profileTexture;

        foreach (UILabel label in labelFrame)
        {
            label.text = frame.ToString();
        }
        In();
    }
}
