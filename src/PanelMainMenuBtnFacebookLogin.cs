/*
 * Sets up the main-menu Facebook login button each time it is enabled. It switches between the
 * already-linked and first-login variants, reads the FacebookLogin reward, and shows the icon for
 * its cost type: chip, gold, ticket or ball. The amount goes to the chip label for chip rewards
 * and to the login label otherwise. The header key is built from the cost type's name.
 */
using UnityEngine;

public class PanelMainMenuBtnFacebookLogin : MonoBehaviour
{
    public GameObject alreadyLoginFacebookObject;
    public GameObject firstLoginFacebookObject;
    public GameObject objNoChipReward;
    public GameObject objChipReward;
    public GameObject spriteCash;
    public GameObject spriteTicket;
    public UITexture texBall;
    public UILabel labelLoginReward;
    public UILabel labelChipReward;
    public UILabel labelHead;

    void OnEnable()
    {
        alreadyLoginFacebookObject.SetActive(AccountManager.Instance.IsFacebookAccount);
        firstLoginFacebookObject.SetActive(!AccountManager.Instance.IsFacebookAccount);

        AccountRewardInfo rewawrdInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);

        // Exactly one of the two reward groups is active. Chip rewards use their own group; every
        // other type uses the shared group and gets its icon from the toggles below.
        objNoChipReward.SetActive(rewawrdInfo.rewardCostType != CommonDefine.RewardCostType.Chip);
        objChipReward.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Chip);

        spriteCash.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Gold);

        spriteTicket.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Ticket);

        texBall.gameObject.SetActive(rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Ball);

        int rewawrdNumber = rewawrdInfo != null ? rewawrdInfo.rewardCost : 0;

        if (rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Ball)
        {
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(rewawrdInfo.rewardItemId);
            // A ball reward loads the icon from that ball's asset bundle, found through the
            // reward's item id.
            texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
        }

        if (rewawrdInfo.rewardCostType == CommonDefine.RewardCostType.Chip)
        {
            labelChipReward.text = Localization.instance.Get("Number", rewawrdNumber);
        }
        else
        {
            labelLoginReward.text = Localization.instance.Get("Number", rewawrdNumber);
        }

        // The key ends with the enum name, so a Ticket reward reads the key
        // "Mainmenu_LoginRewardHead_Ticket".
        labelHead.text = Localization.instance.Get("Mainmenu_LoginRewardHead_" + rewawrdInfo.rewardCostType.ToString());
    }
}
