/*
 * Shows the main event popup, whose content depends on PopupUI.Instance.eMainEvenPopupType. OnIn
 * hides the five action buttons, then a Set method shows the one for that type and, for the two
 * cash shop types, may start a countdown. OnUpdate refreshes the countdown label once per whole
 * second while m_bIsUpdateEventTime is set, and polls the event image while it is loading. The
 * fanpage, offer, sale and equipment buttons close the popup and navigate to the fanpage, a shop
 * or a shop tab picked from MainEventCashShopID; the normal and close buttons only close it.
 */
using UnityEngine;
using BowlingKingWebCommon;
using System;
using MelmeRen;

public class PanelPopupMainEvent : UIPopupPanel
{
    public GameObject btnClose;
    public GameObject btnNormal;
    public GameObject btnVisitFanpage;
    public GameObject btnEquipmentCheckitout;
    public GameObject btnOfferEndsCheckitout;
    public GameObject btnSaleEndsCheckitout;
    public UILabel m_LabelOffCheckitoutTime;
	public UILabel m_LabelSaleCheckitoutTime;
	public GameObject m_goNoTimeSaleCheckitout;
    public GameObject m_goTimeSaleCheckitout;
	public UITexture m_txtImage;

    bool m_bIsUpdateEventTime = false;
    /// <summary>
    /// Mirrors PopupUI's loading flag after each UpdateEventTexture call, so OnUpdate keeps polling
    /// only while a load is in progress.
    /// </summary>
    bool m_bIsLoadingMainPopupEventTexture = false;
    string strImageUrl = string.Empty;
    CashShopInfo m_pCashShopInfo;
    /// <summary>
    /// Whole seconds last shown by either countdown, so the label text is rebuilt only when the
    /// truncated second changes rather than on every frame.
    /// </summary>
    int m_lastTotalSec = 0;

    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = OnClickFunction;
        UIEventListener.Get(btnNormal).onClick = OnClickFunction;
        UIEventListener.Get(btnVisitFanpage).onClick = OnClickFunction;
        UIEventListener.Get(btnOfferEndsCheckitout).onClick = OnClickFunction;              
        UIEventListener.Get(btnSaleEndsCheckitout).onClick = OnClickFunction;
        UIEventListener.Get(btnEquipmentCheckitout).onClick = OnClickFunction;
    }

    void Start()
    {
    }

    protected override void OnUpdate()
    {
        if (m_bIsUpdateEventTime)
        {
            if (PopupUI.Instance.eMainEvenPopupType == EPOPUP_TYPE.EventCashShop)
            {
                UpdateEventCashShopTime(false);
            }
            else if (PopupUI.Instance.eMainEvenPopupType == EPOPUP_TYPE.NewCashShop)
            {
                UpdateNewCashShopTime(false);
            }
        }

        if(m_bIsLoadingMainPopupEventTexture == true)
        {
            UpdateEventTexture();
        }
    }

    void UpdateEventCashShopTime(bool isFirstCall)
    {
        // Remaining time is the shop event end minus the server clock, so the countdown follows
        // server time rather than the device clock.
        TimeSpan ts = ShopUI.Instance.EndShopEventTime - SelroTo.Instance.ServerTime;

        if (isFirstCall == true || m_lastTotalSec != (int)ts.TotalSeconds)
        {
            if (ts.TotalSeconds > 0.0f)
            {
                // Hours come from TotalHours and can exceed 23, e.g. 1 day 2 h 5 min 9 s shows as
                // 26, 5, 9.
                m_LabelOffCheckitoutTime.text = Localization.instance.Get("PanelPopupEvent_RemainTime", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
            }
            else
            {
                m_LabelOffCheckitoutTime.text = Localization.instance.Get("PanelPopupEvent_RemainTime", 0, 0, 0);
                // At or after the end, the label is pinned to zeros and the countdown stops; the
                // popup stays open, unlike with the NewCashShop countdown.
                m_bIsUpdateEventTime = false;
            }
            m_lastTotalSec = (int)ts.TotalSeconds;
        }
    }

    void UpdateNewCashShopTime(bool isFirstCall)
    {
        TimeSpan ts;

        if(ShopInfoManager.Instance.TryGetProductRemainTime(m_pCashShopInfo, out ts))
        {
            if (isFirstCall == true || m_lastTotalSec != (int)ts.TotalSeconds)
            {
                if (ts.TotalSeconds > 0.0f)
                {
                    string timeFormatKey = string.Empty;

                    // The format key is picked by the largest nonzero unit, e.g. 0 d 3 h 20 min
                    // picks the Hour key and 45 s picks the Sec key; all four components are
                    // passed every time.
                    if (ts.TotalDays >= 1.0)
                    {
                        timeFormatKey = "PanelPopupMainEvent_Day";
                    }
                    else if (ts.TotalHours >= 1.0)
                    {
                        timeFormatKey = "PanelPopupMainEvent_Hour";
                    }
                    else if (ts.TotalMinutes >= 1.0)
                    {
                        timeFormatKey = "PanelPopupMainEvent_Min";
                    }
                    else
                    {
                        timeFormatKey = "PanelPopupMainEvent_Sec";
                    }

                    m_LabelSaleCheckitoutTime.text = Localization.instance.Get(timeFormatKey, ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
                }
                else
                {
                    // Expiry shows zeros with the Day format, stops the countdown and closes the
                    // popup at once.
                    m_LabelSaleCheckitoutTime.text = Localization.instance.Get("PanelPopupMainEvent_Day", new object[] { 0, 0, 0, 0 });
                    m_bIsUpdateEventTime = false;

                    OutNow();
                }
                m_lastTotalSec = (int)ts.TotalSeconds;
            }
        }
        else
        {
            // No remaining time is available for this product, so the label is left as it is and
            // the cached second is reset; a later read with a nonzero remainder then rebuilds the
            // label.
            m_lastTotalSec = 0;
        }
    }

    void UpdateEventTexture()
    {
        if(PopupUI.Instance.IsLoadingMainPopupTexture == false)
        {
            // Acts only when PopupUI is not loading: a ready texture is shown, otherwise a load is
            // requested. While a load is running, nothing is done here.
            if ((null != PopupUI.Instance.MainPopupTexture))
            {
                m_txtImage.mainTexture = PopupUI.Instance.MainPopupTexture;
            }
            else
            {
                PopupUI.Instance.LoadMainEvenPopupTexture();
            }
        }

        // If the load request leaves PopupUI loading, OnUpdate calls this again each frame until
        // loading ends, and that call assigns the texture.
        m_bIsLoadingMainPopupEventTexture = PopupUI.Instance.IsLoadingMainPopupTexture;
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_pCashShopInfo = null;

        PopupUI.Instance.CanOpenMainEventPopup = false;

        //이미지 예약 다운로드
        UpdateEventTexture();
        m_bIsUpdateEventTime = false;

        btnVisitFanpage.gameObject.SetActive(false);
        btnOfferEndsCheckitout.gameObject.SetActive(false);
        btnSaleEndsCheckitout.gameObject.SetActive(false);
        btnEquipmentCheckitout.gameObject.SetActive(false);
        btnNormal.gameObject.SetActive(false);        

        // Types not listed here leave all five buttons hidden.
        switch(PopupUI.Instance.eMainEvenPopupType)
        {
            case EPOPUP_TYPE.NewCashShop:
                SetNewCashShop();
                break;
            case EPOPUP_TYPE.EventCashShop:
                SetEventCashShop();
                break;
            case EPOPUP_TYPE.BallShop:
            case EPOPUP_TYPE.PinShop:
            case EPOPUP_TYPE.LaneShop:
                SetEquipmentShop();
                break;
            case EPOPUP_TYPE.EventFacebook:
                SetFacebook();
                break;
            case EPOPUP_TYPE.Normal:
                SetNormalType();
                break;
        }
    }

    void SetNewCashShop()
    {
        btnSaleEndsCheckitout.gameObject.SetActive(true);           

        m_pCashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(PopupUI.Instance.MainEventCashShopID);

        if(m_pCashShopInfo != null)
        {
            // Products with the Always sales policy get the no-time layout and no countdown; any
            // other policy shows the timed layout and starts the countdown.
            bool bUpdateTime = m_pCashShopInfo.shopSalesPolicy == CommonDefine.ShopSalesPolicy.Always ? false : true;

            if (bUpdateTime == true)
            {
                // The forced first call fills the label now instead of waiting for OnUpdate.
                UpdateNewCashShopTime(true);
            }
            m_bIsUpdateEventTime = bUpdateTime;
            m_goNoTimeSaleCheckitout.SetActive(!bUpdateTime);
            m_goTimeSaleCheckitout.SetActive(bUpdateTime);
        }
        else
        {
            m_bIsUpdateEventTime = false;
            m_goNoTimeSaleCheckitout.SetActive(true);
            m_goTimeSaleCheckitout.SetActive(false);
        }
    }

    void SetEventCashShop()
    {
        btnOfferEndsCheckitout.gameObject.SetActive(true);

        m_bIsUpdateEventTime = true;
        // Zeroing the cache and forcing the first call makes the label show at once, even if the
        // same second was shown on an earlier opening.
        m_lastTotalSec = 0;
        UpdateEventCashShopTime(true);
    }

    void SetEquipmentShop()
    {
        btnEquipmentCheckitout.gameObject.SetActive(true);
    }

    void SetNormalType()
    {
        btnNormal.gameObject.SetActive(true);               
    }

    void SetFacebook()
    {
        btnVisitFanpage.gameObject.SetActive(true);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnVisitFanpage)
        {
            // Each navigating branch closes with OutNow before opening its destination; the normal
            // and close buttons use Out instead.
            OutNow();
            MoveToFacebook();
        }
        else if (go == btnSaleEndsCheckitout)
        {
            // The sale button is matched here first, so it opens the special shop.
            OutNow();
            ShopUI.Instance.OpenSpecialShop();
        }
        else if (go == btnSaleEndsCheckitout || go == btnOfferEndsCheckitout)
        {
            // Reached for the offer button, which opens the cash shop section matching the event
            // product's type.
            OutNow();
            MoveToCashShop();
        }
        else if (go == btnEquipmentCheckitout)
        {
            OutNow();
            MoveToEquipmentShop();
        }
        else if (go == btnNormal)
        {
            Out();
        }
        else if ( go == btnClose )
        {
            Out();
        }
    }

    void MoveToFacebook()
    {
        // Opens the fanpage in a new browser window through JavaScript evaluated by the hosting
        // web page.
        Application.ExternalEval(string.Format("window.open('{0}','Windowtitle')", "http://fanpage.example/bowling"));
    }

    void MoveToEquipmentShop()
    {
        switch (PopupUI.Instance.eMainEvenPopupType)
        {
            case EPOPUP_TYPE.BallShop:
                MoveToBallShop();
                break;
            case EPOPUP_TYPE.PinShop:
                MoveToPinLaneShop(PanelShopBall.Tap.Pin);
                break;
            case EPOPUP_TYPE.LaneShop:
                MoveToPinLaneShop(PanelShopBall.Tap.Lane);
                break;
        }
    }

    void MoveToPinLaneShop(PanelShopBall.Tap eOpenTapTyp)
    {
        // MainEventCashShopID is used here as the equipment product id. Its viewId goes into the
        // static PanelShopBall._nViewID before the shop opens, and that field stays unchanged when
        // no product matches.
        CollectEquipmentShopProductInfo collectEquipmentShopProductInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(PopupUI.Instance.MainEventCashShopID);
        if (collectEquipmentShopProductInfo != null)
            PanelShopBall._nViewID = collectEquipmentShopProductInfo.viewId;

        ShopUI.Instance.OpenEquipmentShop(eOpenTapTyp);
    }

    void MoveToBallShop()
    {
        BallShopProductInfo[] ballShopProductInfoList = ShopInfoManager.Instance.GetBallProductInfo();
        // Finds the product whose ballId equals MainEventCashShopID and picks the ball shop tab in
        // priority order: Owned if the player has the ball, then Standard for displayType 1 bought
        // with chips, Premium for displayType 1 bought with cash, and Special for displayType 2.
        foreach (BallShopProductInfo ballShopProductInfo in ballShopProductInfoList)
        {
            if (PopupUI.Instance.MainEventCashShopID == ballShopProductInfo.ballId)
            {
                if (EquipmentManager.Instance.IsMyBall(ballShopProductInfo.ballId) == true)
                {
                    PanelShopBallMain._eOpenTapType = PanelShopBallMain.Tap.Owned;
                    PanelShopBallMain._nViewID = ballShopProductInfo.viewId;
                    // Each break ends the search at the first matching product that gets a tab. If
                    // none gets one, the static tab and view id keep their earlier values and the
                    // Ball tab still opens.
                    break;
                }

                if (ballShopProductInfo.displayType == 1 && ballShopProductInfo.buyCostType == CommonDefine.CostType.Chip)
                {
                    PanelShopBallMain._eOpenTapType = PanelShopBallMain.Tap.Standard;
                    PanelShopBallMain._nViewID = ballShopProductInfo.viewId;
                    break;
                }

                if (ballShopProductInfo.displayType == 1 && ballShopProductInfo.buyCostType == CommonDefine.CostType.Cash)
                {
                    PanelShopBallMain._eOpenTapType = PanelShopBallMain.Tap.Premium;
                    PanelShopBallMain._nViewID = ballShopProductInfo.viewId;
                    break;
                }

                if (ballShopProductInfo.displayType == 2)
                {
                    PanelShopBallMain._eOpenTapType = PanelShopBallMain.Tap.Special;
                    PanelShopBallMain._nViewID = ballShopProductInfo.viewId;
                    break;
                }
            }
        }

        ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
    }

    void MoveToCashShop()
    {
        CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(PopupUI.Instance.MainEventCashShopID);
        if (cashShopInfo != null)
        {
            // A null product or a type outside these six opens nothing, and the popup is already
            // closed by then.
            switch (cashShopInfo.productType)
            {
                case CommonDefine.ProductType.Chip:
                    ShopUI.Instance.OpenChipShop();
                    break;
                case CommonDefine.ProductType.Cash:
                    ShopUI.Instance.OpenCashShop();
                    break;
                case CommonDefine.ProductType.Ticket:
                    ShopUI.Instance.OpenTicketShop();
                    break;
                case CommonDefine.ProductType.Diamond:
                    ShopUI.Instance.OpenDiamondShop();
                    break;
                case CommonDefine.ProductType.Stamina:
                    ShopUI.Instance.OpenStaminaShop();
                    break;
                case CommonDefine.ProductType.InGameItem:
                    ShopUI.Instance.OpenPowerShop();
                    break;
            }
        }
    }
}
