/*
 * Popup announcing that a friend is online. Play shows the friend's flag and a default profile
 * picture, and asks Facebook for the real picture when a Facebook id exists. It then opens the
 * panel and starts a coroutine that fills in the name once the friend's name has been updated.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PanelFriendOnline : UIPopupPanel {
	#region public property
    public UITexture	texFlag;
    public UITexture	texProfile;
    public UILabel		labelName;
    #endregion
    
	#region private property
    private FriendInfo  m_info = null;
    #endregion

    #region unity event function
    void OnDisable() {
        // Stops a name coroutine still waiting when the panel is disabled.
        StopAllCoroutines();
    }
    #endregion

    #region puiblic function
    public void Play(FriendInfo friendInfo) {
        m_info = friendInfo;
        
        // The default picture is shown first and replaced only if the Facebook request below
        // succeeds.
        texFlag.mainTexture     = AccountInfoManager.LoadFlagTexture(friendInfo.countryCode);
        texProfile.mainTexture  = AccountInfoManager.Instance.DefaultProfileTexture;
        
        if (string.IsNullOrEmpty(friendInfo.facebookId) == false) {
            FacebookManager.Instance.GetUserProfileTexture(friendInfo.facebookId, OnUserProfileTextureDelegate);
        }
        
        // Disabling first fires OnDisable when the panel is already active, which stops an
        // UpdateNameLabel left waiting by an earlier Play before the new one starts.
        gameObject.SetActive(false);
        In();
        
        StartCoroutine(UpdateNameLabel());
    }
    #endregion

    #region private function
    // 페이스북 이름이 업데이트 될 때까지 기다린다.
    private IEnumerator UpdateNameLabel() {
        // Polls once per frame; until isUpdatedName turns true, the label keeps its previous text.
        while (!m_info.isUpdatedName) {
            yield return null;
        }
        
        labelName.text = UIUtility.SetLabelTextPossible(labelName, m_info.name, m_info.uid);
    }
    
    // 페이스북 프로필 가져옴
    private void OnUserProfileTextureDelegate(bool success, Texture2D texture) {
        // The picture arrives later through a callback, so texProfile is checked before use.
        if (success && texProfile != null) {
            texProfile.mainTexture = texture;
        }
    }
    #endregion
}
