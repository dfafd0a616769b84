using UnityEngine;
using GALNEVEX;

public class PanelPopupFriendProfileAchievementSlot : MonoBehaviour
{
    public UITexture texIcon;           // 업적 아이컨

    /// <summary>
    /// Hides the icon until the download succeeds, then names the object so the grid orders it.
    /// </summary>
    public void Play(AchievementInfo info)
    {
		texIcon.gameObject.SetActive( false );
        WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, OnIconTextureCallback);
		// Negating sort gives later-sorted achievements names that come first, e.g. sort 3 gives
		// "-003" and sort 1 gives "-001".
		name = string.Format("{0:000}", -info.sort ); // 정렬을 Reposition으로 바꾸면서, 스폰하는 객체들의 이름을 만들때 이 방식으로 만들어 줘야 한다.
	}

    void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
    {
		// texIcon is checked because the slot may already be destroyed by the time the download
		// finishes.
		if (texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
        {
			texIcon.gameObject.SetActive( true );
            texIcon.mainTexture = wwwObject.Texture;
        }
    }
}
