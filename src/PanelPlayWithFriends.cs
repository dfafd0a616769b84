/*
 * Popup panel that lists pending friend requests in an add grid and accepted friends in a
 * searchable list grid, and shows invitation counts and Facebook login prompts. OnIn wires the
 * buttons once, then rebuilds both grids from FriendManager's FriendInfos and lays out the outer
 * table, while OnOut destroys the slots it created. Each slot is cloned from a hidden template and
 * kept in a list, so it can later be destroyed or found by its GameObject name. OnUpdate polls the
 * search box and the daily invite count, and rebuilds the list or message only when these change.
 */
using UnityEngine;

public class PanelPlayWithFriends : UIPopupPanel {
	/// <summary>
	/// Minimum gap between two applied searches; SearchFiltering compares TimeHelper.time against
	/// m_prevSearchTime.
	/// </summary>
	const float	SearchCycleTime_sec	= 2.0f;
	
    public UILabel				labelInviteMsg;
    public UIDraggablePanel		draggablePanel;
    public UITable				tablePlayWithFriend;		// Table.
    public UILabel				labelInvitationRewardReset;
    
	//프렌즈 추가하기 그룹.
	public GameObject			addFriendTable;				// 추가하기 표.
	public GameObject			addFriendsOriginalSlot;		// 숨겨진 슬롯.
	public UIGrid				addFriendsUiGrid;			// 그리드 컨테이너.
    

	//친구 목록 그룹.
	public GameObject			friendListTable;			// 친구 목록 표.
	public GameObject			btnSearchNew;				// 새전적검색 버튼
	public UIInput				inputSearch;				// 검색창.
	public GameObject			btnEdit;					// 수정 버튼.
	public GameObject			friendListOriginalSlot;
	public UIGrid				friendListUiGrid;			// 그리드 컨테이너.
	public GameObject			btnFriendListFacebookLogin;	// 페북 로그인 버튼.
	
	public GameObject			goLoginLabel;
	public GameObject			goLoginReward;
	public GameObject			goLoginLabelNoReward;
	
	public GameObject			goInviteAndGetReward;
	public GameObject			goInviteAndNoReward;
	

	//친구 초대.
	public GameObject			inviteFriends;
	public UILabel				lblInvitedCount;			// 초대횟수 변수.
	public UILabel				lblInvitedFacebookCount;	// 초대한 친구 수 변수.
	public GameObject			btnInvite;					// 친구 초대 버튼.
	public GameObject			btnInviteNoReward;			// 친구 초대 버튼(미, 보상).

	// Private 변수:
	int			m_nOldDailyInviteCnt			= 0;
	
	// 친구목록 삭제 모드 여부
	bool		m_isFriendListEdit				= false;
	float		m_prevSearchTime				= 0.0f;
	/// <summary>
	/// The filter actually applied to the friend list; it can lag behind inputSearch.text until the
	/// throttle interval has passed.
	/// </summary>
	string		m_searchText					= string.Empty;
	
	// 친구 초대 관련 데이터.
	int			m_invitedCount					= 0;		

	// 추가된 Slot(컨테이너) 리스트.
	System.Collections.Generic.List<GameObject>	m_listAddFriendsSlots	= new System.Collections.Generic.List<GameObject>();
	System.Collections.Generic.List<GameObject>	m_listFriendListSlots	= new System.Collections.Generic.List<GameObject>();
	System.Collections.Generic.List<GameObject>	m_listRewardSlots 		= new System.Collections.Generic.List<GameObject>();

	// 친구 검색 팝업.
	public PanelPopupInviteFriendsList	panelInviteFriendsList {
		get{ return PrefabManager.Instance.panelInviteFriendsList; }
	}
	
