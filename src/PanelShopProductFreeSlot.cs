/*
 * Shows the free-chips offer. Play makes the slot visible and, when the advertisement reward is
 * paid in chips, writes its amount into either the regular or the large price label, depending on
 * size. A button click records Chip as the reward type. When the video-complete callback reports a
 * watched video, that type is mapped to a reward type and reported through NotifyADReward. Stop
 * hides the slot.
 */
using UnityEngine;

public class PanelShopProductFreeSlot : MonoBehaviourObject
{
	/// <summary>
	/// Chip costs at or above this value go to labelPriceBig instead of labelPrice.
	/// </summary>
	public const int priceBig = 10000;

	public GameObject btnGetChips;
	public UILabel labelPrice;
	public UILabel labelPriceBig;

	private WatchVideoType m_watchVideoRewardType = WatchVideoType.Chip;

	void Awake()
	{
		UIEventListener.Get(btnGetChips).onClick = OnClickFunction;
	}

	private void OnImpactVideoCompleted( string rewardItemKey, bool skipped)
	{
		// Skipped videos report nothing.
		if (skipped == false)
		{
			CommonDefine.RewardType rt = CommonDefine.RewardType.Advertisement;
			
			// rt starts as Advertisement, so a type not matched below still reports the plain
			// advertisement reward.
			switch(this.m_watchVideoRewardType)
			{
			case WatchVideoType.Chip:
				rt = CommonDefine.RewardType.Advertisement;
				break;
				
			case WatchVideoType.Item:
				rt = CommonDefine.RewardType.Advertisement_CSItem;
				break;
				
			case WatchVideoType.Diamond:
				rt = CommonDefine.RewardType.Advertisement_Diamond;
				break;
			}
			
			SelroTo.Instance.NotifyADReward((int)rt);
		}
	}

	public void Play()
	{
		SetActive(true);
		
		AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Advertisement);
		
		// Other cost types leave both labels as they were.
		if (rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip) 
		{
			if (rewardInfo.rewardCost >= priceBig)
			{
				if (null != labelPrice) { labelPrice.gameObject.SetActive(false); }
				if (null != labelPriceBig) { labelPriceBig.gameObject.SetActive(true); labelPriceBig.text = Localization.instance.Get("Number", rewardInfo.rewardCost); }
			}
			else
			{
				if (null != labelPrice) { labelPrice.gameObject.SetActive(true); labelPrice.text = Localization.instance.Get("Number", rewardInfo.rewardCost); }
				if (null != labelPriceBig) { labelPriceBig.gameObject.SetActive(false); }
			}
		}
	}
	
	public new  void Stop()
	{
		SetActive(false);
	}

	private enum WatchVideoType
	{
		Chip = 0,
		Item = 1,
		Diamond = 2,
	}

	void OnClickFunction(GameObject go)
	{
		if (go == btnGetChips)
		{
			this.m_watchVideoRewardType = WatchVideoType.Chip;
		}
	}
}
