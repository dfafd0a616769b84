/*
 * Free-gift panel with three buttons. The heart button sends a gift-box request. The request and
 * send chip buttons open the chip popup in request or send mode, logging in with Facebook first
 * when the player is not logged in.
 */
using UnityEngine;

public class PanelFreeGift : MonoBehaviour {
	//-----------------------------------------------------
	// public property
	public GameObject m_btnHeart;
    public GameObject m_btnReqChip;
    public GameObject m_btnSendChip;
	
	//-----------------------------------------------------
	// private property
    private bool    m_bIsSendPopup = false;
    
	void Awake() {
		UIEventListener.Get(m_btnHeart).onClick		    = OnClickFunction;
        UIEventListener.Get(m_btnReqChip).onClick		= OnClickFunction;
        UIEventListener.Get(m_btnSendChip).onClick		= OnClickFunction;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
    
    // 버튼 클릭시
    private void OnClickFunction(GameObject go) {
        if (go == m_btnHeart) {
        	SelroTo.Instance.GiftBoxInfoReq(false, true);
        }
        else if (go == m_btnReqChip) {
            // The mode is stored before the login branch so that OnFacebookLoginComplete, called
            // later, opens the popup in the same mode.
            m_bIsSendPopup = false;
        	if (AccountManager.Instance.IsFacebookLogin) {
	        	PopupUI.Instance.OpenSendReqChip(m_bIsSendPopup);
            }
            else {
                // If the login fails, the callback does nothing and no popup opens.
                FacebookManager.Instance.Login(OnFacebookLoginComplete);
            }
        	return;
        }
        else if (go == m_btnSendChip) {
            // true selects send mode; the same value reaches the popup either directly or through
            // the login callback.
            m_bIsSendPopup = true;
        	if (AccountManager.Instance.IsFacebookLogin) {
	        	PopupUI.Instance.OpenSendReqChip(m_bIsSendPopup);
            }
            else {
                FacebookManager.Instance.Login(OnFacebookLoginComplete);
            }
        }
    }   
    
    // 페이스북 로그인 완료
    private void OnFacebookLoginComplete(bool success) {
        // Only a successful login continues to the popup the player asked for.
        if (success) {
            PopupUI.Instance.OpenSendReqChip(m_bIsSendPopup);
        }
    }
}
