/*
 * Shows the current shop event with a live countdown and event image, and sends the player to the
 * shop matching the event type. OnIn sets the first countdown text and starts both per-frame
 * tasks. OnUpdate refreshes the countdown until the event ends and polls ShopUI's texture loading
 * until an image can be assigned.
 */
using System;
using UnityEngine;


public class PanelPopupEvent : UIPopupPanel
{
	public GameObject btnCheckitout;
    public UILabel m_LabelShopEventTime;
    public UITexture m_txtImage;

    bool m_bIsUpdateEventTime = false;
    bool m_bIsLoadingShopEventTexture = false;

    public string strImageUrl = string.Empty;

    void Awake()
	{
		UIEventListener.Get(btnCheckitout).onClick = OnClickFunction;
	}

	void Start()
	{
        
	}

    protected override void OnUpdate()
    {
        if (m_bIsUpdateEventTime)
        {
            TimeSpan diff = ShopUI.Instance.EndShopEventTime - SelroTo.Instance.ServerTime;
            
            if(0 < diff.TotalSeconds)
            {
                // Truncated TotalHours folds days into hours, e.g. 1 day 2 hours 5 minutes shows
                // 26 hours and 5 minutes.
                int nHours = (int)diff.TotalHours;
                m_LabelShopEventTime.text = Localization.instance.Get("PanelPopupEvent_RemainTime", nHours, diff.Minutes, diff.Seconds);
            }
            else
            {
                // Once the end time passes the label stays at zero and the countdown stops
                // updating.
                m_LabelShopEventTime.text = Localization.instance.Get("PanelPopupEvent_RemainTime", 0, 0, 0);
                m_bIsUpdateEventTime = false;
            }
        }

        if (m_bIsLoadingShopEventTexture)
        {
            UpdateEventTexture();
        }
    }

    /// <summary>
    /// When ShopUI is not loading, its texture is shown or a load is started; the flag then mirrors
    /// ShopUI's loading state, so OnUpdate keeps calling this until loading finishes.
    /// </summary>
    void UpdateEventTexture()
    {
        if (false == ShopUI.Instance.IsLoadingShopEventTexture)
        {
            if (null != ShopUI.Instance.ShopEventTexture)
            {
                m_txtImage.mainTexture = ShopUI.Instance.ShopEventTexture;
            }
            else
            {
                ShopUI.Instance.LoadShopEventTexture();
            }
        }

        m_bIsLoadingShopEventTexture = ShopUI.Instance.IsLoadingShopEventTexture;
    }
	
	protected override void OnIn(bool isFirstCall)
    {
        TimeSpan diff = ShopUI.Instance.EndShopEventTime - SelroTo.Instance.ServerTime;
        int nHours = (int)diff.TotalHours;
        m_LabelShopEventTime.text = Localization.instance.Get("PanelPopupEvent_RemainTime", nHours, diff.Minutes, diff.Seconds);

        m_bIsUpdateEventTime = true;

        UpdateEventTexture();
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnCheckitout)
        {
            // The popup closes before the matching shop opens; unlisted event types only close it.
            this.OutNow();

            switch (ShopUI.Instance.CurEventType)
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
                default:
                    break;
            }
        }
    }
}
