/*
 * Shows one achievement's icon: Play hides the icon, starts an async download of its URL and names
 * the slot from the negated sort value (5 gives "-005"). The callback shows the texture only when
 * the download succeeded and the slot still exists.
 */
using UnityEngine;

public class PanelPopupMyProfileAchievementSlot : MonoBehaviour 
{
	public UITexture texIcon;
	
	public void Play(AchievementInfo info)
	{
		texIcon.gameObject.SetActive(false);
		WWWManager.Instance.LoadWWWAsync(info.iconUrl, true, false, OnIconTextureCallback);
		name = string.Format("{0:000}", -info.sort);
	}
	
	void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
	{
		if(texIcon != null && WWWManager.IsSuccessWWWObject(wwwObject) && wwwObject.Texture != null)
		{
			texIcon.gameObject.SetActive(true);
			texIcon.mainTexture = wwwObject.Texture;
		}
	}
	
}
