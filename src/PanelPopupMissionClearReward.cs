/*
 * Shows the popup's current mission reward: the icon matching the reward type is turned on, and
 * the amount is written to that type's label as a localized "NumberX" text.
 */
using UnityEngine;

public class PanelPopupMissionClearReward : MonoBehaviourObject
{
    public GameObject goCash;
    public GameObject goChip;
    public GameObject goSizeup;
    public GameObject goTicket;
    public GameObject goDiamond;

    public UILabel labelCash;
    public UILabel labelChip;
    public UILabel labelSizeup;
    public UILabel labelTicket;

    public void Play(MissionRewardInfo info)
    {
        goCash.SetActive(info.rewardType == CommonDefine.RewardCostType.Gold);
        goChip.SetActive(info.rewardType == CommonDefine.RewardCostType.Chip);
        // ConsumeItem rewards are shown with the size-up icon and label.
        goSizeup.SetActive(info.rewardType == CommonDefine.RewardCostType.ConsumeItem);
        goTicket.SetActive(info.rewardType == CommonDefine.RewardCostType.Ticket);
        goDiamond.SetActive(info.rewardType == CommonDefine.RewardCostType.Diamond);

        string rewardText = Localization.instance.Get("NumberX", info.amount);

        switch (info.rewardType)
        {
            case CommonDefine.RewardCostType.Gold:
                labelCash.text = rewardText;
                break;
            case CommonDefine.RewardCostType.Chip:
                labelChip.text = rewardText;
                break;
            case CommonDefine.RewardCostType.ConsumeItem:
                labelSizeup.text = rewardText;
                break;
            case CommonDefine.RewardCostType.Ticket:
                labelTicket.text = rewardText;
                break;
            // Diamond and any other type get no label, so a diamond reward shows its icon without
            // the amount.
            default:
                break;
        }
    }
}
