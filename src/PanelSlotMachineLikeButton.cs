/*
 * Fills the like-reward panel from the FacebookLikeIt reward info each time it is enabled. The
 * cost type picks which elements show. Chips get their own panel; otherwise the shared panel shows
 * a cash sprite for gold, a ticket sprite for tickets, or the ball's icon texture for balls.
 */
using UnityEngine;

public class PanelSlotMachineLikeButton : MonoBehaviour
{
    public GameObject objNoChipReward;
    public GameObject objChipReward;
    public GameObject spriteCash;
    public GameObject spriteTicket;
    public UITexture texBall;

    public UILabel labelReward;
    public UILabel labelChipReward;
    public UILabel labelHead;

    void OnEnable()
    {
        AccountRewardInfo info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLikeIt);
        objNoChipReward.SetActive(info.rewardCostType != CommonDefine.RewardCostType.Chip);
        objChipReward.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Chip);
        spriteCash.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Gold);
        spriteTicket.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ticket);
        texBall.gameObject.SetActive(info.rewardCostType == CommonDefine.RewardCostType.Ball);

        int cost = (info != null)
            ? info.rewardCost
            : 0;

        if (info.rewardCostType == CommonDefine.RewardCostType.Ball)
        {
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.rewardItemId);
            // The ball icon comes from the downloaded ball asset bundle named by the ball's asset
            // id.
            texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
        }

        if (info.rewardCostType == CommonDefine.RewardCostType.Chip)
        {
            labelChipReward.text = Localization.instance.Get("Number", cost);
        }
        else
        {
            labelReward.text = Localization.instance.Get("Number", cost);
        }
        
        // The heading key ends with the cost type's enum name, for example
        // SlotMachine_LikeRewardHead_Gold.
        labelHead.text = Localization.instance.Get("SlotMachine_LikeRewardHead_" + info.rewardCostType);
    }
}
