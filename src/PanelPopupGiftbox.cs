/*
 * Reward popup that shows one gift: its message, an icon for what was given and, where relevant,
 * the amount. It runs in two modes, picked by whichever setter was called last. SetNewGiftBoxInfo
 * stores a reward type, item id and amount that SetReward maps to an icon. SetGiftBoxInfo stores
 * an account gift box record whose gift type and item id choose the icon directly. One of the
 * setters must run before the popup opens, because OnIn reads the stored values. A static flag
 * follows the popup's enabled state so other code can ask whether it is showing.
 */
using UnityEngine;
using BowlingKingCommon.TS_API;
using MelmeRen;

public class  PanelPopupGiftbox : UIPopupPanel {

	public AudioClip BK_UI_Reward 	= null;
	
	public UILabel labelMessage = null;
	public GameObject rewardChip = null;
	public GameObject rewardCash = null;
	public GameObject rewardTicket = null;
	public GameObject rewardDiamond = null;
	public GameObject rewardStamina = null;
	public GameObject rewardIngameItemSizeUp = null;
	public GameObject rewardIngameItemNoGutter = null;
	public GameObject rewardIngameSplit = null;
	public GameObject rewardIngameRewind = null;
	public UITexture texBall = null;
	public UITexture texChar = null;
	public GameObject ObjCharBG = null;
	public UILabel labelCost = null;
	public GameObject btnOk = null;
	public GameObject btnReward = null;
	
	private string m_strMsg = string.Empty;
	public CGiftBoxInfo m_pCNetGiftBox = null;
	RewardType m_RewardType;
	int m_i32ApplyItemID;
	int m_i32ApplyAmount;
	bool m_bNewGiftBox;
	
	AccountGiftBoxInfo m_giftBoxInfo;
	
	/// <summary>
	/// Static, so the flag is shared by every instance and reads the same from anywhere through
	/// IsPopup.
	/// </summary>
	static bool m_bIsPopup = false;
	public static bool IsPopup { get { return m_bIsPopup; } }
	
