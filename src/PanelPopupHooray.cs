/*
 * Reward celebration popup: SetReward stores a cost type, amount and item id, and OnIn, which runs
 * when the popup opens, shows the matching icon and amount. SetReward must therefore be called
 * before the popup plays.
 */
using UnityEngine;

public class PanelPopupHooray : UIPopupPanel {

	public GameObject rewardChip = null;
	public GameObject rewardCash = null;
	public GameObject rewardTicket = null;
	public GameObject rewardDiamond = null;
	public UITexture texBall = null;
	public GameObject rewardItemSizeUp = null;
	public GameObject rewardItemNoGutter = null;
	public UILabel labelCost = null;
	
	private int m_costValue = 0;
	private int m_itemID = 0;
	/// <summary>
	/// Defaults to Chip, so opening without SetReward shows a chip icon with an amount of zero.
	/// </summary>
	private CommonDefine.RewardCostType m_rewardCostType = CommonDefine.RewardCostType.Chip;

	protected override void OnIn(bool isFirstCall)
	{
		rewardChip.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Chip);
		rewardCash.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Gold);
		rewardTicket.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Ticket);
		rewardDiamond.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Diamond);
		texBall.gameObject.SetActive(m_rewardCostType == CommonDefine.RewardCostType.Ball);
		// For consumables, item id 4 shows the SizeUp object and 5 the NoGutter object. Any other
		// id, or any non-consumable type, hides both.
		if(m_rewardCostType == CommonDefine.RewardCostType.ConsumeItem)
		{
			if(m_itemID == 4)
			{
				rewardItemSizeUp.SetActive(true);
				rewardItemNoGutter.SetActive(false);
			}
			else if(m_itemID == 5)
			{
				rewardItemSizeUp.SetActive(false);
				rewardItemNoGutter.SetActive(true);
			}
			else
			{
				rewardItemSizeUp.SetActive(false);
				rewardItemNoGutter.SetActive(false);
			}
		}
		else
		{
			rewardItemSizeUp.SetActive(false);
			rewardItemNoGutter.SetActive(false);
		}
		
		// Only Ball needs extra work: its icon texture is loaded from the ball's asset bundle by
		// the item id.
		switch(m_rewardCostType)
		{
		case CommonDefine.RewardCostType.Ball:
			BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(m_itemID);
			texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
			break;
		}
		
		labelCost.text = Localization.instance.Get("PopupHooray_CostValue", m_costValue);
	}
	
	public void SetReward(CommonDefine.RewardCostType rewardCostType, int cost, int itemID)
	{
		m_rewardCostType = rewardCostType;
		m_costValue = cost;
		m_itemID = itemID;
	}
}
