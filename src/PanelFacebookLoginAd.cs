/*
 * Popup that invites the player to log in with Facebook, showing a reward variant or a no-reward
 * variant depending on ShardConfigInfo.Instance.CanRecvFacebookLoginReward. Clicking a login
 * button starts a Facebook login and a coroutine that closes the popup once AccountManager reports
 * a Facebook login.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelFacebookLoginAd : UIPopupPanel {
    #region public property
    public GameObject	goSpeakBalloon;				// 말풍선(보상 있음)
    public GameObject	goSpeakBalloonNoReward;		// 말풍선(보상 없음)
    public GameObject	goLoginGift;				// 로그인 선물상자
    public GameObject	btnLogin;					// 로그인하러 가기 버튼(보상 있음)
    public GameObject	btnLoginNoReward;			// 로그인하러 가기 버튼(보상 없음)
    public UILabel		labelRewardChip;			// 보상 칩 라벨
    #endregion
    
	#region unity event function
    /// <summary>
    /// Awake runs once, so only the button matching the reward flag at that moment gets a click
    /// handler; a later change of the flag does not rewire it.
    /// </summary>
    void Awake() {
        // 보상 여부에 따라 버튼 이벤트를 추가해준다.
        if (ShardConfigInfo.Instance.CanRecvFacebookLoginReward) {
            UIEventListener.Get(btnLogin).onClick = OnClickFunction;
        } else {
            UIEventListener.Get(btnLoginNoReward).onClick = OnClickFunction;
        }
    }
    
    protected override void OnIn (bool isFirstCall) {
        // Read again every time the popup opens, so the visible balloon, gift box and no-reward
        // button follow the current flag.
        bool    bIsReward = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
        
        // UI 표시 여부 세팅
        goSpeakBalloon.SetActive(bIsReward);
        goSpeakBalloonNoReward.SetActive(!bIsReward);
        goLoginGift.SetActive(bIsReward);
        
        btnLoginNoReward.SetActive(!bIsReward);
        
        // 보상이 있을 때 보상칩을 뿌려준다
        if (bIsReward) {
            AccountRewardInfo   info = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
            // With no reward info for FacebookLogin, the label shows 0 chips.
            int                 cost = (info != null) ? info.rewardCost : 0;
            
            labelRewardChip.text = Localization.instance.Get("FacebookLoginAd_Chip", cost);
        }
    }
    #endregion
    
    #region private function
    private void OnClickFunction(GameObject go) {
        if (go == btnLogin || go == btnLoginNoReward) {
            // The login gets no callback; UpdateFacebookLogin polls the login state instead.
            FacebookManager.Instance.Login(null);
            
            StartCoroutine(UpdateFacebookLogin());
        }
    }
    
    // 페이스북 로그인 업데이트
    private IEnumerator UpdateFacebookLogin() {
        // Each pass waits one frame before checking, and the loop ends only when IsFacebookLogin
        // is true, so the popup stays open until then.
        while (true) {
            yield return 0;
            
            if (AccountManager.Instance.IsFacebookLogin) {
                Out();
                break;
            }
        }
    }
    #endregion
}
