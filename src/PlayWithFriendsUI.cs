/*
 * Opens and closes the play-with-friends popup panels and the incoming match panel, as a scene
 * singleton published in Awake. Panels are read from PrefabManager on every access rather than
 * stored. OpenPlayWithFriends hooks the back button and plays the main panel with its overlays;
 * Close unhooks it and plays each panel out. BackBtnClick also cancels any battle and returns the
 * main menu to its menu state.
 */
using UnityEngine;

public class PlayWithFriendsUI : MonoBehaviour
{
    public enum State
    {
        Main,
        Invite
    }

    static PlayWithFriendsUI s_instance = null;
    public static PlayWithFriendsUI Instance
    {
        get
        {
            return s_instance;
        }
    }

    /// <summary>
    /// Each panel property re-reads PrefabManager on every access, so results track its current
    /// references.
    /// </summary>
    public UIPopupPanel panelPlayWithFriendsTop
    {
        get
        {
            return PrefabManager.Instance.panelPlayWithFriendsTop;
        }
    }

    public UIPopupPanel panelPlayWithFriendsBack
    {
        get
        {
            return PrefabManager.Instance.panelPlayWithFriendsBack;
        }
    }

    public PanelBtnBack panelBtnBack
    {
        get
        {
            return PrefabManager.Instance.panelBtnBack;
        }
    }

    public PanelPlayWithFriends panelMain
    {
        get
        {
            return PrefabManager.Instance.panelMain;
        }
    }

    public PanelVS panelVS
    {
        get
        {
            return PrefabManager.Instance.panelVS;
        }
    }

    public PanelFriendOnline panelFriendOnline
    {
        get
        {
            return PrefabManager.Instance.panelFriendOnline;
        }
    }
    public PanelGameMatch panelGameMatch
    {
        get
        {
            return PrefabManager.Instance.panelGameMatch;
        }
    }


    /// <summary>
    /// Read through IsOpen, which PhaseManager checks before closing this UI on a phase change.
    /// </summary>
    bool bIsOpend = false;

    void Awake()
    {
        s_instance = this;
    }

    public void OpenPlayWithFriends()
    {
        // Close removes this delegate again, keeping additions and removals paired across open and
        // close.
        panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

        UIPopupPanelManager.PlayPopup(panelMain, new UIPopupPanel[] { panelPlayWithFriendsTop, panelPlayWithFriendsBack, panelBtnBack });

        bIsOpend = true;
    }

    public void Close()
    {
        // Each panel is null-checked before use, so Close can run even when some panels are
        // absent.
        if (null != panelBtnBack)
        {
            panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);
        }

        if (null != panelBtnBack)
        {
            panelBtnBack.Out();
        }

        if (null != panelPlayWithFriendsBack)
        {
            panelPlayWithFriendsBack.Out();
        }

        if (null != panelPlayWithFriendsTop)
        {
            panelPlayWithFriendsTop.Out();
        }

        if (null != panelMain)
        {
            panelMain.Out();
        }

        bIsOpend = false;
    }

    public void DeleteAddFriendSlot(string slotName)
    {
        panelMain.DeleteAddFriendSlot(slotName);
    }

    public void RecreateFriendListSlot()
    {
        panelMain.RecreateFriendList();
    }

    public void RefreshFriendListSlotButton(FriendInfo info, bool isBlocked)
    {
        panelMain.RefreshFriendListSlotButton(info, isBlocked);
    }

    public void OpenFriendOnline(FriendInfo info)
    {
        panelFriendOnline.Play(info);
    }

    /// <summary>
    /// Shown only in the listed phases; in any other phase, such as Mainmenu or GameReady, the
    /// request is still recorded but no panel appears.
    /// </summary>
    public void OpenGameMatch()
    {
        if (PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Game
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGame
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.GameResult
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.SingleGameResult
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.Minigame
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRullet
            || PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameHighLow)
        {
            panelGameMatch.In();
        }
    }

    public void CloseGameMatch()
    {
        // Out runs only when the panel is active, so repeated clears leave it untouched.
        if (panelGameMatch._activeSelf)
        {
            panelGameMatch.Out();
        }
    }

    /// <summary>
    /// Hides the match panel and drops the battle before resetting the main menu state and closing
    /// the panels.
    /// </summary>
    public void BackBtnClick()
    {
        CloseGameMatch();
        PlayWithFriendManager.Instance.CancelFriendBattle();
        PhaseMainmenu.SetState(PhaseMainmenu.State.Menu);
        Close();
    }

    public bool IsOpen
    {
        get
        {
            return bIsOpend;
        }
    }
}
