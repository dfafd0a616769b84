/*
 * Shows a cross-promotion image that opens a linked page in the browser when tapped. SetData must
 * supply both URLs before the panel comes in, since OnIn starts loading the image from the stored
 * image URL and the click handler uses the page URL.
 */
using UnityEngine;
using BraveRix;

public class PanelPopupCrossPromotion : UIPopupPanel 
{
	public UITexture texImage;
	public GameObject btnImage;

    private string m_imgUrl;
    private string m_url;

	void Awake()
	{
		UIEventListener.Get(btnImage).onClick = OnClickFunction;
	}

    protected override void OnIn(bool isFirstCall)
    {
        WWWManager.Instance.LoadWWWAsync(m_imgUrl, true, false, OnIconTextureCallback);
    }

    public void SetData(string imgUrl, string url)
    {
        m_imgUrl = imgUrl;
        m_url = url;
    }

    void OnClickFunction(GameObject go)
	{
		if(go == btnImage)
		{
            // Backslashes are doubled before quotes are escaped so the URL stays inside the
            // single-quoted script string, e.g. a'b becomes a\'b; a null URL becomes empty.
            string safeUrl = (m_url == null) ? string.Empty : m_url.Replace("\\", "\\\\").Replace("'", "\\'");
            Application.ExternalEval(string.Format("window.open('{0}','Windowtitle')", safeUrl));

            CrossPromotionManager.Instance.SendPromotionEvent(CPM_EventType.Regist);

            Out();
		}
	}
	
	/// <summary>
	/// A failed load, a null texture or a missing texture component leaves the image unchanged.
	/// </summary>
	void OnIconTextureCallback(WWWManager.WWWObject wwwObject)
	{
		if(null != texImage && WWWManager.IsSuccessWWWObject(wwwObject))
		{
			if(null != wwwObject.Texture)
			{
				texImage.mainTexture = wwwObject.Texture;
			}
		}
	}
}
