/*
 * Lists friends who have accepted and logged in through Facebook and who can still be sent stamina
 * or asked for it. It also shows daily counters for stamina sent and requested against
 * ShardConfigInfo.DailyMaxSend. Opening the panel rebuilds the slots from a hidden template and
 * swaps between the invite button and a Facebook login offer with its chip reward. While enabled,
 * SelroTo acknowledgement delegates raise the counters. After a successful login, the per-frame
 * update waits for the friend list to refresh, then closes the panel and requests gift box info.
 */
using UnityEngine;
using System.Collections.Generic;
using MelmeRen;

public class PanelPopupFriendStamina : UIPopupPanel
{
    public GameObject btnInvite;			// 초대버튼

	public GameObject goLoginGift;			// 로그인선물
	public GameObject goLoginNoReward;		// 페이스북 로그인했으나 선물 없음
	public UILabel labelRewardChip;			// 보상칩
	public GameObject btnFacebookLogin;		// 로그인버튼
    public UISprite m_SpriteSendCount;      // 스테미너 보냄
    public UILabel m_LabelSendCount;        // 스테미너 보냄 라벨
    public UISprite m_SpriteReqCount;       // 스테미너 요청
    public UILabel m_LabelReqCount;         // 스테미너 요청 라벨

	public UIGrid uiGrid;					// 슬롯생성 그리드
	public GameObject originalSlot;			// 원본슬롯
	public GameObject btnClose;				// 닫기버튼

	public PanelPopupInviteFriendsList panelInviteFriendsList	{ get { return PrefabManager.Instance.panelInviteFriendsList; } }

	private List<GameObject> m_listSlot = new List<GameObject>();

    /// <summary>
    /// Kept so the acknowledgement callbacks can add one to the value last shown.
    /// </summary>
    private int m_nSendCount = 0;
    private int m_nReqCount = 0;

	/// <summary>
	/// True between a successful Facebook login and the friend-list refresh that OnUpdate waits
	/// for.
	/// </summary>
	private bool m_bUpdateLoginin = false;

	void Awake()
	{
		UIEventListener.Get(btnClose).onClick = OnClickFunction;
		UIEventListener.Get(btnFacebookLogin).onClick = OnClickFunction;
		UIEventListener.Get(btnInvite).onClick = OnClickFunction;
	}

    void OnEnable()
    {
        // Each server acknowledgement of a send or a request raises the matching counter by one.
        SelroTo.Instance.SetUpdatetSendItemCountAckDelegate(UpdatetSendItemCountAckDelegate);
        SelroTo.Instance.SetUpdateReqItemCountAckDelegate(UpdateReqItemCountAckDelegate);
    }

    void Disable()
    {
        SelroTo.Instance.SetUpdatetSendItemCountAckDelegate(null);
        SelroTo.Instance.SetUpdateReqItemCountAckDelegate(null);
    }

    void UpdatetSendItemCountAckDelegate()
    {
        // Pre-increment: a shown count of 2 becomes 3 before it is displayed.
        SetSendCount(++m_nSendCount);
    }

    void UpdateReqItemCountAckDelegate()
    {
        SetReqCount(++m_nReqCount);
    }

	protected override void OnIn(bool isFirstCall)
	{
		if(isFirstCall) {
			// The template is hidden once; MakeSlot activates each clone.
			originalSlot.SetActive(false);
		}

		m_bUpdateLoginin = false;
		UpdateFriendList();
		
		if(AccountManager.Instance.IsFacebookLogin) {
			btnFacebookLogin.SetActive(false);
			btnInvite.SetActive(true);
			goLoginGift.SetActive(false);
			goLoginNoReward.SetActive(false);
		}
		else {
			btnFacebookLogin.SetActive(true);
			btnInvite.SetActive(false);
			
			// When the reward can still be received, the gift box shows the chip amount; otherwise
			// a no-reward notice is shown instead.
			bool canRecvReward = ShardConfigInfo.Instance.CanRecvFacebookLoginReward;
			goLoginGift.SetActive(canRecvReward);
			goLoginNoReward.SetActive(!canRecvReward);
			
			if(canRecvReward) {
				AccountRewardInfo rewardInfo = AccountRewardManager.Instance.GetRewardInfo(CommonDefine.RewardType.FacebookLogin);
				// A missing reward entry is shown as 0 chips.
				int chip = rewardInfo != null ? rewardInfo.rewardCost : 0;
				labelRewardChip.text = Localization.instance.Get("FacebookLoginAd_Chip", chip);
			}
		}
		
		uiGrid.Reposition();
	}

