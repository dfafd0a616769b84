/*
 * Shows one challenge reward row: a rank, rank range or stage number next to a single reward icon
 * with its amount. Both Play overloads set the rank text and then call SetReward with a reward
 * type, item id and amount. SetReward turns off the reward containers it lists, then enables only
 * the container matching the reward type and writes its amount. The weekly overload also swaps the
 * rank label for a clear marker once the stage is cleared.
 */
using System;
using FacebookPlugin.Reward;
using MelmeRen;
using UnityEngine;
using BowlingPlugin.Common;
using OmniataManager;
using FacebookPlugin;
using FacebookPlugin.Leaderboard;
using LitJson;

public class PanelPopupChallengeRankingRewardSlot : MonoBehaviour
{

    public UILabel labelRank;

    public UILabel labelChip;
    public UILabel labelCash;
    public UILabel labelTicket;
    public UILabel labelDiamond;
    public UILabel labelStamina;
    public UILabel labelSizeUp;
    public UILabel labelNoGutter;
    public UILabel labelSplit;
    public UILabel labelRewind;
	public UILabel labelChar;


    public GameObject rewardChip;
    public GameObject rewardCash;
    public GameObject rewardTicket;
    public GameObject rewardDiamond;
    public GameObject rewardStamina;
    public GameObject rewardIngameItemSizeUp;
    public GameObject rewardIngameItemNoGutter;
    public GameObject rewardIngameSplit;
    public GameObject rewardIngameRewind;

	public UITexture texBall;
	public UITexture texChar;
	public GameObject ObjChar;
	public GameObject ObjBall;
	
	public GameObject ObjClear;
	
	void Start()
    {
    }

    void Update()
    {
    }

    public void Play(bool bIsClear, int nStageNum, WeeklyRewardInfo info)
    {
		// Weekly rewards put the stage number in the rank label. When the stage is cleared, the
		// label is hidden and ObjClear is shown instead, so the number stays set but is not
		// visible.
		labelRank.text = nStageNum.ToString();
	    labelRank.gameObject.SetActive(!bIsClear);
	    ObjClear.SetActive(bIsClear);
        SetReward(info.eRewardType, info.nRewardItemID, info.nRewardValue);
    }
	
	public void Play(RankingRewardInfo info)
    {
        // A range such as 4 to 10 goes through the localized Min_Max string with both bounds.
        // Equal bounds, such as 1 and 1, show just "1".
        if (info.conditionValueMin != info.conditionValueMax)
        {
            labelRank.text = Localization.instance.Get("PanelPopupChallengeRankingRewardSlot_Min_Max", info.conditionValueMin, info.conditionValueMax);
        }
        else
        {
			labelRank.text = info.conditionValueMin.ToString();
	    }
        
        SetReward(info.rewardType, info.rewardKey, info.rewardValue);
    }

    /// <summary>
    /// Disables the listed reward containers and the character and ball objects first, then enables
    /// the one chosen by eRewardType. i32ApplyItemID is read only by the Ball and Item cases. A
    /// reward type with no case leaves those containers off.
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
		ObjChar.SetActive(false);
        ObjBall.SetActive(false);

        switch(eRewardType)
        {
            case RewardType.Cash:
                {
                    rewardCash.SetActive(true);
                    // The "#,###" format groups thousands, so 1234567 becomes "1,234,567". A value
                    // of 0 produces an empty string, because # placeholders print nothing for
                    // zero.
                    labelCash.text = nRewardValue.ToString("#,###");
                    break;
                }
            case RewardType.Chip:
                {
                    rewardChip.SetActive(true);
                    labelChip.text = nRewardValue.ToString("#,###");
                    break;
                }
            case RewardType.Ticket:
                {
                    rewardTicket.SetActive(true);
                    labelTicket.text = nRewardValue.ToString("#,###");
                    break;
                }
            case RewardType.Diamond:
                {
                    rewardDiamond.SetActive(true);
                    labelDiamond.text = nRewardValue.ToString("#,###");
                    break;
                }
            case RewardType.Stamina:
                {
                    rewardStamina.SetActive(true);
                    labelStamina.text = nRewardValue.ToString("#,###");
                    break;
                }
            case RewardType.Ball:
            {
				// Ball rewards show the ball's icon from the downloaded "Ball" bundle instead of a
				// count. An id with no BallInfo leaves the ball objects hidden.
				BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(i32ApplyItemID);
                    
                if(info != null)
				{
                    ObjBall.SetActive(true);
					texBall.gameObject.SetActive(true);
                    texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(info.assetId));
				}
                break;
            }
            // The item id is compared with in-game item enum values, and the widget for the
            // matching item gets the formatted count. An id that matches none of the four checks
            // enables nothing.
            case RewardType.Item:
            {
				// 아이템(볼 제외)
				if(i32ApplyItemID == ((int)IngameItemType.Size_Up))
				{
					rewardIngameItemSizeUp.SetActive(true);
					labelSizeUp.text = nRewardValue.ToString("#,###");
				}
				else if(i32ApplyItemID == ((int)IngameItemType.NoGutter))
				{
					rewardIngameItemNoGutter.SetActive(true);
					labelNoGutter.text = nRewardValue.ToString("#,###");
				}
				else if(i32ApplyItemID == ((int)IngameItemType.Split))
				{
					rewardIngameSplit.SetActive(true);
					labelSplit.text = nRewardValue.ToString("#,###");
				}
				else if(i32ApplyItemID == ((int)IngameItemUseType.Nx_Undo))
				{
					rewardIngameRewind.SetActive(true);
					labelRewind.text = nRewardValue.ToString("#,###");
				}
				
                break;
            }
		}
    }
}
