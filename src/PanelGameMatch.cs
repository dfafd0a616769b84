using UnityEngine;

/// <summary>
/// Shows the matched opponent's name and profile picture, and closes at once if no opponent info
/// exists.
/// </summary>
public class PanelGameMatch : UIPopupPanel {
	//-----------------------------------------------------
	// public property
    public UITexture	texProfile;
    public UILabel		labelText;
    
	//-----------------------------------------------------
	// unity event function
    protected override void OnIn (bool isFirstCall) {
        PlayWithFriendManager.OpponentInfo  info = PlayWithFriendManager.Instance.ReceiveOpponentInfo;
        
        if (info == null) {
            Out();
            return;
        }

        // 라벨 세팅
        labelText.text = Localization.instance.Get("PanelGameMatchT_LabelScript", info.name);
        
        // 기본 텍스처 로드
        texProfile.mainTexture  = AccountInfoManager.Instance.DefaultProfileTexture;
        
        LoadProfile(info.isFacebookLogin, info.facebookId);
    }

    //-----------------------------------------------------
    // private function
    
    // 프로필 로드
    private void LoadProfile(bool isFacebookLogin, string facebookId) {
        // Non-Facebook players get the default picture; Facebook players without an id get the
        // Facebook default.
        if (isFacebookLogin) {
            // 로그인 했는데 아이디가 없다는 것은 페이스북 궈한을 허용했지만 
            // 친구가 아닌 사람이기 때문에 페이스북 친구목록 조회 자체가 실패한다!
            if (string.IsNullOrEmpty(facebookId)) {
                texProfile.mainTexture  = AccountInfoManager.Instance.DefaultFacebookProfileTexture;
            }
            else {
                FacebookManager.Instance.GetUserProfileTexture(facebookId, GetUserProfileTexture);
            }
        }
        else {
            texProfile.mainTexture  = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }
    
    // 페이스북 프로필 가져옴
    private void GetUserProfileTexture(bool success, Texture2D texture) {
        if (success) {
            texProfile.mainTexture  = texture;
        }
        else {
            // A failed download falls back to the plain default, not the Facebook default.
            texProfile.mainTexture  = AccountInfoManager.Instance.DefaultProfileTexture;
        }
    }
}
