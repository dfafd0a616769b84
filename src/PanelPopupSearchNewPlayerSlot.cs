/*
 * Shows one found player in the search popup and lets the user send them an in-game friend invite.
 * Play fills the flag, Facebook picture and name from a CSearchPlayerInfo. It hides the add button
 * for existing friends and for the user's own account. A click records a display name on the
 * owning panel, sends the invite request and registers OnAddFriendRequest, which marks the player
 * invited and hides the button.
 */
using MelmeRen;
using UnityEngine;

public class PanelPopupSearchNewPlayerSlot : MonoBehaviour
{
    public UITexture texFlag = null;
    public UITexture texPicture = null;
    public GameObject goFacebookMark = null;
    public GameObject goNormalBG = null;
    public UILabel lblUsername = null;
    public GameObject btnAddFriends = null;

    private CSearchPlayerInfo m_info = null;
    private PanelPopupSearchNew m_panelSearchNew = null;
    
    
    private void Awake()
    {
        UIEventListener.Get(btnAddFriends).onClick = OnClickFunction;
    }
    
    public void Play(CSearchPlayerInfo info, PanelPopupSearchNew panelSearchNew)
    {
        m_info = info;
        m_panelSearchNew = panelSearchNew;

        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.strCountryCode);
        
        // A non-empty Facebook UID decides whether the profile picture is fetched. It also decides
        // whether the Facebook mark or the plain background shows.
        bool bIsFacebookUser = false == string.IsNullOrEmpty(info.strFacebookUID);
        
        if (true == bIsFacebookUser)
        {
            FacebookManager.Instance.GetUserProfileTexture(info.strFacebookUID, OnUserProfileTextureDelegate);
        }
        
        goFacebookMark.SetActive(bIsFacebookUser);
        goNormalBG.SetActive(!bIsFacebookUser);
        
        lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, info.strNickName, info.strUID);
        
        bool bAlreadyFriend = FriendManager.Instance.IsFriend(info.i32PID);
        bool bIsMine = AccountManager.Instance.PID == info.i32PID;
        btnAddFriends.SetActive(false == bAlreadyFriend && false == bIsMine);
        
        // The GameObject is named after the UID, and the name is what the sorted grid orders slots
        // by.
        name = string.Format("{0}", info.strUID);
    }
    
    #region Callback
    
    #region OnClick
    
    private void OnClickFunction(GameObject go)
    {
        if (btnAddFriends == go)
        {
            // Facebook players are named by nickname, others by UID.
            string friendName = string.Empty;
            if (string.IsNullOrEmpty(m_info.strFacebookUID))
            {
                friendName = m_info.strUID;
            }
            else
            {
                friendName = m_info.strNickName;
            }
            
            m_panelSearchNew.AddUserName = friendName;
            SelroTo.Instance.InviteInGameFriendReq(m_info.i32PID);
            PopupUI.Instance.SetAddFriendRequestDelegate(OnAddFriendRequest);
        }
    }
    
    #endregion
    
    private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        // The null check skips the assignment when the picture component is missing or, under
        // Unity's equality, already destroyed with its slot.
        if (true == success && null != texPicture)
        {
            texPicture.mainTexture = texture;
        }
    }
    
    private void OnAddFriendRequest()
    {
        FriendManager.Instance.InvitedFriend(m_info.i32PID);

        btnAddFriends.SetActive(false);
    }
    
    #endregion
}
