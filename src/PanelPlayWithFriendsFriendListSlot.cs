/*
 * An accepted-friend row. Play fills the flag, the in-game or Facebook background, the online
 * icons and the name, then calls SetEditMode to choose the buttons and rename the row. Challenge
 * sets up a friend battle, switches UI and game mode, moves to stage select and closes the friends
 * UI; delete sends a block request and not-allow sends an unblock request. The row's name encodes
 * block state, online state and uid, so the panel's sorted grid orders the rows and can find one
 * by name.
 */
using UnityEngine;
using System.Collections;

public class PanelPlayWithFriendsFriendListSlot : MonoBehaviour {
	public UITexture		texFlag;
	public UITexture		texPicture;
	
	public GameObject		goIngameBack;
	public GameObject		goFacebookBack;
	public GameObject		goFacebookMark;
	
	public GameObject		goWiFiOff;
	public GameObject		goWiFiOn;
	
	public UILabel			lblUsername;
	
	public GameObject		btnChallenge;
	public GameObject		btnDelete;
	public GameObject		btnNotAllow;
	
	FriendInfo				m_info;
	
	void Awake() {
		UIEventListener.Get(btnChallenge).onClick		= OnClickFunction;
		UIEventListener.Get(btnDelete).onClick			= OnClickFunction;
		UIEventListener.Get(btnNotAllow).onClick		= OnClickFunction;
	}
	
	void OnDisable() {
		StopAllCoroutines();
	}
	
	//------------------------------------------------

	// 버튼 이벤트.
	void OnClickFunction( GameObject go ) {
		if( go == btnChallenge ) {
			// The opponent data is prepared before the modes switch and the friends UI closes.
			PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode);
			GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
			GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);		// 친구와 플레이 모드 지정.
			PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
			PlayWithFriendsUI.Instance.Close();
		}
		else if( go == btnDelete ) {
			SelroTo.Instance.BlockFriendReq(	m_info.uid);
		}
		else if( go == btnNotAllow ) {
			SelroTo.Instance.UnBlockFriendReq(m_info.uid);
		}
	}

	IEnumerator UpdateNameLabel() {
		while(!m_info.isUpdatedName) {
			yield return null;
		}

		lblUsername.text = UIUtility.SetLabelTextPossible(lblUsername, m_info.name, m_info.uid);
	}

	// 친구 목록 갱신.
	public void Play(FriendInfo info) {
		m_info					= info;
		
		texFlag.mainTexture		= AccountInfoManager.LoadFlagTexture(info.countryCode);
		
		// 텍스처 다운로드.
		bool	isFacebook			= ( info.friendType == CommonDefine.FriendType.FacebookFriend );
		if( isFacebook ) {
			FacebookManager.Instance.GetUserProfileTexture(info.facebookId, OnUserProfileTextureDelegate);
		}
		
		goIngameBack.SetActive(!isFacebook);
		goFacebookBack.SetActive(isFacebook);
		goFacebookMark.SetActive(isFacebook);
		
		goWiFiOff.SetActive(!info.isOnline);
		goWiFiOn.SetActive(info.isOnline);
		StartCoroutine(UpdateNameLabel());
		
		// Every newly built row starts out of edit mode, even if the panel's edit toggle is on.
		SetEditMode(false);
	}
	
	// 삭제/차단/차단해제 모드 갱신.
	public void SetEditMode(bool isEdit) {
		SetEditMode(isEdit, null);
	}

	// 차단 여부 갱신.
	public void SetEditMode(bool isEdit, FriendInfo updateInfo) {
		// Passing null keeps the stored info and only reapplies the buttons for isEdit.
		if( updateInfo != null ) {
			m_info				= updateInfo;
		}
		
		// A blocked friend shows only the unblock button, whatever isEdit is.
		if( m_info.isBlocked ) {
			btnChallenge.SetActive(false);
			btnDelete.SetActive(false);
			btnNotAllow.SetActive(true);
		}
		else {
			btnChallenge.SetActive(!isEdit);
			btnDelete.SetActive(isEdit);
			btnNotAllow.SetActive(false);
		}

		// 삭제시 찾기 쉽도록 이름 변경.
		// 차단여부(차단2/차단해제1)/온라인상태/uid sorting 순서.
		name = MakeSlotName(m_info.isOnline, m_info.isBlocked, m_info.uid);
	}
	
	// 버튼 활성화에 적용할 슬롯 이름.
	public static string MakeSlotName(bool isOnline, bool isBlocked, string uid) {
		// For example, an unblocked online friend with uid "abc" gives "Block1Connect1abc", and a
		// blocked offline one gives "Block2Connect2abc"; the digit 1 sorts ahead of 2.
		return string.Format("Block{0}Connect{1}{2}", !isBlocked?"1":"2", isOnline?"1":"2", uid);
	}

	// 텍스처 다운로드.
	void OnUserProfileTextureDelegate(bool success, Texture2D texture) {
		if( success && texPicture != null ) {
			texPicture.mainTexture = texture;
		}
	}
}
