/*
 * Shows one ranker's level, name, country flag and picture; the player's own picture comes from
 * AccountManager and other players' pictures come from Facebook by UID. The Facebook request waits
 * for OnEnable, which the owning list triggers by activating the slot after Play.
 */
using UnityEngine;

public class PanelPopupJackpotKingLastWeekResultSlot : MonoBehaviour
{
	public UILabel  labelLevel;
	public UITexture	texPicture;
	public UILabel labelName;
	public UITexture texFlag;

	bool m_isCallLoadPicture = false;
	string m_strFacebookUID;

	void Awake()
	{
	}

	void OnEnable()
	{
		// Runs only for another player's slot with a nonempty UID. An enable before Play finds the
		// flag still false and loads nothing.
		if(true == m_isCallLoadPicture && false == string.IsNullOrEmpty(m_strFacebookUID))
		{
			m_isCallLoadPicture = true;
			FacebookManager.Instance.GetUserProfileTexture(m_strFacebookUID,  OnUserProfileTextureDelegate);
		} 
	}

	public void Play(MelmeRen.CJackpotKingEntityBaseInfo info)
	{
		m_isCallLoadPicture = false;
		if(AccountManager.Instance.PID == info.i32PID)
		{
			texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
		}
		else
		{
			m_isCallLoadPicture = true;

			m_strFacebookUID = info.strFacebookUID;			
		}
		
		labelName.text = info.strName;
	    labelLevel.text = info.i16Level.ToString();

        if ( null != texFlag )
        {
            texFlag.mainTexture  = AccountInfoManager.LoadFlagTexture( info.strCountryCode );
        }
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if(true == success && null != texPicture)
		{
		
			texPicture.mainTexture = texture;
		}
	}
}
