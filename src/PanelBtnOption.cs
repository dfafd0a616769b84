/*
 * Drives the options bar. On each opening it wires the buttons once, resets the gift badge,
 * requests gift box info, hides the shop, gift and free-chip buttons, sets up the chip-collect
 * label and subscribes to the collect acknowledgement, which OnOut removes again. Each frame it
 * follows the account's collect-time flag and turns the back key into the back callback.
 * PlayBackButton and StopBackButton swap between two button sets. Clicks go through one handler
 * that compares the sender with each button field.
 */
using UnityEngine;

public class PanelBtnOption : UIPopupPanel 
{
    public delegate void BackDelegate();

    public GameObject GiftCountObject;

    public UILabel labelGiftCount;

    public GameObject btnOption;

    public GameObject btnBack;

    public GameObject btnAchievement;

    public GameObject btnFreeChips;

    public GameObject btnInven;

    public GameObject btnGiftBox;

    public GameObject btnAppStore;

    public GameObject btnGooglePlay;

    public GameObject btnMoreGames;

    public GameObject btnCollect;
	
	public GameObject btnShop;

    public GameObject goParticleCollect;

    public ParticleSystem particleCollect;

    public GameObject labelCollectObject;

    public UILabel labelCollectReward;
	
    int m_nGiftCount;
    /// <summary>
    /// Set through the write-only Back property. Both the back button and the hardware back key
    /// invoke it, and a null value makes them do nothing.
    /// </summary>
    BackDelegate m_backDelegate;

    /// <summary>
    /// Last collect-time state seen by UpdateCollect. The collect button only sends a request while
    /// it is true.
    /// </summary>
    bool m_isInCollect;

    public PanelPopupWhyWait panelPopupWhyWait { get { return PrefabManager.Instance.panelPopupWhyWait; } }

    protected override void OnIn(bool isFirstCall)
    {
        if (isFirstCall)
        {
            // Listeners are assigned only on the first opening, since the same handler serves
            // every later one.
            UIEventListener.Get(btnOption).onClick = OnClickFunction;
            UIEventListener.Get(btnBack).onClick = OnClickFunction;
            UIEventListener.Get(btnAchievement).onClick = OnClickFunction;
			UIEventListener.Get(btnShop).onClick = OnClickFunction;
			UIEventListener.Get(btnFreeChips).onClick = OnClickFunction;
            UIEventListener.Get(btnInven).onClick = OnClickFunction;
            UIEventListener.Get(btnGiftBox).onClick = OnClickFunction;
            UIEventListener.Get(btnAppStore).onClick = OnClickFunction;
            UIEventListener.Get(btnGooglePlay).onClick = OnClickFunction;
            UIEventListener.Get(btnMoreGames).onClick = OnClickFunction;
            UIEventListener.Get(btnCollect).onClick = OnClickFunction;
        }

        m_nGiftCount = 0;
        GiftCountObject.SetActive(false);

        SelroTo.Instance.GiftBoxInfoReq(false, false);

		btnShop.SetActive (false);
		btnGiftBox.SetActive (false);
		btnFreeChips.SetActive (false);

        goParticleCollect.SetActive(false);
        if (!AccountManager.Instance.IsInCollectTime)
        {
            labelCollectObject.SetActive(false);
            labelCollectReward.text = string.Empty;
        }
        else
        {
            // The reward text is set here but labelCollectObject is not activated. UpdateCollect
            // shows it once it sees the flag differ from m_isInCollect.
            labelCollectReward.text = Localization.instance.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingReward);
        }
        // Paired with the removal in OnOut so the acknowledgement handler is attached only while
        // the panel is in.
        SelroTo.Instance.AddCollectChipAck(OnCollectChipAck);
    }

    protected override void OnOut()
    {
        SelroTo.Instance.DeleteCollectChipAck(OnCollectChipAck);
    }

    protected override void OnUpdate()
    {
        UpdateCollect();

        // The back key counts only while the back button is shown, no input-defence popup is
        // active and this panel has focus.
        if (btnBack.activeSelf && !UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && IsFocus)
        {
            if (m_backDelegate != null)
            {
                m_backDelegate();
            }
        }
    }

    void OnEnable()
    {
    }

    public void PlayBackButton()
    {
        // In back mode the option, collect and more-games buttons give way to the back button and
        // the two store buttons. StopBackButton restores the opposite set and also hides the
        // collect particles.
        btnOption.SetActive(false);
        btnBack.SetActive(true);
        btnAppStore.SetActive(true);
        btnGooglePlay.SetActive(true);
        btnCollect.SetActive(false);
        btnMoreGames.SetActive(false);
    }

    public void StopBackButton()
    {
        btnOption.SetActive(true);
        btnBack.SetActive(false);
        btnAppStore.SetActive(false);
        btnGooglePlay.SetActive(false);
        goParticleCollect.SetActive(false);
        btnCollect.SetActive(true);
        btnMoreGames.SetActive(true);
    }

    public BackDelegate Back
    {
        set
        {
            m_backDelegate = value;
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnBack)
        {
            if (m_backDelegate != null)
            {
                m_backDelegate();
            }
        }
        else if (go == btnOption)
        {
            OptionManager.Instance.OpenUI();
        }
		else if (go == btnAchievement)
		{
			AchievementUI.Instance.OepnAchievementListUI();
		}
		else if (go == btnShop)
		{
			ShopUI.Instance.OpenShop();
		}
		else if (go == btnFreeChips)
		{
			PopupUI.Instance.OpenRewardCenter();
		}
        else if (go == btnInven)
		{
            ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
		}
        else if (go == btnGiftBox)
        {
			SelroTo.Instance.GiftBoxInfoReq( true, true );
        }
        else if (go == btnAppStore)
        {
            // ExternalEval runs the script in the hosting web page, which opens the store page in
            // a new browser window.
            Application.ExternalEval("window.open('https://itunes.apple.com/app/idYOUR_APP_STORE_ID?mt=8')");
        }
        else if (go == btnGooglePlay)
        {
            Application.ExternalEval("window.open('https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID')");
        }
        else if (go == btnMoreGames)
        {
            Application.ExternalEval("window.open('http://www.games-portal.example/games')");
        }
        else if (go == btnCollect && m_isInCollect)
        {
            SelroTo.Instance.CollectChipReq(CommonDefine.CollectType.After_CoolTime);

            OmniataManager.OmniataManager.Instance.OmCollect();
        }
    }

    void UpdateCollect()
    {
        // Acts only on a change, so the label text is rebuilt once per switch rather than every
        // frame.
        if (m_isInCollect != AccountManager.Instance.IsInCollectTime)
        {
            m_isInCollect = AccountManager.Instance.IsInCollectTime;
            if (!m_isInCollect)
            {
                labelCollectObject.SetActive(false);
                labelCollectReward.text = string.Empty;
            }
            else
            {
                labelCollectObject.SetActive(true);
                labelCollectReward.text = Localization.instance.Get("BtnOption_CollectChip", ShardConfigInfo.Instance.CollectingReward);
            }
        }
    }

    void OnCollectChipAck()
    {
        // On the server's collect acknowledgement the reward label is cleared and the particle
        // effect is shown and played. UpdateCollect shows the label again when it next sees
        // collect time begin.
        labelCollectObject.SetActive(false);
        labelCollectReward.text = string.Empty;
        goParticleCollect.SetActive(true);
        particleCollect.Play();
    }

    void OnDisable()
    {

    }
}
