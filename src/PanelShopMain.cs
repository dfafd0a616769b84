using UnityEngine;
using static CommonDefine;

/// <summary>
/// Main shop menu with one button for each shop section and sale ribbons on the buttons. Each click
/// opens the matching shop through ShopUI. Opening or focusing the panel refreshes the ribbons. The
/// ball ribbon depends on ShopManager's sale check. The diamond, cash, chip, ticket, power and
/// stamina ribbons each show while server time is inside that product type's cash-shop event
/// window.
/// </summary>
public class PanelShopMain : UIPopupPanel
{
    public GameObject btnBallShop;
    public GameObject btnDiamondShop;
    public GameObject btnCashShop;
    public GameObject btnChipShop;
    public GameObject btnPowerShop;
    public GameObject btnTicketShop;
    public GameObject btnSpecial;
    public GameObject btnStamina;

    public GameObject goBallSale;
    public GameObject goDiamondSale;
    public GameObject goCashSale;
    public GameObject goChipSale;
    public GameObject goPowerSale;
    public GameObject goTicketSale;
    public GameObject goStaminaSale;

    void Awake()
    {
        // Every button shares one handler, which tells them apart by reference.
        UIEventListener.Get(btnBallShop).onClick = OnClickFunction;
        UIEventListener.Get(btnDiamondShop).onClick = OnClickFunction;
        UIEventListener.Get(btnCashShop).onClick = OnClickFunction;
        UIEventListener.Get(btnChipShop).onClick = OnClickFunction;
        UIEventListener.Get(btnPowerShop).onClick = OnClickFunction;
        UIEventListener.Get(btnTicketShop).onClick = OnClickFunction;
        UIEventListener.Get(btnSpecial).onClick = OnClickFunction;
        UIEventListener.Get(btnStamina).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        UpdatePossibleButton();
        UpdateSaleRibbon();
        UpdatEventRibbon();
    }
    /// <summary>
    /// Runs the same refresh as OnIn.
    /// </summary>
    protected override void OnFocus()
    {
        UpdatePossibleButton();
        UpdateSaleRibbon();
        UpdatEventRibbon();
    }

    void UpdatePossibleButton()
    {

    }

    void UpdateSaleRibbon()
    {
        goBallSale.SetActive(ShopManager.Instance.HasSaleBallItem());
    }

    void UpdatEventRibbon()
    {
        // A null event info hides the ribbon. Otherwise the ribbon shows when the start has passed
        // and the end has not. For example, with a 10:00 to 12:00 window, the ribbon is shown at
        // 10:00 and hidden at 12:00.
        CCashShopEventInfo2 eventInfo = ShopUI.Instance.GetCashShopEventTime(ProductType.Diamond);

        bool result = false;

        if (eventInfo != null)
        {
            if ((SelroTo.Instance.ServerTime - eventInfo.dtStartTime).TotalSeconds >= 0)
            {
                if ((eventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
                {
                    result = true;
                }
            }
        }

        goDiamondSale.SetActive(result);

        eventInfo = ShopUI.Instance.GetCashShopEventTime(ProductType.Cash);

        result = false;

        if (eventInfo != null)
        {
            if ((SelroTo.Instance.ServerTime - eventInfo.dtStartTime).TotalSeconds >= 0)
            {
                if ((eventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
                {
                    result = true;
                }
            }
        }

        goCashSale.SetActive(result);

        eventInfo = ShopUI.Instance.GetCashShopEventTime(ProductType.Chip);

        result = false;

        if (eventInfo != null)
        {
            if ((SelroTo.Instance.ServerTime - eventInfo.dtStartTime).TotalSeconds >= 0)
            {
                if ((eventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
                {
                    result = true;
                }
            }
        }

        goChipSale.SetActive(result);

        eventInfo = ShopUI.Instance.GetCashShopEventTime(ProductType.Ticket);

        result = false;

        if (eventInfo != null)
        {
            if ((SelroTo.Instance.ServerTime - eventInfo.dtStartTime).TotalSeconds >= 0)
            {
                if ((eventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
                {
                    result = true;
                }
            }
        }

        goTicketSale.SetActive(result);

        // The power button's ribbon follows the InGameItem product type's event.
        eventInfo = ShopUI.Instance.GetCashShopEventTime(ProductType.InGameItem);

        result = false;

        if (eventInfo != null)
        {
            if ((SelroTo.Instance.ServerTime - eventInfo.dtStartTime).TotalSeconds >= 0)
            {
                if ((eventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
                {
                    result = true;
                }
            }
        }

        goPowerSale.SetActive(result);

        eventInfo = ShopUI.Instance.GetCashShopEventTime(ProductType.Stamina);

        result = false;

        if (eventInfo != null)
        {
            if ((SelroTo.Instance.ServerTime - eventInfo.dtStartTime).TotalSeconds >= 0)
            {
                if ((eventInfo.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
                {
                    result = true;
                }
            }
        }

        goStaminaSale.SetActive(result);
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnBallShop)
        {
            // The ball button opens the equipment shop on its Ball tab.
            ShopUI.Instance.OpenEquipmentShop(PanelShopBall.Tap.Ball);
        }
        else if (go == btnDiamondShop)
        {
            ShopUI.Instance.OpenDiamondShop();
        }
        else if (go == btnCashShop)
        {
            ShopUI.Instance.OpenCashShop();
        }
        else if (go == btnChipShop)
        {
            ShopUI.Instance.OpenChipShop();
        }
        else if (go == btnPowerShop)
        {
            ShopUI.Instance.OpenPowerShop();
        }
        else if (go == btnTicketShop)
        {
            ShopUI.Instance.OpenTicketShop();
        }
        else if (go == btnSpecial)
        {
            ShopUI.Instance.OpenSpecialShop();
        }
        else if(go == btnStamina)
        {
            ShopUI.Instance.OpenStaminaShop();
        }
    }
}