	// UI 구간별 초기화.
	protected override void OnIn(bool isFirstCall) {
		// Click handlers are set only on the first opening; later openings reuse them.
		if(isFirstCall) {
			UIEventListener.Get(btnEdit).onClick						= OnClickFunction;
			UIEventListener.Get(btnInvite).onClick						= OnClickFunction;
			UIEventListener.Get(btnInviteNoReward).onClick				= OnClickFunction;
			UIEventListener.Get(btnFriendListFacebookLogin).onClick		= OnClickFunction;
			UIEventListener.Get(btnSearchNew).onClick					= OnClickFunction;
		}
		
		// The templates stay inactive so that only their instantiated copies appear in the grids.
		addFriendsOriginalSlot.SetActive(false);
		friendListOriginalSlot.SetActive(false);
		
		bool		canRewardFBInvite		=  ShardConfigInfo.Instance.CanRecvFacebookInviteReward;
		goInviteAndGetReward.SetActive(canRewardFBInvite);
		goInviteAndNoReward.SetActive(!canRewardFBInvite);

		m_invitedCount			= AccountManager.Instance.InviteFriendCount;
		m_isFriendListEdit		= false;
		// Restarting the timer here means the first text typed after opening waits a full
		// SearchCycleTime_sec before it filters.
		m_prevSearchTime		= TimeHelper.time;
		m_searchText			= string.Empty;
		inputSearch.text		= m_searchText;
		
		labelInvitationRewardReset.text = DesignDataLocalization.Instance.Get("RefInvitationReward_Reset1");
		
		// Both grids are filled before tablePlayWithFriend.Reposition so the outer table lays out
		// with their final sizes.
		UpdateAddFriends();
		UpdateFriendList();
		UpdateInviteFriends();	// 친구 초대에 필요한 데이터 처리.
		
		tablePlayWithFriend.Reposition();
		
		// Caches the count that OnUpdate compares against, so the message is rebuilt only when the
		// count changes.
		UpdateDailyInviteCnt();
	}
	
	protected override void OnUpdate() {
		SearchFiltering();
		if( m_nOldDailyInviteCnt != AccountManager.Instance.DailyInviteCnt ) {
			UpdateDailyInviteCnt();
		}
	}
	
	protected override void OnOut()
	{
		draggablePanel.ResetPosition();
		
		ClearAddFriendsSlot();
		ClearFriendListSlot();
		ClearRewardSlot();
	}
	
	// 포커스 받을 때, 친구 초대 관련 표시 데이터 업데이트.
	protected override void OnFocus() {
		UpdateInviteFriends();
	}
	
	// 추가하기 그룹 슬롯 삭제.
	public void DeleteAddFriendSlot(string slotName) {
		// Add slots are renamed to their uid in PanelPlayWithFriendsAddFriendsSlot.Play, so
		// slotName is matched against uid strings; only the first match is removed, and an unknown
		// name changes nothing.
		GameObject		delSlot			= null;
		
		foreach(GameObject slot in m_listAddFriendsSlots) {
			if( slot.name == slotName ) {
				delSlot	= slot;
				break;
			}
		}
		
		if( delSlot != null ) {
			m_listAddFriendsSlots.Remove(delSlot);
			// DestroyImmediate removes the child at once, so the grid Reposition that follows no
			// longer counts it.
			DestroyImmediate(delSlot);

			addFriendsUiGrid.Reposition();

			if( m_listAddFriendsSlots.Count == 0 ) {
				addFriendTable.SetActive(false);
			}
			
			tablePlayWithFriend.Reposition();
		}		
	}
	
	// 친구 목록 갱신.
	public void RecreateFriendList() {
		// Rebuilds only the accepted-friends group and invite data; the pending-request group is
		// left as it is.
		UpdateFriendList();
		UpdateInviteFriends();
	}

	// 차단/차단 해제 슬롯을 갱신.
	public void RefreshFriendListSlotButton(FriendInfo info, bool isBlocked) {
		// The rebuilt name matches a slot only if isBlocked and info.isOnline equal the values
		// that slot was last named with in SetEditMode; otherwise nothing is found and the grid is
		// only repositioned.
		string		slotName		= PanelPlayWithFriendsFriendListSlot.MakeSlotName(info.isOnline, isBlocked, info.uid);
		
		RefreshFriendListSlotButton(info, slotName);
	}

	//--------------------------------------------------------

	// 버튼 이벤트.
	void OnClickFunction( GameObject go ) {
		// The toggle is pushed to every existing slot, but blocked slots ignore it and keep
		// showing only their unblock button.
		if( go == btnEdit ) {
			m_isFriendListEdit	= !m_isFriendListEdit;
			
			foreach(GameObject slot in m_listFriendListSlots) {
				slot.GetComponent<PanelPlayWithFriendsFriendListSlot>().SetEditMode(m_isFriendListEdit);
			}
		}
		else if( go == btnInvite || go == btnInviteNoReward ) {
			// Without a Facebook session this starts a login; a successful login refreshes the
			// invite data but does not open the invite popup.
			if( AccountManager.Instance.IsFacebookLogin ) {
				UIPopupPanelManager.PlayPopup(panelInviteFriendsList);
			}
			else {
				FacebookManager.Instance.Login(OnFacebookLoginComplete);
			}
		}
		else if( go == btnFriendListFacebookLogin ) {
			FacebookManager.Instance.Login(OnFacebookLoginComplete);
		}
		else if( go == btnSearchNew ) {
			PopupUI.Instance.OpenSearchNewPlayer();
		}
	}
	
