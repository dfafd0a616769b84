/*
 * Fills the stage detail labels from a StageInfo: the rules with the frame count, the winning
 * rules, the prize and the rental fee. The transform is then set to playLocalScale.
 */
using UnityEngine;

public class PanelStageSelectStageSlotInfo : MonoBehaviourObject
{
    public UILabel labelRules;
    public UILabel labelWinningRules;
    public UILabel labelPrize;
    public UILabel labelRentalFee;
    public Vector3 playLocalScale = new Vector3(0.0f, 1.0f, 1.0f);

    public void Play(StageInfo stageInfo)
    {
        // 게임 규칙 설명
        {
            labelRules.text = Localization.instance.Get("StageSelect_Info_Rules", stageInfo.maxFrame);
        }

        // 승리 규칙 설명
        {
            labelWinningRules.text = Localization.instance.Get("StageSelect_Info_Winning");
        }

        // 상금
        {
            labelPrize.text = Localization.instance.Get("Number", stageInfo.winChip);
        }

        // 수수료
        {
            // The fee is the share of winnings not paid out; a winChipPercent of 0.9 gives (1 −
            // 0.9) × 100 = 10.
            float percentRental = (1.0f - stageInfo.winChipPercent) * 100.0f;
            // A payout of 100% or more gives zero or less, and the fee label is left empty.
            if (percentRental > 0.0f)
            {
                labelRentalFee.text = Localization.instance.Get("StageSelect_Info_RentalFee", percentRental);
            }
            else
            {
                labelRentalFee.text = string.Empty;
            }
        }

        _transform.localScale = playLocalScale;
    }
}
