/*
 * Plays a reward animation for a single-mode reward. The OK button and a sound appear only when
 * the animation ends, and OK closes the popup.
 */
using MelmeRen;
using UnityEngine;

public class PanelPopupSingleReward : UIPopupPanel
{
    public Animation m_AniReward;
    public GameObject btnOK;
    public PanelSingleRewardBox panelSingleRewardBox;
    public AudioClip ChipParticleSound;

    private void Awake()
    {
        UIEventListener.Get(btnOK).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
    }

    protected override void OnOut()
    {
    }

    void OnClickFunction(GameObject go)
    {
        if (btnOK == go)
        {
            Out();
        }
    }

    public void SetInfo(CReward pWeeklyRewardInfo)
    {
        panelSingleRewardBox.SetInfo(pWeeklyRewardInfo); // Chip, Skin
        btnOK.SetActive(false);
        float fLength = m_AniReward.clip.length;
        m_AniReward.Stop();
        m_AniReward.Play();

        // Cancelling a pending EndAni first means repeated SetInfo calls yield one EndAni, timed
        // from the latest call.
        if (IsInvoking("EndAni"))
            CancelInvoke("EndAni");

        Invoke("EndAni", fLength);
    }

    void EndAni()
    {
        btnOK.SetActive(true);
        AudioManager.Instance.PlayAudioClip(ChipParticleSound, AudioType.Effect);
    }
}
