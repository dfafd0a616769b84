/*
 * Fills the player's own card on the single-game result screen with name, level, flag and picture
 * when Play is called, and opens the player's profile popup when the card is tapped.
 */
using UnityEngine;
using MelmeRen;

public class PanelSingleResultMeProfile : MonoBehaviour 
{
	public UITexture texProfile;
	public UILabel labelName;
	public UILabel labelLevel;
	public UITexture texFlag;
	public GameObject btnProfile;
	public GameObject nationalPlayer;
	
	void Awake()
	{
		UIEventListener.Get(btnProfile).onClick	= OnClickFunction;
	}
	
	public void Play()
	{
		// The name goes through UIUtility.SetLabelTextPossible with the account ID as well as the
		// name, not as raw account text.
		labelName.text 			= UIUtility.SetLabelTextPossible(labelName, AccountManager.Instance.Name, AccountManager.Instance.UID);
		labelLevel.text 		= AccountManager.Instance.Level.ToString();
		texFlag.mainTexture 	= AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
		texProfile.mainTexture	= AccountManager.Instance.ProfileTexture;
		
		// This object is optional; when assigned it is always hidden here.
		if (nationalPlayer != null)
		{
			nationalPlayer.SetActive(false);
		}
	}
    
    void OnClickFunction(GameObject go)
    {
        if (go == btnProfile)
        {
            PopupUI.Instance.OpenMyProfilePopup();
        }
    }
}
