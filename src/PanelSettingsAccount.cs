/*
 * Runs the account section of the settings screen. Awake wires three buttons to one click handler
 * and hides the login button and its label. UpdateAccount runs on enable, and again from Update
 * whenever the manager's login flag differs from the cached copy. It refreshes the login status
 * text and, for a user who is not logged in, the login-reward amount. The more-games and more-info
 * buttons open external pages through browser script, and the login button starts a login whose
 * success opens an invite popup.
 */
using UnityEngine;

public class PanelSettingsAccount : MonoBehaviour
{
	#region Member Variables
	public UILabel labelMoregame;
	public GameObject goLoginGift;
	public UILabel labelRewardChip;
	public UILabel labelLogin;

	public GameObject btnLogin;
	public GameObject btnMoregame;
	public GameObject btnMoreInfo;

	public WebViewObject webView;

    public GameObject labelAccountObject;
    public GameObject labelInfoObject;

    /// <summary>
    /// Cached login state, compared every frame against AccountManager to detect a change.
    /// </summary>
    bool m_isFacebookLogin = false;
	#endregion

    #region MonoSingletonPun Methods & Property
    void Awake()
    {
        UIEventListener.Get(btnLogin).onClick = OnClickFunction;
        UIEventListener.Get(btnMoregame).onClick = OnClickFunction;
        UIEventListener.Get(btnMoreInfo).onClick = OnClickFunction;

        btnMoregame.SetActive(true);
        labelMoregame.gameObject.SetActive(true);

        labelAccountObject.SetActive(false);
        labelInfoObject.SetActive(true);

		btnLogin.SetActive(false);
		labelLogin.gameObject.SetActive(false);
	}

	void OnEnable()
	{		
		UpdateAccount();
	}
	#endregion

	#region Update
	void Update()
	{
		if (m_isFacebookLogin != AccountManager.Instance.IsFacebookLogin)
		{
			UpdateAccount();
		}
	}
	#endregion

	#region Methods
	void UpdateAccount()
	{
		// Caches the state first, so Update stops calling this until the state changes again.
		m_isFacebookLogin = AccountManager.Instance.IsFacebookLogin;

		string strName = string.Empty;
		if (m_isFacebookLogin == true)
		{
			strName = Localization.instance.Get("Settings_Login");
		}
		else
		{
			strName = Localization.instance.Get("Settings_NoLogin");
		}
		labelLogin.text = strName;

        // The gift object is hidden on every refresh.
        goLoginGift.gameObject.SetActive(false);

        if (m_isFacebookLogin == false)
        {
            bool canRecv = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
            if (canRecv == true)
            {
                var rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
                // A missing reward entry shows as 0 chips.
                int rewardChip = rewardInfo != null ? rewardInfo.rewardCost : 0;
                labelRewardChip.text = Localization.instance.Get("FacebookLoginAd_Chip", rewardChip);
            }
        }
    }
	#endregion


	#region Event Listener
	void OnClickFunction(GameObject go)
	{
		if (go == btnLogin)
		{
			FacebookManager.Instance.Login(OnFacebookLoginComplete);
		}
		else if (go == btnMoregame)
		{
			// Application.ExternalEval runs the script in the hosting web page.
			Application.ExternalEval("window.open('http://www.publisher.example/games')");
		}
		else if (go == btnMoreInfo)
		{
			Application.ExternalEval("window.open('http://www.publisher.example/smartphone-information')");
		}
	}

	/// <summary>
	/// Does nothing on a failed login.
	/// </summary>
	void OnFacebookLoginComplete(bool success)
	{
		if (success == true)
		{
			// 계정 연동 성공시 Invite 팝업을 띄움
			PopupUI.Instance.OpenInviteFriendFacebook(true);
		}
	}
	#endregion
}
