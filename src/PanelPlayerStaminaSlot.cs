/*
 * A friend row for sending or requesting stamina. Play stores the friend and reward type, loads
 * the profile picture and turns each button on or off according to GiftBoxManager. A click raises
 * a touch guard and sends a Facebook message. If the message succeeds, an acknowledgment handler
 * is registered with SelroTo and the gift-box send or pester request follows; if it fails, the
 * guard is lifted. The handler clears itself, lifts the guard, and on success switches the button
 * off, records the returned time and opens the heart popup.
 */
using UnityEngine;
using System;
using MelmeRen;


public class PanelPlayerStaminaSlot : MonoBehaviour {
    public RewardType m_RewardType;
	public GameObject	btnSendStamina;
	public GameObject	btnRequestStamina;
	
    public GameObject	btnSendStaminaOff;
	public GameObject	btnRequestStaminaOff;
	
	public UILabel m_LbName;
	public UITexture m_texFlag;
	public UITexture m_texProfile;
	
    public UILabel m_LbStage;
    public UILabel m_LbSendStaminaTime;
    public UILabel m_LbReqStaminaTime;
    
    private FriendInfo	m_info;
	
	void Awake () {
		UIEventListener.Get(btnSendStamina).onClick       = OnClickFunction;
		UIEventListener.Get(btnRequestStamina).onClick    = OnClickFunction;
	}
	
	void Start () {
	}
	
	void Update () {
	}
	
	/// <summary>
	/// Gives the time left until the expiry by server clock, negative once it has passed; for
	/// example, an expiry at 12:00 with the server at 11:45 gives 15 minutes.
	/// </summary>
	TimeSpan  GetUpdateRemainTime(DateTime dtExpireDate)
	{
		DateTime ServerTime = SelroTo.Instance.ServerTime;
		return dtExpireDate - ServerTime;
	}
	
	// 친구 목록 갱신.
	public void Play(FriendInfo info, RewardType rewardType) {
        m_info = info;
        m_RewardType = rewardType;
        
        LoadProfile();
        
		m_LbName.text           = info.name;
		m_texFlag.mainTexture   = AccountInfoManager.LoadFlagTexture(info.countryCode);
		
		if(GiftBoxManager.Instance.CanSendStamina(m_info.uid))
		{
			btnSendStamina.SetActive(true);
			btnSendStaminaOff.SetActive(false);
		}
		else
		{
			btnSendStamina.SetActive(false);
			btnSendStaminaOff.SetActive(true);	
		}
		
		if(GiftBoxManager.Instance.CanReqStamina(m_info.uid))
		{
			btnRequestStamina.SetActive(true);
			btnRequestStaminaOff.SetActive(false);
		}
		else
		{
			btnRequestStamina.SetActive(false);
			btnRequestStaminaOff.SetActive(true);	
		}
	}
	
	void LoadProfile()
	{
		// Only friends flagged as logged in with Facebook get a downloaded picture, which keeps
		// the current texture until the callback arrives; all others get the default texture at
		// once.
		if( m_info.isFacebookLogin ) 
		{
			FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback);
		}
		else
		{
			m_texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture as Texture;
		}
	}
	
	void GetUserProfileTextureCallback(bool success, Texture2D texture)
    {
        if(success && m_texProfile != null)
        {
            m_texProfile.mainTexture = texture;
        }
    }
         
	// 버튼 이벤트.
	void OnClickFunction( GameObject go ) {
		if( go == btnSendStamina)
        {
            // The touch guard blocks further input until the message callback or the server
            // acknowledgment lifts it.
            UIPopupPanelManager.Instance.OpenTouchDefence(0f);
            FacebookManager.Instance.SendMsgToFriend(	Localization.instance.Get("SendHeartMsg_Title"), 
													Localization.instance.Get("SendHeartMsg_Msg"), 
													m_info.facebookId, 
													OnSendMsgToComplete);
		}
        else if( go == btnRequestStamina)
        {
            UIPopupPanelManager.Instance.OpenTouchDefence(0f);
            FacebookManager.Instance.SendMsgToFriend(	Localization.instance.Get("ReqHeartMsg_Title"), 
													Localization.instance.Get("ReqHeartMsg_Msg"), 
													m_info.facebookId,
													OnReqMsgToComplete);
		}
	}
	
	void OnSendMsgToComplete(bool success, string[] inviteIds)
    {
        if( success ) {
   		    // The handler is registered before the request is sent, so the acknowledgment is
   		    // routed back to this slot.
   		    SelroTo.Instance.SetUpdateSendItemAckDelegate(UpdateSendStaminaAckDelegate);
   		    SelroTo.Instance.GiftBoxSendReq(m_info.uid, m_RewardType, -1);
		}
		else {
		    UIPopupPanelManager.Instance.CloseTouchDefence();
		}
	}
	
	void OnReqMsgToComplete(bool success, string[] inviteIds)
    {
        if( success ) {
   		    SelroTo.Instance.SetUpdateReqItemAckDelegate(UpdateReqStaminaAckDelegate);
   		    SelroTo.Instance.GiftBoxPesterReq(m_info.uid, m_RewardType);
		}
		else {
		    UIPopupPanelManager.Instance.CloseTouchDefence();
		}
	}
    
    void UpdateSendStaminaAckDelegate(bool bResult, string strUID, DateTime ReqStaminaTime)
    {
   		// The handler is cleared first so that later acknowledgments do not reach this slot.
   		SelroTo.Instance.SetUpdateSendItemAckDelegate(null);
	    UIPopupPanelManager.Instance.CloseTouchDefence();
           
            // On failure only the guard is lifted and the buttons stay as they were.
            if(bResult) {
                btnSendStamina.SetActive(false);
                btnSendStaminaOff.SetActive(true);
                // Stores the time the server returned for that uid in GiftBoxManager.
                GiftBoxManager.Instance.SetSendStaminaTime(strUID, ReqStaminaTime);
                PopupUI.Instance.OpenGiftHeart(true);
            }
        
    }
    
    void UpdateReqStaminaAckDelegate(bool bResult, string strUID, DateTime ReqStaminaTime)
    {
   		SelroTo.Instance.SetUpdateReqItemAckDelegate(null);
	    UIPopupPanelManager.Instance.CloseTouchDefence();
           
        if(bResult) {
            btnRequestStamina.SetActive(false);
            btnRequestStaminaOff.SetActive(true);
            GiftBoxManager.Instance.SetReqStaminaTime(strUID, ReqStaminaTime);
            // The heart popup opens with false for a request, where the send path passes true.
            PopupUI.Instance.OpenGiftHeart(false);
        }
    }
   
}
