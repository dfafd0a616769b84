/*
 * Shows one friend's picture and starts a friend battle on tap. Play stores the friend and loads
 * either the Facebook profile picture, asynchronously, or the default texture. A click passes the
 * friend's identifiers to PlayWithFriendManager, moves the main menu to stage select, and switches
 * the UI and game mode to play-with-friends.
 */
using UnityEngine;

public class PanelMainMenuFriendsPictureSlot : MonoBehaviour 
{
	public UITexture texProfile;	
	public GameObject btnFriend;

	/// <summary>
	/// Set by Play and read both by the profile loader and by the click handler.
	/// </summary>
	private FriendInfo m_info;

	void Awake()
	{
        UIEventListener.Get(btnFriend).onClick = OnClickFunction;
	}
	
	public void Play(FriendInfo info)
	{
		m_info = info;

		LoadProfile();
	}
	
	private void LoadProfile()
	{
		if(m_info.isFacebookLogin)
		{
			FacebookManager.Instance.GetUserProfileTexture(m_info.facebookId, GetUserProfileTextureCallback );
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
	
	private void GetUserProfileTextureCallback( bool success, Texture2D texture )
	{
		// Skips the texture if the request failed or if texProfile is gone by the time the reply
		// arrives.
		if(success && texProfile != null)
		{
			texProfile.mainTexture = texture;
		}
	}
	
	#region Click
    private void OnClickFunction(GameObject go)
	{		
		if(btnFriend == go)
		{
			PlayWithFriendManager.Instance.ReadyFriendBattle( m_info.uid, m_info.pid, m_info.name, m_info.facebookId, m_info.countryCode);
			PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
			GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
            GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
		}
	}
	#endregion
}