	protected override void OnIn(bool isFirstCall)
	{
		if( m_bNewGiftBox)
		{
			// An empty message key leaves the label with whatever text it already had.
			if(m_strMsg.Equals(string.Empty) == false)
			{
				labelMessage.text = Localization.instance.Get(m_strMsg);
			}
			
			SetReward(m_RewardType, m_i32ApplyItemID, m_i32ApplyAmount);
		}
		else
		{
			labelMessage.text = Localization.instance.Get(m_giftBoxInfo.message);
			
			rewardStamina.SetActive(false);
			rewardIngameSplit.SetActive(false);
			rewardIngameRewind.SetActive(false);
			texChar.gameObject.SetActive(false);
			ObjCharBG.SetActive(false);
			rewardChip.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.Chip);
			rewardCash.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.Gold);
			rewardTicket.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.Ticket);
			rewardDiamond.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.Diamond);
			texBall.gameObject.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.Ball);
			rewardIngameItemSizeUp.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.ConsumeItem && m_giftBoxInfo.itemId == 4);
			rewardIngameItemNoGutter.SetActive(m_giftBoxInfo.giftType == CommonDefine.GiftType.ConsumeItem && m_giftBoxInfo.itemId == 5);
			
			if(m_giftBoxInfo.giftType == CommonDefine.GiftType.Ball)
			{
				BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(m_giftBoxInfo.itemId);
				texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
			}
			
			// Message-type gifts hide the amount label and the reward button and show only the OK
			// button. Every other type shows the amount and the reward button instead.
			labelCost.gameObject.SetActive(false == ( m_giftBoxInfo.giftType == CommonDefine.GiftType.Message));
			labelCost.text = Localization.instance.Get("PanelPopupGiftbox_RewardValue", m_giftBoxInfo.rewardValue);
			
			if( null != btnOk)
			{
				btnOk.SetActive( m_giftBoxInfo.giftType == CommonDefine.GiftType.Message);
			}
			
			if( null != btnReward)
			{
				btnReward.SetActive(false == ( m_giftBoxInfo.giftType == CommonDefine.GiftType.Message));
			}
		}
		
		AudioManager.Instance.PlayAudioClip(BK_UI_Reward, AudioType.Effect);
	}
	
	void OnEnable()
	{
		m_bIsPopup = true;
	}
	
	void OnDisable()
	{
		m_bIsPopup = false;
	}
	
	//----------------------------------------------------
	//----------------------------------------------------
	void SetReward(RewardType _RewardType, int i32ApplyItemID, int nCount)
	{
		// Every icon is hidden first so that only the one picked below is shown, even when the
		// popup last showed a different reward.
		rewardChip.SetActive(false);
		rewardCash.SetActive(false);
		rewardTicket.SetActive(false);
		rewardDiamond.SetActive(false);
		texBall.gameObject.SetActive(false);
		texChar.gameObject.SetActive(false);
		rewardIngameItemSizeUp.SetActive(false);
		rewardIngameItemNoGutter.SetActive(false);
		rewardIngameSplit.SetActive(false);
		rewardIngameRewind.SetActive(false);
		rewardStamina.SetActive(false);
		ObjCharBG.SetActive(false);
		
		// This path offers only the OK button; btnOk and btnReward are optional and skipped when
		// unassigned.
		if( null != btnOk)
		{
			btnOk.SetActive(true);
		}
		
		if( null != btnReward)
		{
			btnReward.SetActive(false);
		}
		
		// A count of zero or less hides the amount label entirely.
		if( nCount > 0)
		{
			labelCost.gameObject.SetActive(true);
			labelCost.text = Localization.instance.Get("PanelPopupGiftbox_RewardValue", nCount);
		}
		else
		{
			labelCost.gameObject.SetActive(false);
		}
		
		// For Gift rewards the item id alone decides the icon: currency ids first, then ids below
		// 1000 as consumables, then ids in the thousands as balls. Other reward types pick a
		// currency icon by the type itself and use the same id ranges for the rest.
		if (_RewardType == RewardType.Gift)
		{
			if (CurrencyItemID.Gold == i32ApplyItemID)
			{	// Gold
				rewardCash.SetActive(true);
			}
			else if (CurrencyItemID.Chip == i32ApplyItemID)
			{	// Chip
				rewardChip.SetActive(true);
			}
			else if (CurrencyItemID.Ticket == i32ApplyItemID)
			{	// Ticket
				rewardTicket.SetActive(true);
			}
			else if (CurrencyItemID.Diamond == i32ApplyItemID)
			{	// Diamond
				rewardDiamond.SetActive(true);
			}
			else if (CurrencyItemID.Stamina == i32ApplyItemID)
			{	// Stamina
				rewardStamina.SetActive(true);
			}
			else if (1000 > i32ApplyItemID)
			{	// Item
				if (i32ApplyItemID == (int)ConsumableItemID.SizeUp)
				{
					rewardIngameItemSizeUp.SetActive(true);
				}
				else if (i32ApplyItemID == (int)ConsumableItemID.NoGutter)
				{
					rewardIngameItemNoGutter.SetActive(true);
				}
				else if (i32ApplyItemID == (int)ConsumableItemID.Split)
				{
					rewardIngameSplit.SetActive(true);
				}
				else if (i32ApplyItemID == (int)ConsumableItemID.FrameRewind)
				{
					rewardIngameRewind.SetActive(true);
				}
			}
			else
			{
				// Integer division keeps the thousands digit: id 1023 gives 1 and is looked up as
				// a ball, while 2500 gives 2 and shows nothing.
				int nP = i32ApplyItemID / 1000;
				if (nP == 1)
				{
					BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
					// A ball id missing from the equipment table leaves every icon hidden.
					if (null != info)
					{
						texBall.gameObject.SetActive(true);
						texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
					}
				}
			}
		}
		else
		{
			if (_RewardType == RewardType.Cash)
			{	// Gold
				rewardCash.SetActive(true);
			}
			else if (_RewardType == RewardType.Chip)
			{	// Chip
				rewardChip.SetActive(true);
			}
			else if (_RewardType == RewardType.Ticket)
			{	// Ticket
				rewardTicket.SetActive(true);
			}
			else if (_RewardType == RewardType.Diamond)
			{	// Diamond
				rewardDiamond.SetActive(true);
			}
			else if (_RewardType == RewardType.Stamina)
			{	// Stamina
				rewardStamina.SetActive(true);
			}
			else if (1000 > i32ApplyItemID)
			{	// Item
				if (i32ApplyItemID == (int)ConsumableItemID.SizeUp)
				{
					rewardIngameItemSizeUp.SetActive(true);
				}
				else if (i32ApplyItemID == (int)ConsumableItemID.NoGutter)
				{
					rewardIngameItemNoGutter.SetActive(true);
				}
				else if (i32ApplyItemID == (int)ConsumableItemID.Split)
				{
					rewardIngameSplit.SetActive(true);
				}
				else if (i32ApplyItemID == (int)ConsumableItemID.FrameRewind)
				{
					rewardIngameRewind.SetActive(true);
				}
			}
			else
			{
				int nP = i32ApplyItemID / 1000;
				if (nP == 1)
				{
					BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
					if (null != info)
					{
						texBall.gameObject.SetActive(true);
						texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Stores a reward for the next open; strMsg is a localization key and may be empty to keep the
	/// current label text.
	/// </summary>
	public void SetNewGiftBoxInfo(RewardType _RewardType, int i32ApplyItemID, int i32ApplyAmount, string strMsg)
	{
		m_bNewGiftBox = true;
		m_RewardType = _RewardType;
		m_i32ApplyItemID = i32ApplyItemID;
		m_i32ApplyAmount = i32ApplyAmount;
		m_strMsg = strMsg;
	}
	
	/// <summary>
	/// Switches OnIn to the stored gift box path, where the record's message is always localized
	/// and shown.
	/// </summary>
	public void SetGiftBoxInfo(AccountGiftBoxInfo giftBoxInfo)
	{
		m_bNewGiftBox = false;
		m_giftBoxInfo = giftBoxInfo;
	}
}
