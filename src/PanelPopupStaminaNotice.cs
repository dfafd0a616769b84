/*
 * Notice popup that shows either the heart-gift object or the heart-request object, chosen by the
 * SendHeart flag when it opens, and closes at once through its close button.
 */
using UnityEngine;

public class PanelPopupStaminaNotice : UIPopupPanel
{
    public GameObject m_ObjHeartGift;
    public GameObject m_ObjHeartRequest;

    public GameObject m_btnClose;

    /// <summary>
    /// Must be set through SendHeart before the panel opens, since OnIn reads it only then.
    /// </summary>
    private bool m_bSendHeart;
    public bool SendHeart
    {
        set { m_bSendHeart = value; }
    }

    private void Awake()
    {
        UIEventListener.Get(m_btnClose).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_ObjHeartGift.SetActive(m_bSendHeart);
        m_ObjHeartRequest.SetActive(!m_bSendHeart);
    }

    public void SetType(bool bSend)
    {

    }


    private void OnClickFunction(GameObject go)
    {
        if (go == m_btnClose)
        {
            OutNow();
        }
    }
}
