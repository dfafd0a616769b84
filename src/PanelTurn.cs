/*
 * Announces a turn in a two-player game: your turn, your last turn or the rival's turn, with a
 * profile picture and the frame number. Play chooses which of the three objects to show. On your
 * own turns after the first frame it schedules a sound, and OnUpdate polls the clock until that
 * time is reached.
 */
using UnityEngine;

public class PanelTurn : UIPopupPanel
{
    public GameObject myTurnObject;
    public GameObject rivalTurnObject;
    public GameObject lastTurnObject;
    public UILabel[] labelFrame;

    public UILabel labelRivalName;
    public AudioClip myTurnAudioClip;
    public float myTurnAudioDelay;

    public UITexture myProfile;
    public UITexture rivalProfile;

    /// <summary>
    /// 0 means no sound is waiting; any other value is the time the turn sound is due.
    /// </summary>
    float m_turnAudioPlayTime = 0f;

    string m_rivalUID = string.Empty;

    protected override void OnUpdate()
    {
        // Plays once and resets to 0; with the time at 10 and a delay of 0.5, the sound plays on
        // the first update at 10.5 or later.
        if (m_turnAudioPlayTime > 0f && m_turnAudioPlayTime <= TimeHelper.time)
        {
            AudioManager.Instance.PlayAudioClip(myTurnAudioClip, AudioType.Effect);
            m_turnAudioPlayTime = 0f;
        }
    }

    public void Play(int frame, bool isMine, bool isLastTurn, string name, string uid, Texture profileTexture)
    {
        // Exactly one of the three objects is active: your normal turn, your last turn or the
        // rival's turn.
        myTurnObject.SetActive(isMine && !isLastTurn);
        lastTurnObject.SetActive(isMine && isLastTurn);
        rivalTurnObject.SetActive(!isMine);

        if (isMine == false)
        {
            // Clears any sound still waiting from your own turn, so it cannot play during the
            // rival's turn.
            m_turnAudioPlayTime = 0f;
            labelRivalName.text = UIUtility.SetLabelTextPossible(labelRivalName, name, uid);
            rivalProfile.mainTexture = profileTexture;
        }
        else
        {
            // The first frame gets no turn sound; from frame 2 on it plays myTurnAudioDelay
            // seconds later.
            if (frame > 1)
            {
                m_turnAudioPlayTime = TimeHelper.time + myTurnAudioDelay;
            }

            myProfile.mainTexture = profileTexture;
        }
        



        foreach (UILabel label in labelFrame)
        {
            label.text = frame.ToString();
        }
        In();
    }
}
