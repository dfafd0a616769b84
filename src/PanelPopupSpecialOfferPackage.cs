/*
 * Shows one cash-shop product as a popup. SetProductId loads the product record and fills the
 * name, description, sale badge, icon and price, and the per-frame update keeps a remaining-time
 * label current, closing the popup once that time runs out. Opening the panel opens the shop and
 * subscribes PurchaseComplete; closing it unsubscribes and closes the shop, so the two hooks stay
 * paired. The static IsPopup flag follows the GameObject's enabled state, so other code can ask
 * whether the popup is showing. The buy button sends the product's id to the shop manager, and a
 * successful purchase report closes the popup.
 */
using UnityEngine;

public class PanelPopupSpecialOfferPackage : UIPopupPanel
{
    public AudioClip openAudioClip;

    public UILabel labelName;
    public UILabel labelSalePercent;
    public GameObject objSale;
    public GameObject objNoSale;
    public GameObject leftTimeObject;
    public UILabel labelLeftTime;
    public UILabel labelItemList;
    public UITexture texShopIcon;
    public UILabel labelPrice;
    public GameObject btnBuy;

    /// <summary>
    /// Whole seconds remaining at the last label refresh. UpdateLimitTime compares against it so
    /// the label text is rebuilt at most once per second rather than every frame.
    /// </summary>
    private int m_lastTotalSec           = 0;
    private CashShopInfo m_cashShopInfo  = null;

    /// <summary>
    /// Shared by every instance: set in OnEnable and cleared in OnDisable.
    /// </summary>
    private static bool m_bIsPopup       = false;
    public static bool IsPopup
    {
        get { return m_bIsPopup; }
    }

    private void Awake()
    {
        UIEventListener.Get(btnBuy).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        ShopManager.Instance.OpenShop();
        AudioManager.Instance.PlayAudioClip(openAudioClip, AudioType.Effect);
        ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseComplete);
    }

    protected override void OnOut()
    {
        ShopManager.Instance.DeletePurchaseCompleteDelegate(PurchaseComplete);
        ShopManager.Instance.CloseShop();
    }

    private void OnEnable()
    {
        m_bIsPopup = true;
    }

    private void OnDisable()
    {
        m_bIsPopup = false;
    }

    protected override void OnUpdate()
    {
        UpdateLimitTime(false);
    }

    public void SetProductId(int id)
    {
        m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(id);
        // An unknown id leaves every label as it was and m_cashShopInfo null, which also makes
        // UpdateLimitTime return at once.
        if (m_cashShopInfo == null)
            return;

        labelName.text = m_cashShopInfo.productName;
        labelItemList.text = m_cashShopInfo.productDesc;

        if (m_cashShopInfo.salePercentage > 0)
        {
            objSale.SetActive(true);
            objNoSale.SetActive(false);

            labelSalePercent.text = Localization.instance.Get("Percent", m_cashShopInfo.salePercentage);
        }
        else
        {
            objSale.SetActive(false);
            objNoSale.SetActive(true);
        }

        LoadShopIcon(m_cashShopInfo);
        // Passing true forces the time label to be written now, even if the whole-second count
        // equals the one stored for an earlier product.
        UpdateLimitTime(true);
        labelPrice.text = ShopInfoManager.Instance.GetStoreCost(m_cashShopInfo.productId, m_cashShopInfo.price);
    }

    private void UpdateLimitTime(bool isFirstCall)
    {
        if (m_cashShopInfo == null)
            return;

        // The countdown row is shown for any sales policy other than Always; the label text below
        // is still written whenever a remaining time is found.
        bool isLimitedTime = (m_cashShopInfo.shopSalesPolicy != CommonDefine.ShopSalesPolicy.Always);
        leftTimeObject.SetActive(isLimitedTime);

        System.TimeSpan endTimeSpan;
        if (ShopInfoManager.Instance.TryGetProductRemainTime(m_cashShopInfo, out endTimeSpan) == true)
        {
            // Refreshes on the first call or when the truncated second count changes. For example,
            // 90.7 s and 90.2 s both cast to 90, so the second frame skips the rebuild.
            if ((true == isFirstCall) || (m_lastTotalSec != (int)endTimeSpan.TotalSeconds))
            {
                // At zero or below, the end text is shown and Out closes the popup.
                if (endTimeSpan.TotalSeconds <= 0)
                {
                    labelLeftTime.text = Localization.instance.Get("PopupSpecialOfferPackage_LeftTime_End");
                    Out();
                }
                else
                {
                    string key = string.Empty;
                    // The largest whole unit picks the format key, but all four components are
                    // passed so each localized string can use the ones it needs. For example, 26
                    // hours gives TotalDays 1.08, which selects the Day key with Days 1 and Hours
                    // 2.
                    if (endTimeSpan.TotalDays >= 1)
                    {
                        key = "PopupSpecialOfferPackage_LeftTime_Day";
                    }
                    else if (endTimeSpan.TotalHours >= 1)
                    {
                        key = "PopupSpecialOfferPackage_LeftTime_Hour";
                    }
                    else if (endTimeSpan.TotalMinutes >= 1)
                    {
                        key = "PopupSpecialOfferPackage_LeftTime_Min";
                    }
                    else
                    {
                        key = "PopupSpecialOfferPackage_LeftTime_Sec";
                    }

                    labelLeftTime.text = Localization.instance.Get(key, endTimeSpan.Days, endTimeSpan.Hours, endTimeSpan.Minutes, endTimeSpan.Seconds);
                }

                m_lastTotalSec = (int)endTimeSpan.TotalSeconds;
            }
        }
        else
        {
            // With no remaining time, the stored count is reset so a later successful lookup
            // compares from zero.
            m_lastTotalSec = 0;
            labelLeftTime.text = Localization.instance.Get("PopupSpecialOfferPackage_LeftTime_NoTime");
        }
    }

    private void LoadShopIcon(CashShopInfo info)
    {
        // Uses the texture ShopInfoManager already has for this URL; otherwise starts an async
        // download whose callback sets the icon.
        Texture shopTexture = ShopInfoManager.Instance.GetSpecialshopTexture(info.shopUrl);
        if (null != shopTexture)
        {
            texShopIcon.mainTexture = shopTexture;
        }
        else
        {
            WWWManager.Instance.LoadWWWAsync(info.shopUrl, LoadShopIconCallback);
        }
    }

    private void LoadShopIconCallback(WWWManager.WWWObject wwwObject)
    {
        // A failed download leaves the previous texture on the icon.
        if (WWWManager.IsSuccessWWWObject(wwwObject) == false)
            return;

        texShopIcon.mainTexture = wwwObject.Texture;
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnBuy)
        {
            ShopManager.Instance.Purchase(m_cashShopInfo.id);
        }
    }

    private void PurchaseComplete(bool isSuccess, CashShopInfo product)
    {
        if (true == isSuccess)
            Out();
    }    
}
