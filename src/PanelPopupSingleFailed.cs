/*
 * Shows the failure popup after a single-player or offline game. It displays the player's last
 * score and a target score that the caller supplies through SetClearScore. OnIn picks buttons by
 * game mode. In offline mode, retry returns to offline setup and connect logs out. In single mode,
 * close goes back through the injected single result phase.
 */
using UnityEngine;

public class PanelPopupSingleFailed : UIPopupPanel
{
	public GameObject btnRetry;
	public GameObject btnClose;
    public GameObject btnOffLineRetry;
    public GameObject btnConnect;
    public UILabel m_LBMyScore;
    public UILabel m_LBClearScore;

    PhaseSingleGameResult phaseSingleGameResult;
    PhaseOfflineGameResult phaseOfflineGameResult;

    private void Awake()
    {
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
        UIEventListener.Get(btnRetry).onClick = OnClickFunction;
        UIEventListener.Get(btnOffLineRetry).onClick = OnClickFunction;
        UIEventListener.Get(btnConnect).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_LBMyScore.text = BowlingGameSystem.Instance.LastMyScore.ToString();
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
        {
            btnRetry.SetActive(true);
            btnClose.SetActive(true);
            btnOffLineRetry.SetActive(false);
            btnConnect.SetActive(false);
        }
        else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            btnOffLineRetry.SetActive(true);
            btnConnect.SetActive(true);
            btnRetry.SetActive(false);
            btnClose.SetActive(false);
        }

        // Runs after the mode branches, so the single-mode retry button ends up hidden in every
        // mode.
        btnRetry.SetActive(false);  // 다시하기 기능 사라짐 20131118
	}

    /// <summary>
    /// OnIn does not set this label. The caller must call this, otherwise the label keeps whatever
    /// text it had.
    /// </summary>
    public void SetClearScore(int nScore)
    {
        m_LBClearScore.text = nScore.ToString();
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
            if( null != phaseSingleGameResult )
            {
                phaseSingleGameResult.BackBtnClick();
            }
        }
        else if (btnRetry == _Object)
        {
            // Retrying a single game needs stamina. At zero or below, the stamina popup opens
            // instead of the ready phase.
            if( 0 >= AccountManager.Instance.Stamina )
            {
                PopupUI.Instance.OpenStaminaNeededPopup();
            }
            else
            {
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameReady);
            }
        }
        else if (btnOffLineRetry == _Object)
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGameReady);
        }
        else if (btnConnect == _Object)
        {
            AccountManager.Instance.Logout();
        }
    }
}
