/*
 * Sets up one reward slot on the mission progress graph: turns on only the icon for the reward's
 * type, and turns on the clear ring when PanelPopupMissionClear marks this slot as the current
 * progress.
 */
using UnityEngine;

public class PanelPopupMissionClearRewardSlot : MonoBehaviourObject
{
    public GameObject goCash;
    public GameObject goChip;
    public GameObject goSizeup;
    public GameObject goTicket;
    public GameObject goDiamond;

    public GameObject goClearRing;

    public void Play(MissionRewardInfo info, bool isCurrentClear)
    {
        goCash.SetActive(info.rewardType == CommonDefine.RewardCostType.Gold);
        goChip.SetActive(info.rewardType == CommonDefine.RewardCostType.Chip);
        goSizeup.SetActive(info.rewardType == CommonDefine.RewardCostType.ConsumeItem);
        goTicket.SetActive(info.rewardType == CommonDefine.RewardCostType.Ticket);
        goDiamond.SetActive(info.rewardType == CommonDefine.RewardCostType.Diamond);

        goClearRing.SetActive(isCurrentClear);
    }
}
