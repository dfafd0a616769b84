/*
 * Sets up the main-menu like button from the FacebookLikeIt reward each time it is enabled. The
 * cost type decides which group and icon are active, the amount goes to the chip or cash label,
 * and the header key is "Mainmenu_LikeRewardHead_" followed by the cost type name.
 */
using UnityEngine;

public class PanelMainMenuBtnLike : MonoBehaviour 
{
    public GameObject objNoChipReward;
    public GameObject objChipReward;
    public GameObject spriteCash;
    public GameObject spriteTicket;
    public UITexture texBall;
    public UILabel labelCashReward;
    public UILabel labelChipReward;
    public UILabel labelHead;

	void OnEnable()
	{
		AccountRewardInfo rewawrdInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLikeIt);

        // Chip rewards show their own group. Gold, Ticket and Ball rewards share the other group
        // and differ only by the icon switched on below.
        objNoChipReward.SetActive(rewawrdInfo.rewardCostType != CommonDefine.RewardCostType.Chip);
        objChipReward.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Chip);

        spriteCash.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Gold);

        spriteTicket.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);

        texBall.gameObject.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Ball);

        int rewawrdNumber = rewawrdInfo != null ? rewawrdInfo.rewardCost : 0;

        // For a ball reward, the texture comes from that ball's icon asset bundle, found through
        // the reward item id.
        if (rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Ball)
        {
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(rewawrdInfo.rewardItemId);
            texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
        }

        if (rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Chip)
        {
            labelChipReward.text = Localization.instance.Get("Number", rewawrdNumber);
        }
        else
        {
            // Every non-chip amount, not only cash, is written to labelCashReward.
            labelCashReward.text = Localization.instance.Get("Number", rewawrdNumber);
        }

        labelHead.text = Localization.instance.Get("Mainmenu_LikeRewardHead_" + rewawrdInfo.rewardCostType.ToString());
	}
}
