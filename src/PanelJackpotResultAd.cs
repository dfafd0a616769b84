/*
 * Offers a reward video after a jackpot result. Yes blocks input for up to 10 seconds and requests
 * the video; No returns to the main menu. The result handler stays subscribed only between OnIn
 * and OnOut, and an unskipped video rejoins the jackpot king game with
 * JoinJackpotKingGameReq(true).
 */
using UnityEngine;
using DefineNetworkProtocol;

public class PanelJackpotResultAd : UIPopupPanel 
{	
    public GameObject btnYes;
    public GameObject btnNo;

	void Awake()
	{
        UIEventListener.Get(btnYes).onClick = OnClickFunction;
        UIEventListener.Get(btnNo).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{

        AdManager.Instance.Fyber.eventBrandEngageResult += OnImpactVideoCompleted;
	}

    /// <summary>
    /// Removes the handler added in OnIn, so a closed popup no longer reacts to video results.
    /// </summary>
    protected override void OnOut()
    {             
        AdManager.Instance.Fyber.eventBrandEngageResult -= OnImpactVideoCompleted;
    }

    #region Click
    private void OnClickFunction(GameObject go)
    {
        if (go == btnYes)
        {
            UIPopupPanelManager.Instance.SetInputDefenceBlackBack(true, 10.0f);
            AdManager.Instance.Fyber.RequestRewardVideo();
        }
        else if (go == btnNo)
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        }
    }
    #endregion

    private void OnImpactVideoCompleted(string rewardItemKey, bool skipped)
    {
        // Lifts the input block set by Yes, whether or not the video was skipped.
        UIPopupPanelManager.Instance.CloseTouchDefence();

        if (!skipped)
        {   
            JackpotKingUI.Instance.JoinJackpotKingGameReq( true );
        }       
    }
}
