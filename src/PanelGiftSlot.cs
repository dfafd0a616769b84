/*
 * Fills in and runs one row of the gift box list. A row is either a received gift or a pester,
 * which is a request from a friend. Play chooses SetGiftBox or SetPesterBox. Both store the gift's
 * IDs, fill in the sender's name, message and picture, choose the reward icon, and for gifts that
 * expire, store the expiry time and show the time left. Update then refreshes that countdown every
 * two seconds against server time. When the time runs out, it removes the gift through
 * GiftBoxManager and asks the owning list to drop the row. Clicks send a receive request, with a
 * stamina-cap check and an analytics event for answered pesters.
 */
using UnityEngine;

public class PanelGiftSlot : MonoBehaviourObject
{
    /// <summary>
    /// Position of this row in the owning list. It is sent with receive requests and used to remove
    /// the row when the gift expires.
    /// </summary>
    int     m_nSlotIndex;
    /// <summary>
    /// Gift index used to identify the gift in the receive and remove calls.
    /// </summary>
    long    m_nGiftSendIndex;
    int     m_nItemID;
    /// <summary>
    /// True when the gift has no expiry; this makes Update skip the countdown.
    /// </summary>
    bool    m_bUnlimitTime = false;
    /// <summary>
    /// Seconds gathered since the last countdown refresh. It is reset to 0 when a gift is loaded
    /// and after each refresh.
    /// </summary>
    float   m_fUpdateTime;

    public UILabel m_LabelName;
    public UILabel m_LabelDesc;
    public UILabel m_LabelItemCount;
    public UILabel m_LabelRemainTime;
    public UITexture m_TxtProfile;
    public UISprite m_SpriteItem;
    public UITexture m_TxtItem;

    public GameObject ObjCharBG;
    public GameObject btnOpen;
    public GameObject btnSend;

    /// <summary>
    /// Owning list, set through SetPanelPopupGiftList and cleared on disable. After a disable it
    /// must be set again before an expired row can remove itself from the list.
    /// </summary>
    PanelInfoBox m_pPanelPopupGiftList = null;

    /// <summary>
    /// Set only by SetGiftBox, for stamina rewards. It makes a click check the stamina cap before
    /// claiming.
    /// </summary>
    bool m_bIsStaminaType = false;
    MelmeRen.RewardType m_RewardType;
    string m_strSenderUID;
    /// <summary>
    /// Copied from the gift info and passed back in GiftBoxRecvReq.
    /// </summary>
    bool m_bIsPester;

    #region UI 수정 slide
    /// <summary>
    /// 수정일 : 20150123 / 유효기간 업데이트
    /// </summary>
    private System.DateTime m_RemainTime = System.DateTime.MinValue;
    /// <summary>
    /// Last remaining time written to the label; the countdown rewrites the text only when a new
    /// value differs from it.
    /// </summary>
    private System.TimeSpan m_lastUpdateTime = System.TimeSpan.Zero;
    #endregion

    void Awake()
    {
        UIEventListener.Get(btnOpen).onClick = OnClickFunction;
        UIEventListener.Get(btnSend).onClick = OnClickFunction;
    }

    // Use this for initialization
    void Start()
    {
        
    }

    void OnDisable()
    {
        // The list reference lasts only while the row is enabled.
        m_pPanelPopupGiftList = null;
    }

    void Update()
    {
        UpdateRemainTime();
    }

    #region UI 수정 slide
    private System.TimeSpan GetUpdateRemainTime(System.DateTime dtExpireDate)
    {
        // Positive while the gift is still valid; zero or negative once server time has reached
        // the expiry.
        return (dtExpireDate - SelroTo.Instance.ServerTime);
    }
    #endregion

