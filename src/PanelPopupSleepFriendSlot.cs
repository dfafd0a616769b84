/*
 * Shows one inactive Facebook friend with flag, picture and name, plus a button that posts a
 * Facebook feed to wake them up. The name label waits in a coroutine until the friend's name has
 * been updated. After a successful feed, the slot asks its panel to delete it by GameObject name,
 * records the feed day and notifies the server.
 */
using System.Collections;
using UnityEngine;

public class PanelPopupSleepFriendSlot : MonoBehaviourObject
{
    public UITexture        texFlag = null;
    public UITexture        texPicture = null;
    public UILabel          lblUsername = null;
    public GameObject       btnMsgSend = null;

    private FriendInfo m_info = null;
    private PanelPopupSleepFriends m_panelPopupSleepFriends = null;
    
    
    private void Awake()
    {
        UIEventListener.Get(btnMsgSend).onClick = OnClickFunction;
    }

    void OnDisable()
    {
        // Stops the name-waiting loop when the slot is disabled; a stopped loop never fills the
        // label.
        StopAllCoroutines();
    }
    
    private IEnumerator UpdateNameLabel()
    {
        // Polls once per frame. If the name never updates, the loop runs until the object is
        // disabled.
        while (false == m_info.isUpdatedName)
        {
            yield return null;
        }
        
        lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, m_info.name, m_info.uid);
    }
    
    public void Play(FriendInfo info, PanelPopupSleepFriends panelPopupSleepFriends)
    {
        m_info = info;
        m_panelPopupSleepFriends = panelPopupSleepFriends;
        
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.countryCode);
        
        FacebookManager.Instance.GetUserProfileTexture(info.facebookId, OnUserProfileTextureDelegate);
        
        StartCoroutine(UpdateNameLabel());
        
        // The facebookId becomes the object name, which DeleteFriendSlot matches when called from
        // OnFacebookFeedComplete.
        name = info.facebookId;
    }
    
    #region Callback
    
    #region OnClick
    
    private void OnClickFunction(GameObject go)
    {
        if (btnMsgSend == go)
        {
            FacebookManager.Instance.Feed(Localization.instance.Get("SNSFeed_LinkURL")
                                        , Localization.instance.Get("SNSFeed_LinkName_WakeupFriend")
                                        , Localization.instance.Get("SNSFeed_Description_WakeupFriend")
                                        , Localization.instance.Get("SNSFeed_PictureUrl")
                                        , m_info.facebookId
                                        , OnFacebookFeedComplete);
        }
    }
    
    #endregion
    
    private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        if (true == success && null != texPicture)
        {
            texPicture.mainTexture = texture;
        }
    }
    
    private void OnFacebookFeedComplete(bool success)
    {
        if (true == success)
        {
            m_panelPopupSleepFriends.DeleteFriendSlot(name);
            FacebookManager.Instance.Save_FeedDayToFriend(m_info.facebookId);
            
            SelroTo.Instance.NotifyFacebookInviteQuiescenceFriends(m_info.facebookId);
        }
    }
    
    #endregion
}
