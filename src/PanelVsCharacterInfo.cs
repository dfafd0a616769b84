/*
 * Fills the rival's info card on the versus intro: name, picture, games played and won, win rate,
 * rank tier sprite and win streak.
 */
using UnityEngine;

public class PanelVsCharacterInfo : UIPopupPanel
{
    public UILabel labelName;
    public UITexture texProfile;
    public UILabel labelStat;
    public UILabel labelWinningRate;
    public UISprite spriteRankTier;
    public GameObject winningStreakObj;
    public UILabel labelWinningStreak;

    public void PlayIntro(BowlingPlayer player)
    {
        // In is called first, so the labels are filled after the panel has started coming in.
        In();

        labelName.text = UIUtility.SetLabelTextPossible(labelName, player.Name, player.UID);

        texProfile.mainTexture = player.ProfileTexture;

        labelStat.text = Localization.instance.Get("PanelVsCharacterInfo_Stat", player.PlayCount, player.WinCount);

        labelWinningRate.text = Localization.instance.Get("PanelVsCharacterInfo_WinningRate", player.WinPercent);

        string spriteName = RankManager.Instance.GetTierSpriteName(player.RankingTier);
        // An empty sprite name hides the tier icon; any other name shows it with that sprite.
        if (spriteName == string.Empty)
        {
            spriteRankTier.gameObject.SetActive(false);
        }
        else
        {
            spriteRankTier.gameObject.SetActive(true);
            spriteRankTier.spriteName = spriteName;
        }

        // A streak of one or less hides both the streak badge and its label.
        if (player.CurrentWinStreak > 1)
        {
            winningStreakObj.SetActive(true);
            labelWinningStreak.gameObject.SetActive(true);
            labelWinningStreak.text = player.CurrentWinStreak.ToString();
        }
        else
        {
            winningStreakObj.SetActive(false);
            labelWinningStreak.gameObject.SetActive(false);
        }

    }
}
