/*
 * Popup shown when stamina runs short. Its two buttons open the stamina shop or send a gift-box
 * info request, and each frame it rewrites a countdown to the next stamina charge. The button row
 * and info label are hidden on every open.
 */
using UnityEngine;

public class PanelPopupStaminaNeeded : UIPopupPanel
{
    public GameObject btnBuyStamina;
    public GameObject btnReqStamina;
    public GameObject btnButtonObject;

    public GameObject labelInfoObject;
    public UILabel labelStaminaTime;

    /// <summary>
    /// Last remaining-second value written to the label, so the text is rebuilt only when that
    /// value changes.
    /// </summary>
    private int m_lastStaminaTime = 0;

    private void Awake()
    {
        UIEventListener.Get(btnBuyStamina).onClick = OnClickFunction;
        UIEventListener.Get(btnReqStamina).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        btnButtonObject.SetActive(false);
        labelInfoObject.SetActive(false);
    }

    protected override void OnOut()
    {
    }

    private void OnClickFunction(GameObject go)
    {
        if (btnBuyStamina == go)
        {
            ShopUI.Instance.OpenStaminaShop();
        }
        else if (btnReqStamina == go)
        {
            SelroTo.Instance.GiftBoxInfoReq(false, true);
        }
    }

    protected override void OnUpdate()
    {
        UpdateStaminaTime();
    }

    private void UpdateStaminaTime()
    {
        int remainTime = (int)AccountManager.Instance.RemainStaminaChargeTime;
        // A zero remaining time leaves the label with its last text.
        if (0 == remainTime)
            return;

        if (m_lastStaminaTime == remainTime)
            return;

        // Hours are taken within the day and minutes within the hour, so the label shows two
        // units: hours and minutes when at least one hour remains, otherwise minutes and seconds.
        int hour = (remainTime % CommonDefine.SecondByDay) / CommonDefine.SecondByHour;
        int min = (remainTime % CommonDefine.SecondByHour) / CommonDefine.SecondByMinute;
        int sec = remainTime % CommonDefine.SecondByMinute;

        if (hour > 0)
        {
            labelStaminaTime.text = Localization.instance.Get("PanelMyInfo_StaminaCharge_RemainTime2", hour, min);
        }
        else
        {
            labelStaminaTime.text = Localization.instance.Get("PanelMyInfo_StaminaCharge_RemainTime", min, sec);
        }
        m_lastStaminaTime = remainTime;
    }
}
