/*
 * Fills one player card with a name, a country flag and a profile picture. The default picture is
 * set first, so the card shows it while a Facebook picture loads. The player's own picture comes
 * from the account. An opponent's picture comes from Facebook when they logged in with it;
 * otherwise a default is used.
 */
using UnityEngine;

public class PanelChallengeAcceptPlayer : MonoBehaviour 
{
    public UITexture texProfile;

    public UITexture texFlag;

    public UILabel labelName;

    public void Play(bool isMe, string uid, string name, bool isFacebookLogin, string facebookId, string countryCode)
    {
        texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        LoadProfile(isMe, isFacebookLogin, facebookId);
        labelName.text = name;
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(countryCode);
    }

    void LoadProfile(bool isMe, bool isFacebookLogin, string facebookId)
    {
        if (isMe)
        {
            texProfile.mainTexture = AccountManager.Instance.ProfileTexture;
        }
        else
        {
            if (isFacebookLogin)
            {
                // A Facebook player without an id gets the default Facebook picture instead of a
                // request.
                if (string.IsNullOrEmpty(facebookId))
                {
                    texProfile.mainTexture = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
                }
                else
                {
                    // Asynchronous; GetUserProfileTexture later swaps in the loaded texture or
                    // falls back to the default.
                    FacebookManager.Instance.GetUserProfileTexture(facebookId, GetUserProfileTexture);
                }
            }
            else
            {
                texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
            }
        }
    }

    void GetUserProfileTexture(bool success, Texture2D texture)
    {
        if (success)
        {
            texProfile.mainTexture = texture;
        }
        else
        {
            // A failed load ends with the plain default picture, not the Facebook one.
            texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }
}
