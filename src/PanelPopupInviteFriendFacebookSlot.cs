/*
 * Shows one invitable friend as a row with a name, a picture and a checkbox, bound through Play to
 * the panel that created it. The picture is either the shared default texture or an async
 * download, and OnDestroy cancels that download by the key made from the same URL. Clicking the
 * row's button asks the panel to re-check its select-all state, and the panel reads back
 * IsSelected and InviteToken.
 */
using UnityEngine;

public class PanelPopupInviteFriendFacebookSlot : MonoBehaviour
{
	public UITexture texPicture;
	public UILabel lblUsername;
	public GameObject btnSelect;
	public UICheckbox checkboxSelect;

	PanelPopupInviteFriendFacebook m_panelInviteFriendFacebook;
	FacebookInvitableFriend m_info;

	void OnDestroy()
	{
		WWWManager.Instance.StopWWW(WWWManager.MakePrivateKey(m_info.pictureUrl));
	}
	
	public void Play(FacebookInvitableFriend info, PanelPopupInviteFriendFacebook panelInviteFriendFacebook)
	{
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		m_panelInviteFriendFacebook = panelInviteFriendFacebook;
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
	}

	public void SetCheckbox(bool check)
	{
		checkboxSelect.isChecked = check;
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnSelect)
		{
			m_panelInviteFriendFacebook.CheckSelectAll();
		}
	}

	void OnUserProfileTextureDelegate(WWWManager.WWWObject wwwObject)
	{
		// A failed download leaves whatever texture the slot already had.
		if(true == WWWManager.IsSuccessWWWObject(wwwObject))
		{
			texPicture.mainTexture = wwwObject.Texture;
		}
	}
	
	public bool IsSelected
	{
		get { return checkboxSelect.isChecked; }
	}

	public string InviteToken
	{
		get { return m_info.inviteToken; }
	}
}
