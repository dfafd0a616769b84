/*
 * Shows up to three rewards for the single ranking. Play fetches the reward list for the single
 * ranking with argument 0. For each of the first three entries, UpdateReward turns on only the
 * icon that matches the reward type and writes the formatted amount into the same slot index.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class PanelGameTopSingleReward : MonoBehaviour
{
    public GameObject[] spriteChip = null;
    public GameObject[] spriteCash = null;
    public GameObject[] spriteTicket = null;
    public GameObject[] spriteItem = null;
	public UILabel[]	labelAmount = null;

	public void Play()
	{
        List<RankingRewardInfo> listReward = RankManager.Instance.GetRankReward(RankingType.Single, 0);
        if (listReward != null)
        {
            // Entries after the third are ignored. A list shorter than three leaves the remaining
            // slots as they were.
            for (int i = 0; i < listReward.Count && i < 3; i++)
            {
                RankingRewardInfo rewardInfo = listReward[i];

                UpdateReward(rewardInfo, i);
            }
        }
	}

    void UpdateReward(RankingRewardInfo info, int idx)
    {
        spriteChip[idx].SetActive(info.rewardType == RewardType.Chip);
		spriteCash[idx].SetActive(info.rewardType == RewardType.Cash);
		spriteTicket[idx].SetActive(info.rewardType == RewardType.Ticket);
		spriteItem[idx].SetActive(info.rewardType == RewardType.Item);

		labelAmount[idx].text = Localization.instance.Get("Number", info.rewardValue);
	}
}
