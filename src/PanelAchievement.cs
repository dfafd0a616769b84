/*
 * Achievement toast popup. Play shows the description and starts an async icon download, and the
 * icon appears only after a successful load. A static flag follows this panel's enabled state so
 * other code can check whether it is up.
 */
using UnityEngine;

public class PanelAchievement : UIPopupPanel {

    public UITexture texIcon;
    public UILabel labelName;

    private static bool m_bIsPopup = false;
    public static bool IsPopup {
        get { return m_bIsPopup; }
    }

    public void Play(AchievementInfo info) {
        texIcon.gameObject.SetActive(false);
        WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, OnIconTextureCallback);

        labelName.text = info.description;

        In();
    }

    void OnIconTextureCallback(WWWManager.WWWObject wwwObject) {
        if (texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null) {
            texIcon.gameObject.SetActive(true);
            texIcon.mainTexture = wwwObject.Texture;
        }
    }

    void OnEnable() {
        m_bIsPopup = true;
    }

    void OnDisable() {
        m_bIsPopup = false;
    }
}