    void UpdateRemainTime()
    {
        // Gifts that never expire skip the countdown completely.
        if (m_bUnlimitTime == true)
            return;

        // Limits refreshes to one every two seconds of frame time. The counter is reset to 0
        // instead of having 2 subtracted, so any extra time beyond two seconds is dropped.
        m_fUpdateTime += Time.deltaTime;
        if (m_fUpdateTime < 2.0f)
            return;
        m_fUpdateTime = 0;

        #region UI 수정 slide
        /// <summary>
        /// 수정일 : 20150123 / 유효기간 업데이트
        /// </summary>

        System.TimeSpan date = GetUpdateRemainTime(m_RemainTime);
        // With 1 day 3 hours left, TotalDays is at least 1, so the days/hours string is filled
        // with 1 and 3. With 5 hours 20 minutes left, the hours/minutes string is filled with 5
        // and 20.
        if (date.TotalSeconds > 0)
        {
            // Skips the localization lookup when the time left equals the value last shown.
            if (m_lastUpdateTime != date)
            {
                if (date.TotalDays < 1)
                {
                    m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime", new object[] { date.Hours, date.Minutes });
                }
                else
                {
                    m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime2", new object[] { date.Days, date.Hours });
                }
                m_lastUpdateTime = date;           
            }
        }
        else
        {
            // Expired: the label shows zero time, and the gift is removed through GiftBoxManager
            // only while one of its action buttons is still visible.
            m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime", 0, 0);

            if( btnOpen.activeSelf == true || btnSend.activeSelf == true)
                GiftBoxManager.Instance.RemoveGiftBox(m_nGiftSendIndex);

            // Without an owner list the row is not removed, and this expired branch runs again at
            // each two-second check.
            if (null != m_pPanelPopupGiftList)
            {
                m_pPanelPopupGiftList.RemoveSlot(m_nSlotIndex);
            }
        }
         #endregion
    }

