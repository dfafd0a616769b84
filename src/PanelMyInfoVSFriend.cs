/*
 * Shows the current play-with-friends opponent's name and profile picture. For Facebook users the
 * picture arrives later through a callback; otherwise a default picture is used.
 */
using UnityEngine;

public class PanelMyInfoVSFriend : MonoBehaviourObject
{
	public UITexture	texProfile;
	public UILabel		labelName;

	public void Play()
	{
		PlayWithFriendManager.OpponentInfo info = PlayWithFriendManager.Instance.CurrentOpponentInfo;
		if (info == null)
			return;
		LoadProfile(info);
		SetActive(true);
	}

	public void Stop()
	{
		SetActive(false);
	}

	void LoadProfile(PlayWithFriendManager.OpponentInfo info)
	{
		if (info.isFacebookLogin)
		{
			// The texture is applied asynchronously in GetUserProfileTextureCallback, so the old
			// picture may show until that callback runs.
			FacebookManager.Instance.GetUserProfileTexture(info.facebookId, GetUserProfileTextureCallback);
		}
		else
		{
			texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;
		}
		labelName.text = UIUtility.SetLabelTextPossible(labelName, info.name, info.uid);
	}

	void GetUserProfileTextureCallback(bool success, Texture2D texture)
	{
		// The texProfile check covers a callback that arrives after the label texture is gone.
		if (success && texProfile != null)
		{
			texProfile.mainTexture = texture;
		}
	}

	public bool IsPlaying
	{
		// Reports whether the panel is active, which PanelMyInfo uses to avoid repeated Play and
		// Stop calls.
		get { return _activeSelf; }
	}
}
