/*
 * Rating popup that shows a chip reward only when the shard config allows rewards. Its button
 * opens a URL, then after one second reports the rating and closes.
 */
using UnityEngine;
using System.Collections;

public class PanelPopupRate : UIPopupPanel
{
	public GameObject btnRate;

	public UILabel labelChip;
	public GameObject goChipSprite;
	public GameObject goChipLabel;
	public GameObject goRateLabel;
	public GameObject goRateLabelNoReward;

	void Awake()
	{
		UIEventListener.Get(btnRate).onClick = OnClickFunction;
	}

	protected override void OnIn (bool isFirstCall)
	{
		bool canReward = ShardConfigInfo.Instance.CanRecvReward;

		goChipSprite.SetActive(canReward);
		goChipLabel.SetActive(canReward);
		goRateLabel.SetActive(canReward);
		goRateLabelNoReward.SetActive(!canReward);

		if(canReward)
		{
			AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.Rate);
			// The count is the reward cost only when a Rate reward exists and is paid in chips;
			// otherwise it shows 0.
			int rewardCount = rewardInfo != null && rewardInfo.rewardCostType == CommonDefine.RewardCostType.Chip ? rewardInfo.rewardCost : 0;
			labelChip.text = Localization.instance.Get("Number", rewardCount);
		}
    }	
	
	void OnClickFunction(GameObject go)
    {
		if(btnRate == go)
		{
			Application.OpenURL(string.Empty);

			StartCoroutine(WaitAndNotifyStoreRate());
		}
    }

	IEnumerator WaitAndNotifyStoreRate()
	{
		// WaitForSeconds uses scaled time, and the coroutine stops if this object is disabled
		// first, in which case no rating is reported.
		yield return new WaitForSeconds(1.0f);

		SelroTo.Instance.NotifyStoreRate();

		Out ();
	}

}
