/*
 * Fills the level-up popup from the account's current level. It looks up that level's chip, gold
 * and ticket reward counts, shows one localized count label, and chooses between the chip layout
 * and the cash/ticket layout. The Facebook click handler posts a level-up feed when the player is
 * logged in and closes the popup once the feed succeeds.
 */
using UnityEngine;

public class PanelPopupLevelUp : UIPopupPanel
{
    /// <summary>
    /// Localized count texts of this many characters or more go to the long chip label instead of
    /// the normal one.
    /// </summary>
    const int chipLabelLongLength = 9;

    public GameObject btnFBShare;
    public GameObject btnTWShare;
    public UILabel labelLevel;
    public UILabel labelChipRewardCount;
    public UILabel labelChipRewardCountLong;
    public GameObject cashTicketObject;
    public UILabel labelCashTicketRewardCount;
    public GameObject chipObject;

    public GameObject chipCountObjectLong;
    public GameObject chipCountObject;

    public GameObject spriteFBShareChip;
    public GameObject spriteFBShareCash;
    public GameObject spriteFBShareTicket;

    public GameObject spriteTWShareChip;
    public GameObject spriteTWShareCash;
    public GameObject spriteTWShareTicket;

    public GameObject goFBShareBalloon;
    public GameObject goTWShareBalloon;

    public UILabel labelFBShareReward;
    public UILabel labelTWShareReward;

    private AccountPeriodicRewardInfo m_prevTwShareRewardInfo;

    protected override void OnIn(bool isFirstCall)
    {
        UIEventListener.Get(btnFBShare).onClick = OnClickFunction;
        UIEventListener.Get(btnTWShare).onClick = OnClickFunction;

        // 현재 레벨.
        labelLevel.text = AccountManager.Instance.Level.ToString();

        int chipRewardCount;
        int goldRewardCount;
        int ticketRewardCount;

        // 현재 레벨에 대한 레벨업 보상 검색.
        AccountInfoManager.Instance.GetLevelUpReward(AccountManager.Instance.Level, out chipRewardCount, out goldRewardCount, out ticketRewardCount);

        // One text serves every layout and is built from the largest of the three counts, e.g.
        // chip 0, gold 50, ticket 0 gives the text for 50.
        string rewardLabelText = Localization.instance.Get("PopupLevelUp_RewardCount", Mathf.Max(chipRewardCount, goldRewardCount, ticketRewardCount));

        if( chipRewardCount > 0 )
        {
            chipObject.SetActive(true);
            cashTicketObject.SetActive(false);

            bool isChipLabelLong = rewardLabelText.Length >= chipLabelLongLength;

            labelChipRewardCount.text = isChipLabelLong ? string.Empty : rewardLabelText;
            labelChipRewardCountLong.text = isChipLabelLong ? rewardLabelText : string.Empty;

            chipCountObject.SetActive(!isChipLabelLong);
            chipCountObjectLong.SetActive(isChipLabelLong);
        }

        // Checked after the chip block, so when chips and gold or tickets are both rewarded, the
        // cash/ticket layout wins and the chip object is hidden again.
        if( goldRewardCount > 0 || ticketRewardCount > 0 )
        {
            chipObject.SetActive(false);
            cashTicketObject.SetActive(true);

            labelCashTicketRewardCount.text = rewardLabelText;
        }

        // 현재는 멀티 버전에서 얻을 수 있는 보상 처리가 없음.
        btnTWShare.SetActive(false);
        goTWShareBalloon.SetActive(false);

        // Both share buttons are hidden on every entry, so the handlers registered above receive
        // no clicks from them.
        btnFBShare.SetActive(false);
        btnTWShare.SetActive(false);
    }

    protected override void OnOut()
    {
    }

    protected override void OnUpdate()
    {
    }

    void OnClickFunction(UnityEngine.GameObject go)
    {
        if (go == btnFBShare)
        {
            if (AccountManager.Instance.IsFacebookLogin)
            {
                FacebookManager.Instance.Feed(
                    Localization.instance.Get("SNSFeed_LinkURL"),
                    Localization.instance.Get("SNSFeed_LinkName_LevelUp"),
                    Localization.instance.Get("SNSFeed_Description_LevelUp", new object[] { AccountManager.Instance.Level }),
                    Localization.instance.Get("SNSFeed_PictureUrl"),
                    AccountManager.Instance.FacebookID,
                    OnFacebookFeedComplete);
            }
            else
            {
                // Without a Facebook login the click only starts a login with no callback; the
                // feed can be posted on a later click.
                FacebookManager.Instance.Login(null);
            }
        }
        else if (go == btnTWShare)
        {
        }
    }

    void OnFacebookFeedComplete(bool success)
    {
        // A failed feed leaves the popup open. Success notifies SelroTo, closes the popup and
        // records a "facebook" share with OmniataManager.
        if (success)
        {
            SelroTo.Instance.NotifyFacebookFeedMsg();
            Out();

            OmniataManager.OmniataManager.Instance.OmShare("facebook");
        }
    }
}