	void ClearSlot()
	{
		// The list itself is emptied later, by UpdateFriendList, after this returns.
		foreach(var obj in m_listSlot) {
			DestroyImmediate(obj);
		}
	}

	void UpdateFriendList()
	{
        ClearSlot();

        //서버에 보낸 횟수
        SetSendCount(GiftBoxManager.Instance.DicStaminaSendHistory.Count);

        //서버에 요청한 횟수
        SetReqCount(GiftBoxManager.Instance.DicStaminaPesterHistory.Count);

        m_listSlot.Clear();
        
        //내 친구중에서, 페이스북 로그인이 된 사람이 있으면 스테미나에 보여준다.
        List<FriendInfo> iterFriend = new List<FriendInfo>(FriendManager.Instance.FriendInfos);

        int nCnt = iterFriend.Count;
        for(int i = 0; i < nCnt; ++i)
		{
            FriendInfo info = iterFriend[i];

            //받은상태에 있고, 페이스북에 연동된 친구들만...
            if (info.isAccept && info.isFacebookLogin)
			{
                //자신의 보낸횟수와 요청횟수를 초과하지 않았으면 보여준다.
                if (GiftBoxManager.Instance.CanSendStamina(info.uid) || GiftBoxManager.Instance.CanReqStamina(info.uid))
				{
                    // Names come from the friend's index in the full list, so skipped friends
                    // leave gaps such as 000, 003, 004, while order is still kept.
                    GameObject obj = MakeSlot(info, i);
                    m_listSlot.Add(obj);
                }
            }
        }
	}

    GameObject MakeSlot(FriendInfo info, int nSlotIndex)
	{
		GameObject obj = (GameObject)Instantiate(originalSlot);
		obj.SetActive(true);

        PanelPlayerStaminaSlot slot = obj.GetComponent<PanelPlayerStaminaSlot>();
        obj.name = string.Format("{0:000}", nSlotIndex);
		slot.Play(info, RewardType.Stamina);
		
		Utility.SetParentSaveChildLocalTranform(uiGrid.transform, obj.transform);
		
		return obj;
	}

    /// <summary>
    /// 스테미너 '보냈음' 갱신 함수
    /// </summary>
    void SetSendCount(int nCount)
    {
        m_nSendCount = nCount;

        // Fill is the ratio to the daily maximum: 3 sent of 10 gives 0.3. The request counter uses
        // the same maximum.
        m_SpriteSendCount.fillAmount = (float)nCount / ShardConfigInfo.Instance.DailyMaxSend;
        m_LabelSendCount.text = Localization.instance.Get("PanelPopupGiftList_GiftCount", nCount, ShardConfigInfo.Instance.DailyMaxSend);
    }

    /// <summary>
    /// 스테미너 '요청했음' 갱신 함수
    /// </summary>
    void SetReqCount(int nCount)
    {
        m_nReqCount = nCount;

        m_SpriteReqCount.fillAmount = (float)nCount / ShardConfigInfo.Instance.DailyMaxSend;
        m_LabelReqCount.text = Localization.instance.Get("PanelPopupGiftList_ReqCount", nCount, ShardConfigInfo.Instance.DailyMaxSend);
    }
    
	void OnClickFunction(GameObject go)
	{
		if(go == btnFacebookLogin) {
			FacebookManager.Instance.Login(OnFacebookLoginComplete);
			// Blocks touches until the login callback fails or OnUpdate sees the friend refresh.
			UIPopupPanelManager.Instance.OpenTouchDefence(0.0f);
		}
		else if(go == btnInvite) {
			UIPopupPanelManager.PlayPopup(panelInviteFriendsList);
		}
		else if(go == btnClose) {
			OutNow();
		}
	}
	
	void OnFacebookLoginComplete(bool success)
	{
		if(success) {
			m_bUpdateLoginin = true;
			// Cleared so that OnUpdate waits for a fresh friend update rather than an earlier
			// completion.
			FriendManager.Instance.IsUpdateFriendComplete = false;
		}
		else {
			UIPopupPanelManager.Instance.CloseTouchDefence();
		}
	}

	protected override void OnUpdate()
	{
		if(m_bUpdateLoginin) {
			if(FriendManager.Instance.IsUpdateFriendComplete) {
				m_bUpdateLoginin = false;
				
				UIPopupPanelManager.Instance.CloseTouchDefence();
				OutNow();

                // Gift box info is requested only after the friend list has refreshed and the
                // panel has closed.
                SelroTo.Instance.GiftBoxInfoReq(false, true);
			}
		}
	}
}
