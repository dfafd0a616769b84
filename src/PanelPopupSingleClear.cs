/*
 * Shows the clear popup after a single-player challenge or an offline game, configuring its
 * objects by the current game mode when it comes in. In single mode it shows the stage number and
 * navigation sides, and it closes through the single game result phase. In offline mode it offers
 * retry, which returns to offline game setup, and connect, which logs out. The close path uses the
 * phase object given to SetSingleGameResult and skips it when none was set.
 */
using UnityEngine;

public class PanelPopupSingleClear : UIPopupPanel
{
	public GameObject      ObjSingleCenter;
    public GameObject ObjSingleCongratulation;
    public GameObject ObjOffLineCongratulation;
	public GameObject btnRetry;
    public GameObject btnConnect;
    public GameObject btnClose;
    public GameObject m_ObjLeft;
    public GameObject m_ObjRight;
    public UILabel m_LBStageNum;

    PhaseSingleGameResult phaseSingleGameResult;
    PhaseOfflineGameResult phaseOfflineGameResult;

    private void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
        UIEventListener.Get(btnConnect).onClick = OnClickFunction;
        UIEventListener.Get(btnRetry).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        // Modes other than Single and OffLineGame leave every object as it was.
        if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single )
		{
            ObjSingleCongratulation.SetActive(true);
            ObjOffLineCongratulation.SetActive(false);
            btnRetry.SetActive(false);
            btnConnect.SetActive(false);
            btnClose.SetActive(true);
            ObjSingleCenter.SetActive(true);
            m_ObjLeft.SetActive(true);
            m_ObjRight.SetActive(true);
            // At the edge stages one side is hidden. With five challenges, ID 1 hides the left, ID
            // 5 hides the right, and ID 3 keeps both. Because of the else-if, a list of one
            // challenge hides only the left.
            if( GameManager.Instance.CurChallengeID == 1 )
            {
                m_ObjLeft.SetActive(false);
            }
            else if( GameManager.Instance.CurChallengeID == WeeklyChallengeInfo.Instance.listWeeklyChallengeInfo.Count )
            {
                m_ObjRight.SetActive(false);
            }
            m_LBStageNum.text = GameManager.Instance.CurChallengeID.ToString();
		}
        else if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame )
		{
            ObjSingleCongratulation.SetActive(false);
            ObjOffLineCongratulation.SetActive(true);
            btnRetry.SetActive(true);
            btnConnect.SetActive(true);
            btnClose.SetActive(false);
            ObjSingleCenter.SetActive(false);
		}
	}

    public void SetSingleGameResult(PhaseSingleGameResult _PhaseSingleGameResult)
    {
        phaseSingleGameResult = _PhaseSingleGameResult;
    }

    public void SetOfflineGameResult(PhaseOfflineGameResult _PhaseOfflineGameResult)
    {
        phaseOfflineGameResult = _PhaseOfflineGameResult;
    }


    void OnClickFunction(GameObject _Object)
	{
        if (btnClose == _Object)
        {
            // The static flag on PanelSingleMap is raised before the phase handles the back
            // action.
            PanelSingleMap._bClearGame = true;
            if( null != phaseSingleGameResult )
            {
                phaseSingleGameResult.BackBtnClick();
            }
        }
        else if (btnConnect == _Object)
        {
            AccountManager.Instance.Logout();
        }
        else if (btnRetry == _Object)
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
        }
	}

    protected override void OnUpdate()
    {
        // The hardware back button acts like close, but only while no input defence is active and
        // this popup has focus.
        if (false == UIPopupPanelManager.IsActiveInputDefence && true == InputHelper.IsPressedBackButton && true == IsFocus)
        {
            PanelSingleMap._bClearGame = true;
            if( null != phaseSingleGameResult )
            {
                phaseSingleGameResult.BackBtnClick();
            }
        }
    }
}
