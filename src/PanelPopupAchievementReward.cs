/*
 * Popup for the achievement currently selected in AchievementUI, showing its title, an icon loaded
 * in the background, and a reward block chosen by reward type. OnIn also prepares a Facebook share
 * button with an optional reward balloon, then hides both share buttons and balloons as its last
 * step. A Facebook share tap posts a feed when logged in, or starts login otherwise. A successful
 * feed requests the periodic reward, closes the popup and reports the share. Closing stops the
 * icon download and tells AchievementUI the popup is closed.
 */
using UnityEngine;

using GALNEVEX;

public class PanelPopupAchievementReward : UIPopupPanel
{
	//----- field -----
	
	// public
	
	public UITexture	texIcon;
	public UILabel		labelTitle;
	public GameObject	goBallReward;
	public UITexture	texBallRewardIcon;
	public UILabel		labelBallRewardInfo;
	public GameObject	goChipReward;
	public UILabel		labelChipRewardInfo;
	public GameObject	goTicketCashReward;
	public GameObject	spriteTicketReward;
	public GameObject	spriteCashReward;
	public UILabel		labelTicketCashRewardInfo;
	
	public GameObject	btnFBShare;
	public GameObject	goFBShareBalloon;
	public GameObject	spriteFBShareCash;
	public GameObject	spriteFBShareChip;
	public GameObject	spriteFBShareTicket;
	public UILabel		labelFBShareReward;
	
	public GameObject	btnTWShare;
	public GameObject	goTWShareBalloon;
	public GameObject	spriteTWShareCash;
	public GameObject	spriteTWShareChip;
	public GameObject	spriteTWShareTicket;
	public UILabel		labelTWShareReward;

	// private

	private AchievementInfo m_info;
	/// <summary>
	/// Key made from the icon URL, used on close to stop a download that is still running.
	/// </summary>
	private string m_wwwKey;
	
	private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;
	
	//----- property -----

	//----- method -----
	
	#region PUBLIC
	
	#endregion
	
	#region PRIVATE

	protected override void OnIn(bool isFirstCall)
	{
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
		
		// Every later step reads m_info, so AchievementUI must have set the current achievement
		// before this popup opens.
		m_info = AchievementUI.Instance.CurrentPopupAchievementInfo;
		
		m_wwwKey = WWWManager.MakePrivateKey(m_info.iconUrl);
		
		UpdateAchievementInfo();
		UpdateReward();
		UpdateFacebookShare();
		
		// These lines run after UpdateFacebookShare, so the button and balloon it activated end up
		// hidden.
		btnFBShare.SetActive(false);
		goFBShareBalloon.SetActive(false);
		
		btnTWShare.SetActive(false);
		goTWShareBalloon.SetActive(false);
	}
	
	protected override void OnOut()
	{
		WWWManager.Instance.StopWWW(m_wwwKey);
		AchievementUI.Instance.ClosePopup();
	}
	
	
	protected override void OnUpdate()
	{
		
	}
	
