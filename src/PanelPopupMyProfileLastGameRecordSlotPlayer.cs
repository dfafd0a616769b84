/*
 * Sets one player's result markers and portrait. The lose group shows only when neither win nor
 * draw holds. The portrait is the account's own texture, a Facebook picture loaded asynchronously,
 * or a default texture.
 */
using UnityEngine;

public class PanelPopupMyProfileLastGameRecordSlotPlayer : MonoBehaviour 
{
	public UITexture texProfile;
	
	public GameObject[] winObject;
	public GameObject[] loseObject;
	public GameObject[] drawObject;
	
	public void Play(bool isMe, bool isWin, bool isDraw, bool isFacebookLogin, string facebookId, string name)
	{
		foreach(GameObject obj in winObject)
		{
			obj.SetActive(isWin);
		}
		foreach(GameObject obj in loseObject)
		{
			obj.SetActive(!isWin && !isDraw);
		}
		foreach(GameObject obj in drawObject)
		{
			obj.SetActive(isDraw);
		}
		
		if(isMe)
		{
			texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
		}
		else if(isFacebookLogin)
		{
			// A Facebook player with no ID gets the Facebook default picture, while a failed
			// download falls back to the plain default.
			if(string.IsNullOrEmpty(facebookId))
			{
				texProfile.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
			}
			else
			{
				FacebookManager.Instance.GetUserProfileTexture(facebookId, GetUserProfileTexture);
			}
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
	
	void GetUserProfileTexture(bool success, Texture2D texture)
	{
		if(success)
		{
			texProfile.mainTexture = texture;
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
	}
	
}
