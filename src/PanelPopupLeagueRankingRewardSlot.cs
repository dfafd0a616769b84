/*
 * Fills one row of the league reward list. Play writes the league's level range and name, takes
 * the first league reward from RankManager and hands it to SetReward. SetReward hides the reward
 * objects, then shows the one matching the reward type together with its amount. Ball rewards show
 * an icon texture instead of a count, and item rewards are told apart by the item key.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class PanelPopupLeagueRankingRewardSlot : MonoBehaviour
{
    public UILabel LabelLevel;
    public UILabel LabelLevelName;
    public UILabel labelChip;
    public UILabel labelCash;
    public UILabel labelTicket;
    public UILabel labelDiamond;
    public UILabel labelStamina;
    public UILabel labelSizeUp;
    public UILabel labelNoGutter;
    public UILabel labelSplit;
    public UILabel labelRewind;

    public UITexture texBall;

    public GameObject rewardChip;
    public GameObject rewardCash;
    public GameObject rewardTicket;
    public GameObject rewardDiamond;
    public GameObject rewardStamina;
    public GameObject rewardIngameItemSizeUp;
    public GameObject rewardIngameItemNoGutter;
    public GameObject rewardIngameSplit;
    public GameObject rewardIngameRewind;
    public GameObject rewardBall;

    void Start()
    {
    }

    void Update()
    {
    }

    public void Play(MyLeagueInfo pMyLeagueInfo)
    {
        this.LabelLevel.text = Localization.instance.Get("PanelPopupLeagueRankingInfo_Lev", pMyLeagueInfo.nLvMin, pMyLeagueInfo.nLvMax);
        // The name key is built by appending strName to a fixed prefix, so each league name needs
        // its own localization entry.
        this.LabelLevelName.text = Localization.instance.Get("PanelPopupLeagueRank_Label" + pMyLeagueInfo.strName);
        this.LabelLevelName.MakePixelPerfect();

        RankingRewardInfo reward = null;
        
        // Only the first entry is used; when the list is null or empty SetReward is not called, so
        // the reward objects keep whatever state they had before.
        List<RankingRewardInfo> rewardList = RankManager.Instance.GetRankReward(RankingType.League, pMyLeagueInfo.nID);
        if(rewardList != null && rewardList.Count > 0)
        {
            reward = rewardList[0];
        }

        if (reward != null)
        {
            SetReward(reward.rewardType, reward.rewardKey, reward.rewardValue);
        }
    }

    /// <summary>
    /// i32ApplyItemID is read only for Ball and Item rewards, as the ball id or the in-game item
    /// type; the other types use only nRewardValue.
    /// </summary>
    void SetReward(RewardType eRewardType, int i32ApplyItemID, long nRewardValue)
    {
        rewardChip.SetActive(false);
        rewardCash.SetActive(false);
        rewardTicket.SetActive(false);
        rewardDiamond.SetActive(false);
        rewardIngameItemSizeUp.SetActive(false);
        rewardIngameItemNoGutter.SetActive(false);
        rewardIngameSplit.SetActive(false);
        rewardStamina.SetActive(false);
        rewardBall.SetActive(false);

        if (eRewardType == RewardType.Cash)
        {
            rewardCash.SetActive(true);
            // The custom format adds group separators, e.g. 1234567 becomes 1,234,567 with a comma
            // separator; because it has no zero placeholder, a value of 0 yields an empty string.
            this.labelCash.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Chip)
        {
            rewardChip.SetActive(true);
            this.labelChip.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Ticket)
        {
            rewardTicket.SetActive(true);
            this.labelTicket.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Diamond)
        {
            rewardDiamond.SetActive(true);
            this.labelDiamond.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Stamina)
        {
            rewardStamina.SetActive(true);
            this.labelStamina.text = nRewardValue.ToString("#,###");
        }
        else if (eRewardType == RewardType.Ball)
        {
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
            // If EquipmentInfoManager does not know the ball id, this reward shows nothing.
            if (ballInfo != null)
            {
                rewardBall.SetActive(true);
                this.texBall.gameObject.SetActive(true);

                // The icon is fetched from the "Ball" asset group under a bundle name derived from
                // the ball's assetId; no count label is set for balls.
                this.texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
            }
        }
        else if (eRewardType == RewardType.Item)
        {
            // Item ids other than the four handled types show nothing for this reward.
            if (i32ApplyItemID == (int)InGameItemType.SizeUp)
            {
                rewardIngameItemSizeUp.SetActive(true);
                this.labelSizeUp.text = nRewardValue.ToString("#,###");
            }
            else if (i32ApplyItemID == (int)InGameItemType.NoGutter)
            {
                rewardIngameItemNoGutter.SetActive(true);
                this.labelNoGutter.text = nRewardValue.ToString("#,###");
            }
            else if (i32ApplyItemID == (int)InGameItemType.Split)
            {
                rewardIngameSplit.SetActive(true);
                this.labelSplit.text = nRewardValue.ToString("#,###");
            }
            else if (i32ApplyItemID == (int)InGameItemType.Rewind)
            {
                rewardIngameRewind.SetActive(true);
                this.labelRewind.text = nRewardValue.ToString("#,###");
            }
        }
    }
}
