/*
 * Drives one friend row of the chip send/request list. Play shows one of four buttons, the active
 * or greyed send or request button. The choice depends on the mode and on whether the gift box
 * allows that action now. Play also loads the profile picture. A click blocks touches, then asks
 * Facebook to send a message to the friend. When that succeeds with at least one recipient, the
 * slot registers its ack handler and sends the gift-box request to the server. The ack handler
 * greys the button on success. On any result, it unregisters itself and releases the touch block.
 */
using MelmeRen;
using UnityEngine;

public class PanelPopupSendReqChipSlot : MonoBehaviour
{
    public GameObject btnSend;
    public GameObject btnRequest;
    public GameObject btnSendOff;
    public GameObject btnRequestOff;
    public UILabel m_LbName;
    public UITexture m_texProfile;

    private FriendInfo m_info;
	// Use this for initialization
	void Awake()
    {
        if (null != btnSend)
        {
            UIEventListener.Get(btnSend).onClick = OnClickFunction;
        }
        if (null != btnRequest)
        {
            UIEventListener.Get(btnRequest).onClick = OnClickFunction;
        }
    }
	
    // Use this for initialization
	void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update()
    {
	
	}

    /// <summary>
    /// Both accessors read m_info, so they are only valid after Play has run.
    /// </summary>
    public string facebookId
    {
        get
        {
            return m_info.facebookId;
        }
    }
    public string uid
    {
        get
        {
            return m_info.uid;
        }
    }

    public void Play(FriendInfo info, bool bIsSendPopup)
    {
        m_info = info;

        // In send mode both request buttons are hidden, and in request mode both send buttons are,
        // so after Play exactly one of the four objects is active.
        if (true == bIsSendPopup)
        {
            if (true == GiftBoxManager.Instance.CanSendChip(m_info.uid))
            {
                btnSend.SetActive(true); btnSendOff.SetActive(false);
                btnRequest.SetActive(false); btnRequestOff.SetActive(false);
            }
            else
            {
                btnSend.SetActive(false); btnSendOff.SetActive(true);
                btnRequest.SetActive(false); btnRequestOff.SetActive(false);
            }
        }
        else
        {
            if (true == GiftBoxManager.Instance.CanReqChip(m_info.uid))
            {
                btnRequest.SetActive(true); btnRequestOff.SetActive(false);
                btnSend.SetActive(false); btnSendOff.SetActive(false);
            }
            else
            {
                btnRequest.SetActive(false); btnRequestOff.SetActive(true); 
                btnSend.SetActive(false); btnSendOff.SetActive(false);
            }
        }

        LoadProfile();

        m_LbName.text = info.name;
    }

    /// <summary>
    /// 페이스북에 아이디 넘겨줌.
    /// </summary>
    void LoadProfile()
    {
        // Friends without a Facebook login get the default profile texture instead of a lookup.
        if (true == m_info.isFacebookLogin)
        {
            FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
        }
        else
        {
            m_texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }

    private void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        // Skips the assignment when the texture component is missing or already destroyed.
        if (true == success && null != m_texProfile)
        {
            m_texProfile.mainTexture = texture;
        }
    }

    #region OnClick

    private void OnClickFunction(GameObject go)
    {
        if (btnSend == go)
        {
            // The touch block opened here stays up until an ack handler or a failed Facebook call
            // closes it.
            UIPopupPanelManager.Instance.OpenTouchDefence(0.0f);
            FacebookManager.Instance.SendMsgToFriend(Localization.instance.Get("SendMsg_Title"), Localization.instance.Get("SendMsg_Msg"), m_info.facebookId, OnSendMsgToComplete);
        }
        else if (btnRequest == go)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(0.0f);
            FacebookManager.Instance.SendMsgToFriend(Localization.instance.Get("ReqMsg_Title"), Localization.instance.Get("ReqMsg_Msg"), m_info.facebookId, OnReqMsgToComplete);
        }
    }

    #endregion

    // 서버에게 데이터 전달
    void OnSendMsgToComplete(bool success, string[] inviteIds)
    {
        if (success == true)
        {
            int cnt = inviteIds.Length;
            // The server request is sent only when Facebook reports at least one recipient.
            if (cnt > 0)
            {
                // 보냈을 때 콜백 설정
                SelroTo.Instance.SetUpdateSendItemAckDelegate(UpdateSendChipAckDelegate);
                SelroTo.Instance.GiftBoxSendReq(m_info.uid, RewardType.Chip, -1);
            }
        }
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
        }
    }
    void OnReqMsgToComplete(bool success, string[] inviteIds)
    {
        if (success == true)
        {
            int cnt = inviteIds.Length;
            if (cnt > 0)
            {
                // 보냈을 때 콜백 설정
                SelroTo.Instance.SetUpdateReqItemAckDelegate(UpdateReqChipAckDelegate);
                SelroTo.Instance.GiftBoxPesterReq(m_info.uid, RewardType.Chip);
            }
        }
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
        }
    }

    /// <summary>
    /// On success, the send button is replaced by its greyed version and the server's time is
    /// stored against the uid. The handler is cleared and the touch block closed whether or not the
    /// server accepted.
    /// </summary>
    void UpdateSendChipAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime)
    {
        if (bResult == true)
        {
            btnSend.SetActive(false);
            btnSendOff.SetActive(true);
            GiftBoxManager.Instance.SetSendChipTime(strUID, ReqStaminaTime);
            PopupUI.Instance.OpenGiftChip(true);
        }

        SelroTo.Instance.SetUpdateSendItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }
    /// <summary>
    /// Mirrors UpdateSendChipAckDelegate for the request button and request time. It passes false
    /// to OpenGiftChip where the send path passes true.
    /// </summary>
    void UpdateReqChipAckDelegate(bool bResult, string strUID, System.DateTime ReqStaminaTime)
    {
        if (bResult == true)
        {
            btnRequest.SetActive(false);
            btnRequestOff.SetActive(true);
            GiftBoxManager.Instance.SetReqChipTime(strUID, ReqStaminaTime);
            PopupUI.Instance.OpenGiftChip(false);
        }

        SelroTo.Instance.SetUpdateReqItemAckDelegate(null);
        UIPopupPanelManager.Instance.CloseTouchDefence();
    }
}
