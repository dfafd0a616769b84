/*
 * Shows a notice image in one of two modes, chosen by whichever SetTexture overload ran last. In
 * Notice mode the button records a main-menu move and closes; in CrossPromotion mode it opens a
 * URL. In cross-promotion mode, regaining app focus checks whether the promoted package is
 * installed and, if so, requests the ad reward. The pay-reward notification is registered only
 * while the popup is enabled; when it fires, it saves the package's cross-promotion info and
 * closes the popup.
 */
using UnityEngine;

public class PanelPopupNotice : UIPopupPanel
{
	enum eType
	{
		Notice,
		CrossPromotion,
	};
	public GameObject btnGo;
	public UITexture texNotice;

	private static bool m_bIsPopup = false;
	public static bool IsPopup{ get{ return m_bIsPopup; } }

	private eType m_type;
	private CommonDefine.NoticeMove m_noticeMove;
	private string m_goUrl;
	private string m_packageName;
	private CommonDefine.RewardType m_rewardType;

	void Awake()
	{
		UIEventListener.Get(btnGo).onClick = OnClickFunction;
	}

	void OnEnable()
	{
		m_bIsPopup = true;
		SelroTo.Instance.AddNotifyPayReward(NotifyPayReward);
	}

	void OnDisable()
	{
		m_bIsPopup = false;
		SelroTo.Instance.DeleteNotifyPayReward(NotifyPayReward);
	}

	void OnApplicationFocus(bool focusStatus)
	{
		if(focusStatus)
		{
			if(m_type == eType.CrossPromotion)
			{
				if(AppUtility.IsAppInstalled(m_packageName) == true)
				{
					SelroTo.Instance.NotifyADReward((int)m_rewardType);
				}
			}
		}
	}

	public void SetTexture(Texture tex, CommonDefine.NoticeMove noticeMove)
	{
		m_type = eType.Notice;
		texNotice.mainTexture = tex;
		m_noticeMove = noticeMove;
	}

	public void SetTexture(Texture tex, string goUrl, string packageName, CommonDefine.RewardType rewardType)
	{
		m_type = eType.CrossPromotion;
		texNotice.mainTexture = tex;
		m_goUrl = goUrl;
		m_packageName = packageName;
		m_rewardType = rewardType;
	}

	void OnClickFunction(GameObject go)
    {
		if(go == btnGo)
		{
			switch(m_type)
			{
			case eType.Notice:
				// An Invalid move leaves the popup open and does nothing.
				if(m_noticeMove != CommonDefine.NoticeMove.Invalid)
				{
					PhaseMainmenu.SetNoticeMove(m_noticeMove);
					Out();
				}
				break;
			case eType.CrossPromotion:
				Application.OpenURL(m_goUrl);
				break;
			}
		}
		
    }

	void NotifyPayReward(CommonDefine.RewardType rewardType, CommonDefine.RewardCostType rewardCostType, int itemId, int count)
	{
		// The callback's arguments are ignored; m_packageName is whatever the last cross-promotion
		// SetTexture stored.
		CrossPromotionManager.Instance.SaveLocalCPInfo(m_packageName);
		Out();
	}
	
}
