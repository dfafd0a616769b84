/*
 * One pending friend-request row. Play fills the flag, online icons, the Facebook picture when
 * there is one and the name, and renames the GameObject to the uid so the panel can find and
 * delete the row. Its button opens an accept/decline prompt, and each choice sends the matching
 * request with the stored uid and pid.
 */
using UnityEngine;
using System.Collections;

public class PanelPlayWithFriendsAddFriendsSlot : MonoBehaviour {
	public UITexture		texFlag;
	public UITexture		texPicture;
	
	public GameObject		goWiFiOff;
	public GameObject		goWiFiOn;
	
	public UILabel			lblUsername;
	
	public GameObject		btnAddFriends;

	FriendInfo				m_info;
	
	void Awake() {
		UIEventListener.Get(btnAddFriends).onClick	= OnClickFunction;
	}
	
	void OnDisable() {
		StopAllCoroutines();
	}

	IEnumerator UpdateNameLabel() {
		// Polls once per frame until the name has been updated; OnDisable stops this coroutine, so
		// a slot disabled before then keeps its old label.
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
		if( info.friendType == CommonDefine.FriendType.FacebookFriend ) {
			FacebookManager.Instance.GetUserProfileTexture(info.facebookId, OnUserProfileTextureDelegate);
		}
		
		goWiFiOff.SetActive(!info.isOnline);
		goWiFiOn.SetActive(info.isOnline);
		StartCoroutine(UpdateNameLabel());
		
		// 삭제시 찾기 쉽도록 이름 변경.
		name = string.Format("{0}", info.uid);
	}
	
	//-------------------------------------------------

	// 버튼 이벤트.
	void OnClickFunction( GameObject go ) {
		if( go == btnAddFriends ) {
			PopupUI.Instance.OpenAcceptFriendRequest(m_info.name, OnAddFriendAccept, OnAddFriendDecline);	
		}	
	}
	
	// 프로필 텍스처.
	void OnUserProfileTextureDelegate(bool success, Texture2D texture) {
		// The download can finish after the widget has gone, so the texture is set only while
		// texPicture is still there.
		if( success && texPicture != null ) {
			texPicture.mainTexture = texture;
		}
	}
	
	// 수락.
	void OnAddFriendAccept() {
		SelroTo.Instance.AcceptInviteInGameFriendReq(m_info.uid, m_info.pid);
	}
	
	// 거절.
	void OnAddFriendDecline() {
		SelroTo.Instance.RefuseInviteInGameFriendReq(m_info.uid, m_info.pid);
	}
}