    void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        // Callback for the Facebook profile request. A failed load, or a missing texture field,
        // leaves the current picture in place.
        if (success && m_TxtProfile != null)
        {
            m_TxtProfile.mainTexture = texture;
        }
    }

	public void SetPanelPopupGiftList(PanelInfoBox pPanelPopupGiftList)
    {
        m_pPanelPopupGiftList = pPanelPopupGiftList;
    }

    public void Play(int nSlotIndex, MelmeRen.CGiftBoxInfo info)
    {
        // Stored before branching because the click handler sends it with the receive request for
        // either kind of row.
        m_bIsPester = info.bIsPester;
        if (info.bIsPester)
        {
            SetPesterBox(nSlotIndex, info);
        }
        else
        {
            SetGiftBox(nSlotIndex, info);
        }
    }

    public void SetPesterBox(int nSlotIndex, MelmeRen.CGiftBoxInfo info)
    {
        // Restarts the refresh timer for the new gift, so the first countdown update in Update
        // comes two seconds after loading.
        m_fUpdateTime = 0;

        m_nSlotIndex = nSlotIndex;
        m_nGiftSendIndex = info.i64GiftIdx;
        m_nItemID = info.i32ItemID;
        m_RewardType = info.rewardType;
        m_strSenderUID = info.strSenderUID;

        // Pester rows hide all reward visuals first and show only the send button; the icon sprite
        // is turned back on further down.
        m_SpriteItem.gameObject.SetActive(false);
        m_TxtItem.gameObject.SetActive(false);
        ObjCharBG.SetActive(false);
        btnOpen.SetActive(false);
        btnSend.SetActive(true);

        #region UI 수정 slide
		/// <summary>
		/// 수정일 : 20150123 / 유효기간
		/// </summary>
		if( info.bCanExpired )
		{
            // Pesters that expire show the time left immediately instead of waiting two seconds
            // for Update.
            m_LabelRemainTime.gameObject.SetActive(true);

            #region util
            m_RemainTime = info.dtExpireDate;
            System.TimeSpan date = GetUpdateRemainTime(m_RemainTime);
            // If the expiry has already passed, the label keeps its earlier text here, and Update
            // handles the expiry at its next refresh.
            if (date.TotalSeconds > 0)
            {
                if (date.TotalDays < 1)
                {
                    m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime", new object[] { date.Hours, date.Minutes });
                }
                else
                {
                    m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime2", new object[] { date.Days, date.Hours });
                }
                m_lastUpdateTime = date;
            }
            #endregion
            // This flag decides whether Update runs the countdown for this row.
            m_bUnlimitTime = false;
		}
		else
		{
            m_LabelRemainTime.gameObject.SetActive(false);

            m_bUnlimitTime = true;
		}
        #endregion
        
        // The count text is written without changing the label's visibility, even when the count
        // is zero.
        m_LabelItemCount.text = Localization.instance.Get("PanelPopupGiftbox_RewardValue", info.i32ItemCnt);

        // Only chip and stamina pesters get their own icon; for any other reward type the sprite
        // is turned on with whatever name it already had.
        m_SpriteItem.gameObject.SetActive(true);
        if (info.rewardType == MelmeRen.RewardType.Chip)
        {
            m_SpriteItem.spriteName = "GiftBoxChipIcon";
        }
        else if (info.rewardType == MelmeRen.RewardType.Stamina)
        {
            m_SpriteItem.spriteName = "GiftBoxHeartIcon";
        }

        // The picture, name and message are filled in only when the sender is a known friend;
        // otherwise the row keeps its earlier values.
        FriendInfo userInfo = FriendManager.Instance.GetFriendInfo(info.strSenderUID);
        if (userInfo != null)
        {
            // Facebook users get their picture later through GetUserProfileTextureCallback; other
            // users get the default picture right away.
            if (userInfo.isFacebookLogin == true)
                FacebookManager.Instance.GetUserProfileTexture(userInfo.facebookId, GetUserProfileTextureCallback);
            else
            {
                m_TxtProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
            }
            m_LabelName.text = userInfo.name;
            m_LabelDesc.text = info.strMessage;
        }
    }

    public void SetGiftBox(int nSlotIndex, MelmeRen.CGiftBoxInfo info)
    {
        // Same setup as SetPesterBox, except the open button is shown instead of send, and the
        // icon stays hidden until a reward type or item ID is matched below.
        m_fUpdateTime = 0;

        m_nSlotIndex = nSlotIndex;
        m_nGiftSendIndex = info.i64GiftIdx;     
        m_nItemID = info.i32ItemID;
        m_RewardType = info.rewardType;
        m_strSenderUID = info.strSenderUID;

        btnOpen.SetActive(true);
        btnSend.SetActive(false);

        m_SpriteItem.gameObject.SetActive(false);
        m_TxtItem.gameObject.SetActive(false);
        ObjCharBG.SetActive(false);

        #region UI 수정 slide
		/// <summary>
		/// 수정일 : 20150123 / 유효기간
		/// </summary>
        if (true == info.bCanExpired)
		{
            m_LabelRemainTime.gameObject.SetActive(true);

            #region util
            m_RemainTime = info.dtExpireDate;
            System.TimeSpan date = GetUpdateRemainTime(m_RemainTime);
            if (date.TotalSeconds > 0)
            {
                if (date.TotalDays < 1)
                {
                    m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime", new object[] { date.Hours, date.Minutes });
                }
                else
                {
                    m_LabelRemainTime.text = Localization.instance.Get("PanelPopupGiftList_RemainTime2", new object[] { date.Days, date.Hours });
                }
                m_lastUpdateTime = date;
            }
            #endregion

            m_bUnlimitTime = false;
		}
		else
		{
            m_LabelRemainTime.gameObject.SetActive(false);
            
            m_bUnlimitTime = true;
		}
        #endregion
		
        // Counts of zero or less hide the amount label.
        if (info.i32ItemCnt > 0)
        {
            m_LabelItemCount.gameObject.SetActive(true);
            m_LabelItemCount.text = Localization.instance.Get("PanelPopupGiftbox_RewardValue", info.i32ItemCnt);
        }
        else
        {
            m_LabelItemCount.gameObject.SetActive(false);
        }

        FriendInfo userInfo = FriendManager.Instance.GetFriendInfo(info.strSenderUID);
        if (userInfo != null)
        {
			if( userInfo.isFacebookLogin == true )
				FacebookManager.Instance.GetUserProfileTexture(userInfo.facebookId, GetUserProfileTextureCallback);
			else
			{				
				m_TxtProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
            }
            m_LabelName.text = userInfo.name;
            m_LabelDesc.text = info.strMessage;
        }
        else
        {
            // A sender who is not a known friend is shown with the admin string; the profile
            // picture keeps whatever it showed before.
            m_LabelName.text = Localization.instance.Get("PanelPopupGiftList_Admin");
            m_LabelDesc.text = info.strMessage;
        }

        // Reset for each gift so a reused row that last showed a stamina gift does not keep the
        // stamina check.
        m_bIsStaminaType = false;
        // Reward types are checked first; the item ID decides the icon only when none of these
        // types match.
        if (info.rewardType == MelmeRen.RewardType.Cash)
        {
            m_SpriteItem.gameObject.SetActive(true);
            m_SpriteItem.spriteName = "GiftBoxCashIcon";
        }
        else if (info.rewardType == MelmeRen.RewardType.Chip)
        {
            m_SpriteItem.gameObject.SetActive(true);
            m_SpriteItem.spriteName = "GiftBoxChipIcon";
        }
        else if (info.rewardType == MelmeRen.RewardType.Ticket)
        {
            m_SpriteItem.gameObject.SetActive(true);
            m_SpriteItem.spriteName = "GiftBoxTicketIcon";
        }
        else if (info.rewardType == MelmeRen.RewardType.Diamond)
        {
            m_SpriteItem.gameObject.SetActive(true);
            m_SpriteItem.spriteName = "GiftBoxDiamondIcon";
        }
        else if (info.rewardType == MelmeRen.RewardType.Stamina)
        {
            m_bIsStaminaType = true;
            m_SpriteItem.gameObject.SetActive(true);
            m_SpriteItem.spriteName = "GiftBoxHeartIcon";
        }
        else if (info.i32ItemID < 1000)
        {
            if (info.i32ItemID == 4)
            {
                m_SpriteItem.gameObject.SetActive(true);
                m_SpriteItem.spriteName = "GiftBoxSizeUpIcon";
            }
            else if (info.i32ItemID == 5)
            {
                m_SpriteItem.gameObject.SetActive(true);
                m_SpriteItem.spriteName = "GiftBoxNoGutterIcon";
            }
            else if (info.i32ItemID == 6)
            {
                m_SpriteItem.gameObject.SetActive(true);
                m_SpriteItem.spriteName = "GiftBoxSplitIcon";
            }
            else if (info.i32ItemID == 100)
            {
                m_SpriteItem.gameObject.SetActive(true);
                m_SpriteItem.spriteName = "GiftBoxRewindIcon";
            }
        }
        else
        {
            // IDs of 1000 and above are grouped by thousands. For example, 1234 / 1000 gives
            // category 1, which is looked up as a ball and shown with its downloaded icon texture.
            // Other categories show no icon.
            int itemCategory = info.i32ItemID / 1000;
            if (itemCategory == 1)
            {
                // If there is no ball info for the ID, the texture view stays hidden.
                BallInfo pInfo = EquipmentInfoManager.Instance.GetBallInfo(info.i32ItemID);
                if (pInfo != null)
                {
                    m_TxtItem.gameObject.SetActive(true);
                    m_TxtItem.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball", AssetBundleDefine.BallIconAssetBundleName(pInfo.assetId));
                }
            }
        }
    }

    private void OnClickFunction(GameObject go)
    {
        // Both buttons claim the gift. For stamina gifts, the full-stamina popup opens instead
        // when the player is already at or above the cap.
        if (go == btnOpen || go == btnSend)
        {
            if (m_bIsStaminaType == true)
            {
                if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
                {
                    PopupUI.Instance.OpenFullStamina();
                }
                else
                {
                    SelroTo.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
                }
            }
            else
            {
                // Answering a known friend's pester also logs an analytics event that names chip
                // or heart; this happens before the receive request below.
                if (go == btnSend)
                {
                    FriendInfo finfo = FriendManager.Instance.GetFriendInfo(m_strSenderUID);
                    if (finfo != null)
                    {
                        if (m_RewardType == MelmeRen.RewardType.Chip)
						{
							OmniataManager.OmniataManager.Instance.OmGiftRequest("answer_to_request", "chip", AccountManager.Instance.UID, m_strSenderUID);
						}
						else if (m_RewardType == MelmeRen.RewardType.Stamina)
						{
							OmniataManager.OmniataManager.Instance.OmGiftRequest("answer_to_request", "heart", AccountManager.Instance.UID, m_strSenderUID);
						}
                    }
                }

                // Every click on a gift that is not a stamina gift sends the receive request,
                // whether or not an analytics event was logged.
                SelroTo.Instance.GiftBoxRecvReq(m_nGiftSendIndex, m_nSlotIndex, m_bIsPester);
            }
        }
    }

}
