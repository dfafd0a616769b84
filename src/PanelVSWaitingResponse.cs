/*
 * Shows the countdown while the player waits for a friend to answer a match challenge, with the
 * friend's picture and a looping sound. Play turns on the timer only when the challenge is the
 * player's own. Update refreshes the remaining time every frame and cancels the challenge when the
 * time runs out. Stop and OnDisable both stop the sound.
 */
using UnityEngine;

public class PanelVSWaitingResponse : MonoBehaviourObject
{
    public UITexture texProfile;
    public UILabel labelTime;
    //대기시 
    public AudioClip audioClip;

    /// <summary>
    /// Turned on by Play only for your own challenge, and turned off after the timeout is handled.
    /// </summary>
    bool m_bUpdate = false;
    void Update()
    {
        UpdateTime();
    }
    void OnDisable()
    {
        AudioManager.Instance.StopAudioClip(audioClip);
    }
    void UpdateTime()
    {
        if (m_bUpdate == false)
        {
            return;
        }

        float remainTime = PlayWithFriendManager.Instance.FriendBattleWaitingRemainTime;
        labelTime.text = Localization.instance.Get("VS_WaitingResponse_RemainTime", remainTime);

        // On timeout the server is told to cancel once when the opponent is known, and the flag stops it repeating.
        if (remainTime <= 0)
        {
            PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.CurrentOpponentInfo;
            if (info != null)
                SelroTo.Instance.NotifyCancelFriendBattle(info.uid, PlayWithFriendManager.Instance.CurrentStageID);
            PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
            m_bUpdate = false;
        }

    }
    public void Play()
    {

        // The flag is set before the opponent check, so the timer can run even when Play returns
        // early.
        m_bUpdate = PlayWithFriendManager.Instance.IsMyChallange;
        SetActive(true);
        PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.CurrentOpponentInfo;
        // Without opponent info there is no picture, no first time refresh and no waiting sound.
        if (info == null)
        {
            return;
        }

        LoadProfile(info);

        UpdateTime();
        AudioManager.Instance.PlayAudioClip(audioClip, true, AudioType.Effect);
    }

    public void Stop()
    {
        SetActive(false);
        AudioManager.Instance.StopAudioClip(audioClip);
    }

    void LoadProfile(PlayWithFriendManager.OpponentInfo info)
    {
        if (info.isFacebookLogin)
            FacebookManager.Instance.GetUserProfileTexture(info.facebookId, GetUserProfileTextureCallback);
        else
            texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
    }
    void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        // The picture is applied only on success and while the texture component still exists.
        if (success && texProfile != null)
        {
            texProfile.mainTexture = texture;
        }
    }
}
