/*
 * Popup for a league ranking rise that shows the current and previous rank and offers a Facebook
 * share. OnIn reads both rankings from the rank manager, fills the labels and decides whether the
 * share reward balloon appears. The Twitter share button and balloon are hidden on every open. A
 * successful feed calls SelroTo's feed notification, closes the popup and records a share event.
 */
using UnityEngine;

public class PanelPopupGrandmasterRankup : UIPopupPanel {

	public UILabel labelCurRanking = null;
	public UILabel labelPrevRanking = null;
	
	public GameObject btnFBShare = null;
	public GameObject goFBShareBalloon = null;
	public GameObject spriteFBShareCash = null;
	public GameObject spriteFBShareChip = null;
	public GameObject spriteFBShareTicket = null;
	public UILabel labelFBShareReward = null;
	public GameObject btnTWShare = null;
	public GameObject goTWShareBalloon = null;
	public GameObject spriteTWShareCash = null;
	public GameObject spriteTWShareChip = null;
	public GameObject spriteTWShareTicket = null;
	public UILabel labelTWShareReward = null;
	
	public GameObject btnOk = null;
	
	MelmeRen.CRankingInfo m_curInfo;
	MelmeRen.CRankingInfo m_prevInfo;
	
	AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

	void Awake()
	{
		UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
		UIEventListener.Get(btnTWShare).onClick = OnClickFunction;
		UIEventListener.Get(btnOk).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		// Both infos are read fresh on each open and kept for the share text, which uses the
		// current ranking.
		m_curInfo = RankManager.Instance.MyInfo(MelmeRen.RankingType.League);
		m_prevInfo = RankManager.Instance.MyPrevInfo(MelmeRen.RankingType.League);
		
		UpdateRankingLabel();
		UpdateFacebookShare();
		
		btnTWShare.SetActive(false);
		goTWShareBalloon.SetActive(false);
	}
	
	protected override void OnOut()
	{
		
	}
	
	protected override void OnUpdate() {
	}

	void OnClickFunction(GameObject go)
	{
		if (btnFBShare == go)
		{
			if(AccountManager.Instance.IsFacebookLogin)
			{
				FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL"), Localization.instance.Get("SNSFeed_LinkName_TierUp")
					, Localization.instance.Get("SNSFeed_Description_TopTierRankingUp", m_curInfo.Ranking), Localization.instance.Get("SNSFeed_PictureUrl"), AccountManager.Instance.FacebookID, OnFacebookFeedComplete);
			}
			else
			{
				// Login is started without a callback, so after logging in the player has to tap
				// share again to post.
				FacebookManager.Instance.Login(null);
			}
		}
		else if (btnOk == go)
		{
			Out();
		}
	}
	
	void OnFacebookFeedComplete(bool success)
	{
		// A failed feed leaves the popup open and reports nothing.
		if(success)
		{
			SelroTo.Instance.NotifyFacebookFeedMsg();
			Out();
			OmniataManager.OmniataManager.Instance.OmShare("facebook");
		}
	}
	
	void UpdateRankingLabel()
	{
		labelCurRanking.text = CommonDefine.NumberToRankString(m_curInfo.Ranking);
		labelPrevRanking.text = CommonDefine.NumberToRankString(m_prevInfo.Ranking);
	}
	
	void UpdateFacebookShare()
	{
		// The balloon appears only when the shard config allows feed rewards and a reward entry
		// exists. Its sprite matches the reward's cost type, and the label shows the amount.
		AccountRewardInfo rewardInfo = (ShardConfigInfo.Instance.CanRecvFacebookFeedReward) ? AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookFeedMsg) : null;
		if(rewardInfo == null)
		{
			goFBShareBalloon.SetActive(false);
		}
		else
		{
			goFBShareBalloon.SetActive(true);
			spriteFBShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteFBShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteFBShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelFBShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
		}
	}
	
	void UpdateTwitterShare()
	{
		// The current periodic reward count picks which TwitterFeed reward entry is fetched, and
		// config can turn the lookup off.
		int count = AccountRewardManager.Instance.GetPeriodicRewardCount(CommonDefine.PeriodicRewardType.TwitterFeed);
		AccountPeriodicRewardInfo rewardInfo = (ShardConfigInfo.Instance.CanRecvReward) ? AccountRewardManager.Instance.GetPeriodicReward(CommonDefine.PeriodicRewardType.TwitterFeed, count) : null;
		if(rewardInfo == null)
		{
			goTWShareBalloon.SetActive(false);
		}
		else
		{
			// If the fetched reward has the same order as the one last shown, the balloon is
			// already up to date and the refresh is skipped.
			if(m_prevTwShareRewardInfo != null && m_prevTwShareRewardInfo.rewardOrder == rewardInfo.rewardOrder) return;
			m_prevTwShareRewardInfo = rewardInfo;
			
			goTWShareBalloon.SetActive(true);
			spriteTWShareCash.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Gold);
			spriteTWShareChip.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip);
			spriteTWShareTicket.SetActive(rewardInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);
			labelTWShareReward.text = Localization.instance.Get("Number", rewardInfo.rewardCost);
		}
	}
}
