/*
 * Represents one friend in the invite list with a picture, a name and the reward amount, and sends
 * a single invite when its button is pressed. Play names the GameObject after the invite token,
 * which lets the parent list find and delete this slot after a successful invite. Duplicate IDs in
 * the result lead to a name lookup shown as an already-invited popup, with touch blocked
 * meanwhile.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelPopupInviteFriendsListInviteSlot : MonoBehaviour
{
	public UILabel labelRewardChip;
	public UITexture texPicture;
	public UILabel lblUsername;
	public GameObject btnInvite;


	PanelPopupInviteFriendsList panelInviteFriendsList;
	FacebookInvitableFriend m_info;

	void Awake()
	{
		UIEventListener.Get(btnInvite).onClick = OnClickFunction;
	}

	void OnDestroy()
	{
		WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_info.pictureUrl));
	}
	
	public void Play(FacebookInvitableFriend info, PanelPopupInviteFriendsList panelInviteFriendsList)
	{
		this.panelInviteFriendsList = panelInviteFriendsList;
		m_info = info;

		if(true == info.isDefaultPicture)
		{
			texPicture.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
		}
		else
		{
			WWWManager.Instance.LoadWWWAsync(info.pictureUrl, OnUserProfileTextureDelegate);
		}

		lblUsername.text = info.name;
		// "{0:n0}" adds group separators and no decimals, so 5000 becomes "5,000" in an en-US
		// culture.
		labelRewardChip.text = string.Format("{0:n0}", ShardConfigInfo.Instance.InviteRewardChip);

		name = info.inviteToken;
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnInvite)
		{
            FacebookManager.Instance.InviteFriend(Localization.instance.Get("FacebookInvite_Message1"), new string[]{m_info.inviteToken}, OnInviteFriendComplete);
	
		}
	}

	void OnUserProfileTextureDelegate(WWWManager.WWWObject wwwObject)
	{
		if(true == WWWManager.IsSuccessWWWObject(wwwObject))
		{
			texPicture.mainTexture = wwwObject.Texture;
		}
	}

	// 친구 초대
	void OnInviteFriendComplete(bool success, string[] inviteIds, List<string> listOverlapFacebookIDs)
	{
		if(true == success)
		{
			// The first returned ID is passed as the slot name to delete, so the parent removes
			// the row whose name matches it.
			if(0 < inviteIds.Length)
			{
				panelInviteFriendsList.DeleteInviteFriendSlot(inviteIds[0]);
			}

			// 중복 페이스북 ID 체크
			if(listOverlapFacebookIDs.Count > 0)
			{
				PopupUI.Instance.OpenTouchDefence(7.0f);

				FacebookManager.Instance.GetListUserName(listOverlapFacebookIDs, GetOverlapInviteUserName);
			}
            else if(AccountManager.Instance.InviteFriendCount >= 21 )
			{
			}
		}
	}

	void GetOverlapInviteUserName(bool success, List<string> strNames)
	{
		PopupUI.Instance.CloseTouchDefence();

		if(true == success)
		{
			PopupUI.Instance.OpenAlreadyInvitedFriendsList(strNames);
		}
	}
}
