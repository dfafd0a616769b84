/*
 * Runs the high-low card minigame phase. The phase only shows the panels and forwards the server's
 * start, play and reward replies to PanelHiLo, where the game itself runs. Back or close cancels
 * any friend battle, queues the main menu's Minigame sub-screen, switches phase and sets MiniGame
 * mode.
 */
using UnityEngine;

public class PhaseMinigameHighLow : PhaseBase {

    public enum State {
		None = -1,
        Ready,
        Press,
        
        Corrent,
        Lose,
        Rotate,
        Jackpot,

        Result,
    }

    public PanelHiLo panelHiLo{get{return PrefabManager.Instance.panelHiLo;}}
    public PanelBtnBack panelBtnBack{get{return PrefabManager.Instance.panelBtnBack;}}
    public PanelMyInfo panelMyInfo{get{return PrefabManager.Instance.panelTopMenu;}}

    public GameObject btnClose;

    
    #region INITIALIZE


    protected override void OnInit() {
    }

    protected override void OnEnter() {
        btnClose = panelHiLo.btnClose;
        // Assigning onClick replaces any earlier handler, so repeated entries do not stack
        // listeners.
        UIEventListener.Get(btnClose).onClick	= OnClickFunction;

		AchievementUI.Instance.CanShowBanner( true );
		AchievementUI.Instance.CanShowPopup( true );

        UIPopupPanelManager.Play( panelHiLo, new UIPopupPanel[] { panelMyInfo, panelBtnBack } );

        panelBtnBack.AddBackBtnClickDelegate(BackBtnClick);

        PlayReady();

        // The three reply handlers are assigned rather than added, replacing any previous
        // registration.
        SelroTo.Instance.HiLowStartAck = HiLowStartAck;
        SelroTo.Instance.HiLowPlayAck = HiLowPalyAck;
        SelroTo.Instance.HiLowRewardAck = HiLowRewardAck;

    }

    protected override void OnLeave()
    {
        PlayWithFriendsUI.Instance.CloseGameMatch();

        // Removes the back delegate added in OnEnter so that repeated entries do not stack it.
        panelBtnBack.DeleteBackBtnClickDelegate(BackBtnClick);

        panelHiLo.Out();
        panelBtnBack.Out();
        panelMyInfo.Out();
    }
    #endregion


    #region PLAY
    #region READY

    private void PlayReady()
    {
        panelMyInfo.StartUpdateMoney();
        panelHiLo.PlayReady();
    }
    #endregion

    void HiLowStartAck(int currentSectionID, int currentPlayStep, int dealerCard)
    {
        panelHiLo.StartAck(currentSectionID, currentPlayStep, dealerCard);
    }

    void HiLowPalyAck(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin)
    {
        panelHiLo.PalyAck(currentSectionID, currentPlayStep, gamblerCard, bGamblerWin);
    }

    void HiLowRewardAck(int rewardChips)
    {
        panelHiLo.RewardAck(rewardChips);
    }
    #endregion

    #region CLICK

    private void OnClickFunction(GameObject go)
    {
        if (go == btnClose) {
            BackBtnClick();
        }
    }

    private void BackBtnClick()
    {
        PlayWithFriendManager.Instance.CancelFriendBattle();

        // Unlike the slot machine, this returns to the minigames list rather than the main menu's
        // Menu sub-screen.
        PhaseMainmenu.SetState(PhaseMainmenu.State.Minigame);
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.MiniGame);
    }
    #endregion
}
