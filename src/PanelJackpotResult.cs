/*
 * Shows the jackpot result popup in timed stages. First the score counts up from 0 to the last
 * score. Two seconds later the chip result, particle and sound appear, and after another 1.5
 * seconds the OK button appears. The popup closes 3 seconds after the button appears, or earlier
 * on click. ClosePopup then opens the ad popup once if _bEnableAD is set, or otherwise returns to
 * the main menu.
 */
using UnityEngine;
using DefineNetworkProtocol;

public class PanelJackpotResult : UIPopupPanel 
{	
	/// <summary>
	/// The score count-up runs between these two times, in seconds, as passed to
	/// UIUtility.ChipLabelAnim.
	/// </summary>
	private const float chipAnimStartTime	= 0.5f;

	private const float chipAnimEndTime		= 1.1f;

	public UILabel labelScore;
	public UILabel labelChip;

	public GameObject btnOk;
	public GameObject goChip;
	public GameObject goParticleChip;

	public AudioClip ResultAudioClip;

    /// <summary>
    /// Static, so the value is shared across instances. ClosePopup clears it before opening the ad
    /// popup, so each time it is set yields one ad offer.
    /// </summary>
    public static bool _bEnableAD = false;

	void Awake()
	{
		UIEventListener.Get(btnOk).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		SetResultUI(true);

		// 점수 올라가는 애니메이션
		StartCoroutine( UIUtility.ChipLabelAnim( labelScore, chipAnimStartTime, chipAnimEndTime, 0, BowlingGameSystem.Instance.LastMyScore, true, EndChipLabelAnim ) );
	}
    
	void EndChipLabelAnim()
	{
		Invoke("InvokeOut", 2.0f);
	}

	void InvokeOut()
	{
		SetResultUI(false);
	}

	private void SetResultUI(bool bIsFirst)
	{
		// The first stage hides the chip display and the OK button, leaving only the counting
		// score visible.
		if (bIsFirst)
		{
			goParticleChip.SetActive(false);
			goChip.SetActive(false);
			btnOk.SetActive(false);

		}
		else
		{
			goChip.SetActive(true);
			goParticleChip.SetActive(true);
			AudioManager.Instance.PlayAudioClip(ResultAudioClip, AudioType.Effect);
			labelChip.text = BowlingGameSystem.Instance.CurrentGameFinalWinChip.ToString();
			Invoke("InvokeBtn", 1.5f);
		}
	}
	
	#region Click
    private void OnClickFunction(GameObject go)
	{		
		if(go == btnOk)
		{
            ClosePopup();
		}
	}
	#endregion

	void InvokeBtn()
	{
		btnOk.SetActive(true);

		Invoke("ClosePopup", 3.0f);
	}

    void ClosePopup()
    {
        // Cancels a pending auto-close, so a click followed by the timer does not run the close
        // path twice.
        if (IsInvoking("ClosePopup"))
        {
            CancelInvoke("ClosePopup");
        }

        OutNow();



        if (_bEnableAD)
        {
            _bEnableAD = false;
                   
            PopupUI.Instance.OpenJackpotResultAd();
        }
        else
        {
            PhaseManager.Instance.ChangePhase(CommonDefine.Phase.Mainmenu);
        }
    }
}
