/*
 * Popup for an incoming friend challenge. On opening it checks that opponent and stage info exist,
 * and refuses and closes otherwise. It then fills the prize, entry and rules labels, shows both
 * players, plays a sound and mutes the music until OnOut. Each frame it shows the reply countdown,
 * closes on time-out or when the request is withdrawn, and treats the back key as a decline.
 * Accepting with enough chips switches server if needed, waits for login and starts the friend
 * game; with too few chips the chip shop opens instead.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class PanelChallengeAccept : UIPopupPanel 
{
    public GameObject btnAccept;

    public GameObject btnDecline;

    public UILabel labelWantChallenge;

    public UILabel labelPrize;

    public UILabel labelEnterChip;

    public UILabel labelRules;

    public UILabel labelRemainTime;

    public PanelChallengeAcceptPlayer panelChallengeAcceptPlayerMy;

    public PanelChallengeAcceptPlayer panelChallengeAcceptPlayerFriend;

    public AudioClip audioClip;

    /// <summary>
    /// Set by Decline so the not-received check in OnUpdate knows this player ended the request and
    /// skips the busy popup.
    /// </summary>
    bool m_isMyDecline = false;

    void Awake()
    {
        UIEventListener.Get(btnAccept).onClick = OnClickFunction;
        UIEventListener.Get(btnDecline).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        PlayWithFriendManager.OpponentInfo opponentInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
        StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(PlayWithFriendManager.Instance.ReceiveStageID);

        // Without either record the challenge cannot be shown, so it is refused locally and the
        // panel closes before any label is touched.
        if (opponentInfo == null || stageInfo == null)
        {
            PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
            Out();
            return;
        }

        labelWantChallenge.text = Localization.instance.Get("ChallengeAccept_WantChallenge", opponentInfo.name);
        labelPrize.text = Localization.instance.Get("Number", stageInfo.winChip);
        labelEnterChip.text = Localization.instance.Get("ChallengeAccept_EnterChip", stageInfo.entryChip);
        labelRules.text = Localization.instance.Get("ChallengeAccept_Rules", stageInfo.maxFrame);

        panelChallengeAcceptPlayerMy.Play(true, AccountManager.Instance.UID, AccountManager.Instance.Name, AccountManager.Instance.IsFacebookLogin, AccountManager.Instance.FacebookID, AccountManager.Instance.CountryCode);
        panelChallengeAcceptPlayerFriend.Play(false, opponentInfo.uid, opponentInfo.name, opponentInfo.isFacebookLogin, opponentInfo.facebookId, opponentInfo.countryCode);
        AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
        PhaseManager.Instance.BGMMute(true);

        // Reset on each opening, since the same panel instance serves later challenges.
        m_isMyDecline = false;
    }

    protected override void OnOut()
    {
        PhaseManager.Instance.BGMMute(false);
    }

    protected override void OnUpdate()
    {
        // The request stopped being received while this player had not declined, so the challenge
        // UI closes and the busy message is shown instead.
        if (!m_isMyDecline && !PlayWithFriendManager.Instance.IsRecieved)
        {
            ChallengeUI.Instance.Close();
            PopupUI.Instance.OpenFriendBusy(1801, null);
            return;
        }

        float remainTime = PlayWithFriendManager.Instance.RecieveRemainTime;

        labelRemainTime.text = Localization.instance.Get("ChallengeAccept_RemainTime", remainTime);

        // At zero or less the challenge simply closes; the back key is only honoured while time
        // remains.
        if (remainTime <= 0.0f)
        {
            ChallengeUI.Instance.Close();
        }
        else if (!UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && IsFocus)
        {
            Decline();
        }
    }

    void Accept()
    {
        StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(PlayWithFriendManager.Instance.ReceiveStageID);
        // Whether the current chips allow this stage decides between starting the game and opening
        // the chip shop.
        if (stageInfo.IsPlayPossible(AccountManager.Instance.Chip))
        {
            StartCoroutine(WaitChangeServerAndPlayGame());
        }
        else
        {
            ShopUI.Instance.OpenChipShop();
        }
    }

    void Decline()
    {
        // Set before refusing so the next OnUpdate does not mistake this decline for a withdrawn
        // request.
        m_isMyDecline = true;

        PlayWithFriendManager.OpponentInfo opponentInfo = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
        // The server refusal needs the opponent's uid, so it is sent only when the opponent record
        // still exists. The local refusal and the close happen either way.
        if (opponentInfo != null)
        {
            SelroTo.Instance.RefuseFriendBattleReq(opponentInfo.uid, PlayWithFriendManager.Instance.ReceiveServerID, PlayWithFriendManager.Instance.ReceiveStageID);
        }
        PlayWithFriendManager.Instance.RefuseRecieveFriendBattle();
        ChallengeUI.Instance.Close();
    }

    private void OnClickFunction(GameObject go)
    {
        if (btnAccept == go)
        {
            Accept();
        }
        else if (btnDecline == go)
        {
            Decline();
        }
    }

    IEnumerator WaitChangeServerAndPlayGame()
    {
        if (PlayWithFriendManager.Instance.IsChangeServer)
        {
            SelroTo.Instance.ChangeServer(PlayWithFriendManager.Instance.ServerIP, (ushort)PlayWithFriendManager.Instance.ServerPort);
        }

        // Yields before checking, so at least one frame passes even when already logged in. It
        // waits with no time limit.
        while (true)
        {
            yield return 0;
            if (SelroTo.Instance.IsLogin)
            {
                break;
            }
        }

        ChallengeUI.Instance.Close();

        // The stage, UI mode and game mode are all set before the phase changes to GameReady.
        StageManager.Instance.SetStageIndex(PlayWithFriendManager.Instance.ReceiveStageID);
        GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.GameReady);
    }
}