	private void OnClickFunction(GameObject go)
	{
		// 페이스북 공유
		if(go == btnFBShare)
		{
			if(AccountManager.Instance.IsFacebookLogin)
			{
				// If m_info is null, the feed is sent with an empty description and picture, while
				// the link URL and name are still localized.
				string description = string.Empty;
				string pictureUrl = string.Empty;
				if(m_info != null)
				{
					description = Localization.instance.Get("SNSFeed_Description_Achievement", m_info.title);
					pictureUrl = Localization.instance.Get("SNSFeed_PictureUrl");
				}
				
				FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"),
											  Localization.instance.Get("SNSFeed_LinkName_Achievement"),
											  description, 
											  pictureUrl, 
											  AccountManager.Instance.FacebookID, 
											  OnFacebookFeedComplete);
			}
			else
			{
				// When not logged in, the tap only starts login and posts nothing.
				FacebookManager.Instance.Login(null);
			}
		}
		// 트위터 공유
		else if(go == btnTWShare)
		{
		}
	}
	
	void OnFacebookFeedComplete(bool success)
	{
		if(success)
		{
			// fb feed 보상 지급
			if(labelFBShareReward.gameObject.activeSelf == true)
			{
				SelroTo.Instance.PeriodicRewardReq(CommonDefine.PeriodicRewardType.FacebookFeed, null);
			}
			
			Out();
			
			// 옴니아타 트래킹
			OmniataManager.OmniataManager.Instance.OmShare("facebook");
		}
	}
	
	void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
	{
		// The icon stays hidden unless the download succeeded, returned a texture, and the texture
		// widget is still assigned.
		if(texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
		{
			texIcon.gameObject.SetActive(true);
			texIcon.mainTexture = wwwObject.Texture;
		}
	}
	
	void UpdateAchievementInfo()
	{
		texIcon.gameObject.SetActive(false);
		WWWManager.Instance.LoadWWWAsync(m_info.iconUrl, true, false, OnIconTextureCallback);
		labelTitle.text = m_info.title;
	}
	
	void UpdateReward()
	{
		// Puts an x in front of the localized amount.
		string rewardText = string.Format("x{0}", Localization.instance.Get("Number", m_info.rewardAmount));
		
		// Gold and Ticket use the same block and differ only in which sprite shows. ConsumeItem
		// changes nothing, so the reward objects keep their previous active states.
		switch(m_info.rewardType)
		{
		case CommonDefine.RewardCostType.Gold:
			goBallReward.SetActive(false);
			goChipReward.SetActive(false);
			goTicketCashReward.SetActive(true);
			spriteTicketReward.SetActive(false);
			spriteCashReward.SetActive(true);
			labelTicketCashRewardInfo.text = rewardText;
			break;
		case CommonDefine.RewardCostType.Chip:
			goBallReward.SetActive(false);
			goChipReward.SetActive(true);
			goTicketCashReward.SetActive(false);
			labelChipRewardInfo.text = rewardText;
			break;
		case CommonDefine.RewardCostType.Ticket:
			goBallReward.SetActive(false);
			goChipReward.SetActive(false);
			goTicketCashReward.SetActive(true);
			spriteTicketReward.SetActive(true);
			spriteCashReward.SetActive(false);
			labelTicketCashRewardInfo.text = rewardText;
			break;
		case CommonDefine.RewardCostType.ConsumeItem:
			break;
		case CommonDefine.RewardCostType.Ball:
			goBallReward.SetActive(true);
			goChipReward.SetActive(false);
			goTicketCashReward.SetActive(false);
			// If the ball entry is missing, the previous icon texture stays, but the label is
			// still set.
			BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(m_info.rewardItemId);
			if (ballInfo != null) 
			{
				texBallRewardIcon.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
			}			
			labelBallRewardInfo.text = rewardText;
			break;
		}
	}
	
	void UpdateFacebookShare()
	{
		btnFBShare.SetActive(true);
		
		int rewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.FacebookFeed);
		// The current feed count picks which periodic reward comes next. No balloon shows when the
		// shard config disallows feed rewards or no reward exists for that count.
		AccountPeriodicRewardInfo rewardInfo = (ShardConfigInfo.Instance.CanRecvFacebookFeedReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.FacebookFeed, rewardCount) : null);
		
		if(rewardInfo == null)
		{
			goFBShareBalloon.SetActive(false);
			return;
		}
		
		goFBShareBalloon.SetActive(true);
		// One icon shows for Gold, Chip or Ticket, and any other type leaves all three hidden.
		spriteFBShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteFBShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteFBShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
		
		labelFBShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);		
	}
	
	void UpdateTwitterShare()
	{
		// Same steps as UpdateFacebookShare, but for the Twitter feed type and gated by
		// CanRecvReward.
		btnTWShare.SetActive(true);
		
		int rewardCount = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
		AccountPeriodicRewardInfo rewardInfo = (ShardConfigInfo.Instance.CanRecvReward ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, rewardCount) : null);
		
		if(rewardInfo == null)
		{
			goTWShareBalloon.SetActive(false);
			return;
		}
		
		goTWShareBalloon.SetActive(true);
		spriteTWShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
		spriteTWShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
		spriteTWShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
		
		labelTWShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);		
	}
	
	#endregion
}
