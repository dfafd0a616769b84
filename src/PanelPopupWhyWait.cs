using UnityEngine;

/// <summary>
/// 쿨타임 정보를 알려주는 팝업 클래스
/// </summary>
public class PanelPopupWhyWait : UIPopupPanel
{
	public GameObject btnCash;		//쿨타임 없이 완료 버튼(캐쉬 소모)

	public UILabel labelChipDefault;	//기본 칩 보상
	public UILabel labelChipUp;			//쿨타임 삭감 보상추가
	public UILabel labelCash;           //쿨타임 삭감 캐쉬

	protected override void OnIn (bool isFirstCall)
	{
		if( isFirstCall )
		{
			// The click handler is bound only on the first open, so reopening the popup never
			// stacks duplicate handlers.
			UIEventListener.Get( btnCash ).onClick = OnClickFunction;
		}

		labelChipDefault.text = Localization.instance.Get("Number",ShardConfigInfo.Instance.CollectingReward);
		labelChipUp.text = Localization.instance.Get("Number",ShardConfigInfo.Instance.CollectingCoolTimeResetReward);
		labelCash.text = Localization.instance.Get("Number",ShardConfigInfo.Instance.CollectingCoolTimeResetCost);

		//칩 콜렉팅 응답
        SelroTo.Instance.AddCollectChipAck (CollectChipAck);
	}

	protected override void OnOut ()
	{
		//칩 콜렉팅 응답
		SelroTo.Instance.DeleteCollectChipAck (CollectChipAck);
	}

	/// <summary>
	/// With too little cash the shop opens and no request is sent. Otherwise the reset request goes
	/// out and the popup waits for the ack to close.
	/// </summary>
	private void OnClickFunction(GameObject go)
	{
		if( go == btnCash )
		{
			//Cash 체크
			if(AccountManager.Instance.Cash < ShardConfigInfo.Instance.CollectingCoolTimeResetCost)
			{
				ShopUI.Instance.OpenCashShop();
			}
			else
			{
				//칩 콜렉팅 요청
				SelroTo.Instance.CollectChipReq(CommonDefine.CollectType.Befor_CoolTime);	//쿨타임 이전 보상
			}
		}
	}

	/// <summary>
	/// Closes the popup on any collect ack. OnOut then unregisters this handler, so it is
	/// registered only while the popup is open.
	/// </summary>
	private void CollectChipAck()
	{
		Out();
	}
}