	// 페이스북 로그인 <콜백 정의>.
	void OnFacebookLoginComplete(bool success) {
		// A failed login leaves the panel unchanged, so the login button stays visible.
		if( success ) {
			UpdateInviteFriends();
			btnFriendListFacebookLogin.SetActive(false);
		}
	}

	// 추가하기 그룹 갱신.
	void UpdateAddFriends() {
		ClearAddFriendsSlot();
		
		// Pending requests are the entries whose isAccept is false; accepted ones go to
		// UpdateFriendList instead.
		FriendInfo[]	friendInfos	= FriendManager.Instance.FriendInfos.ToArray();
		
		System.Collections.Generic.List<FriendInfo>	listFriendInfo	= new System.Collections.Generic.List<FriendInfo>();
		
		for(int n=0;n<friendInfos.Length;++n) {
			if( !friendInfos[n].isAccept ) {
				listFriendInfo.Add(friendInfos[n]);
			}
		}
		
		friendInfos = listFriendInfo.ToArray();
		// With no pending requests the group is hidden and the grid is not repositioned.
		if( friendInfos.Length == 0 ) {
			addFriendTable.SetActive(false);
			return;
		}
		
		addFriendTable.SetActive(true);
		
		for(int n=0;n<friendInfos.Length;++n) {
			MakeAddFriendsSlot(friendInfos[n]);
		}		
		
		// A sorted NGUI grid orders its children by GameObject name, so these uid-named slots come
		// out in uid string order.
		addFriendsUiGrid.sorted = true;
		addFriendsUiGrid.Reposition();
	}

	// 친구 목록 갱신.
	void UpdateFriendList() {
		ClearFriendListSlot();
		
		FriendInfo[]	friendInfos	= FriendManager.Instance.FriendInfos.ToArray();
		// Both sides are lowercased, so the match ignores case: with the search "ki", a friend
		// named "Kim" matches because "kim" contains "ki".
		string			searchText	= m_searchText.ToLower();
		
		System.Collections.Generic.List<FriendInfo>	listFriendInfo	= new System.Collections.Generic.List<FriendInfo>();
		
		for(int n=0;n<friendInfos.Length;++n) {
			FriendInfo		info		= friendInfos[n];
			
			if( !info.isAccept ) {
				continue;
			}
			
			// An empty search keeps every accepted friend.
			if( !string.IsNullOrEmpty(m_searchText) && !info.name.ToLower().Contains(searchText)) {
				continue;
			}
			
			listFriendInfo.Add(friendInfos[n]);
		}
		
		friendInfos = listFriendInfo.ToArray();
		// When nothing passes the filter, the old slots have already been cleared and
		// friendListTable's active state is left as it was.
		if( friendInfos.Length == 0 ) {
			return;
		}
		
		friendListTable.SetActive(true);
		
		for(int n=0;n<friendInfos.Length;++n) {
			MakeFriendListSlot(friendInfos[n]);
		}

		// Slot names such as "Block1Connect1<uid>" make this order put unblocked rows before
		// blocked ones, online before offline, and then sort by uid.
		friendListUiGrid.sorted = true;
		friendListUiGrid.Reposition();
	}
	
	// 친구 초대 갱신 <회원가입 여부, 초대 횟수, 초대한 친구 수>.
	void UpdateInviteFriends() {
		bool	isLoginFacebook			= AccountManager.Instance.IsFacebookLogin;
		btnFriendListFacebookLogin.SetActive(!isLoginFacebook);
		
		// Exactly one of the login reward label and the no-reward label shows while logged out;
		// both hide once logged in.
		goLoginLabel.SetActive(!isLoginFacebook && ShardConfigInfo.Instance.CanRecvFacebookLoginReward);
		goLoginReward.SetActive(!isLoginFacebook && ShardConfigInfo.Instance.CanRecvFacebookLoginReward);
		goLoginLabelNoReward.SetActive(!isLoginFacebook && !ShardConfigInfo.Instance.CanRecvFacebookLoginReward);
		
		
		m_invitedCount						= AccountManager.Instance.InviteFriendCount;
		int		invitedFacebookFriendCount	= FacebookManager.Instance.AppFriendList.Count;

		// The count is first formatted through the "Number" key and then inserted into the
		// invited-count sentence.
		lblInvitedCount.text			= Localization.instance.Get("PlayWithFriends_InvitedCount", Localization.instance.Get("Number", m_invitedCount));		// <현지화>.
		lblInvitedFacebookCount.text	= Localization.instance.Get("PlayWithFriends_InvitedFacebookCount", invitedFacebookFriendCount);					// <현지화>.
	}
	
	// 추가 슬롯 비우기.
	void ClearAddFriendsSlot() {
		foreach(GameObject slotGo in m_listAddFriendsSlots) {
			DestroyImmediate(slotGo);
		}
		m_listAddFriendsSlots.Clear();
	}

	// 친구 목록 슬롯 비우기.
	void ClearFriendListSlot() {
		foreach(GameObject slotGo in m_listFriendListSlots) {
			DestroyImmediate(slotGo);
		}
		m_listFriendListSlots.Clear();
	}
	
	// 보상 슬롯 비우기.
	void ClearRewardSlot() {
		foreach(GameObject slotGo in m_listRewardSlots) {
			DestroyImmediate(slotGo);
		}
		m_listRewardSlots.Clear();
	}	
	
	// 추가하기 그룹 슬롯 생성.
	void MakeAddFriendsSlot(FriendInfo info) {
		// The template is inactive, so each clone has to be activated by hand.
		GameObject							slotGo		= (GameObject) Instantiate(addFriendsOriginalSlot);
		slotGo.SetActive(true);
		PanelPlayWithFriendsAddFriendsSlot	slot		= slotGo.GetComponent<PanelPlayWithFriendsAddFriendsSlot>();

		Utility.SetParentSaveChildLocalTranform(addFriendsUiGrid.transform, slotGo.transform);
		
		slot.Play(info);
		// Tracking the clone lets the Clear, Delete and Refresh methods find it later.
		m_listAddFriendsSlots.Add(slotGo);
	}
	
	// 친구 목록 그룹 슬롯 생성.
	void MakeFriendListSlot(FriendInfo info) {
		GameObject							slotGo		= (GameObject) Instantiate(friendListOriginalSlot);
		slotGo.SetActive(true);
		PanelPlayWithFriendsFriendListSlot	slot		= slotGo.GetComponent<PanelPlayWithFriendsFriendListSlot>();

		Utility.SetParentSaveChildLocalTranform(friendListUiGrid.transform, slotGo.transform);

		slot.Play(info);
		m_listFriendListSlots.Add(slotGo);
	}
	
	// 차단/차단해제 슬롯 갱신.
	void RefreshFriendListSlotButton(FriendInfo info, string slotName) {
		// Only the first slot with the matching name is updated; the grid is repositioned anyway
		// because SetEditMode renames the slot, which changes its sorted place.
		foreach(GameObject slotGo in m_listFriendListSlots) {
			if( slotGo.name == slotName ) {
				PanelPlayWithFriendsFriendListSlot	slot	= slotGo.GetComponent<PanelPlayWithFriendsFriendListSlot>();
				slot.SetEditMode(m_isFriendListEdit, info);
				break;
			}
		}
		
		friendListUiGrid.Reposition();
	}
	
	// 검색어 필터링.
	void SearchFiltering() {
		
		// The search is applied only when its text changed and only after the throttle interval;
		// a change still pending when the input loses focus is applied as well.
		if (!inputSearch.selected && inputSearch.text == m_searchText)
			return;
		
		string		text		= inputSearch.text;
		if( text == m_searchText ) {
			return;
		}

		float		nowTime		= TimeHelper.time;
		// m_prevSearchTime moves only when a search is applied. For example, if the last search
		// was applied at 9.0 and new text arrives at 10.5, the gap is 1.5, which is below 2.0, so
		// the text is retried every frame until 11.0.
		if( (nowTime - m_prevSearchTime) < SearchCycleTime_sec ) {
			return;
		}
		
		m_prevSearchTime	= nowTime;
		m_searchText		= text;

		UpdateFriendList();
		
		// The list length has changed, so the scroll view goes back to its start.
		draggablePanel.ResetPosition();
	}
	
	
	// 친구 초대 보상에 대한 초대 횟수 갱신.
	void UpdateDailyInviteCnt()
	{
		m_nOldDailyInviteCnt = AccountManager.Instance.DailyInviteCnt;
		// Arguments in order: chips per invite from the shard config, today's invite count, and
		// the daily maximum.
		labelInviteMsg.text = Localization.instance.Get("PanelPlaywithFriends_RewardChip", ShardConfigInfo.Instance.InviteRewardChip, m_nOldDailyInviteCnt, ShardConfigInfo.Instance.MaxDailyInviteCnt);
	}
}
