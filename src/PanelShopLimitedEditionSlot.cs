using UnityEngine;
using System;

/// <summary>
/// One special product in the limited-edition list. Play fills the static labels and the icon, then
/// Update polls every frame for sold-out status, the sale window and the remaining time. Labels are
/// touched only when the polled values change. When the time runs out, the slot asks its panel to
/// delete it by its object name.
/// </summary>
public class PanelShopLimitedEditionSlot : MonoBehaviour
{
    public UILabel labelNameInSale; // 할인일 경우
    public UILabel labelNameNoSale; // 할인이 아닐 경우
    public GameObject leftTimeObject;
    public UILabel labelLeftTime;

    public UILabel labelItemList;

    public UITexture texShopIcon;
    public UILabel labelPrice;
    public GameObject saleObject; // 할인 기호 및 퍼센트
    public UILabel labelSalePercent;

    public GameObject btnBuy;
    public GameObject btnSoldOut;

    private PanelShopLimitedEdition m_pPanelShopLimitedEdition;

    /// <summary>
    /// Values from the previous poll, used to skip label updates when nothing has changed.
    /// </summary>
    private int m_lastTotalSec = 0;
    private bool m_lastSoldOut = false;
    private bool m_lastInLimitTime = false;

    private CashShopInfo m_cashShopInfo;

    void Awake()
    {
        UIEventListener.Get(btnBuy).onClick = OnClickFunction;
    }

    void Update()
    {
        UpdateButton(false);
        UpdateLimitTime(false);
    }

    public void Play(CashShopInfo info, PanelShopLimitedEdition pPanelShopLimitedEdition)
    {
        m_pPanelShopLimitedEdition = pPanelShopLimitedEdition;

        m_cashShopInfo = info;

        // A discount above zero puts the name in the sale label and shows the percentage;
        // otherwise only the plain name label is filled.
        bool isSale = info.salePercentage > 0;
        if (isSale)
        {
            labelNameInSale.text = info.productName;
            labelNameNoSale.text = string.Empty;
            labelSalePercent.text = Localization.instance.Get("Percent", info.salePercentage);
        }
        else
        {
            labelNameInSale.text = string.Empty;
            labelNameNoSale.text = info.productName;
        }

        labelItemList.text = info.productDesc;

        LoadShopIcon(info);

        UpdateButton(true);

        UpdateLimitTime(true);

        labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);

        saleObject.SetActive(isSale);
    }

    void UpdateButton(bool isFirstCall)
    {
        bool isSoldOut = ShopManager.Instance.IsSoldOut(m_cashShopInfo.id);
        bool isInLimitTime = ShopInfoManager.Instance.IsInProductRemainTime(m_cashShopInfo.id);

        // The first call always applies the state; later calls apply it only when sold-out status
        // or the sale window has changed.
        if (isFirstCall || m_lastSoldOut != isSoldOut || m_lastInLimitTime != isInLimitTime)
        {
            // Buy is offered only when the product is not sold out and is inside its window; in
            // every other case the sold-out button replaces it.
            btnBuy.SetActive(!isSoldOut && isInLimitTime);
            btnSoldOut.SetActive(isSoldOut || !isInLimitTime);

            m_lastSoldOut = isSoldOut;
            m_lastInLimitTime = isInLimitTime;
        }
    }

    void UpdateLimitTime(bool isFirstCall)
    {
        // The countdown is hidden for products sold under the Always policy.
        bool isDisplay = m_cashShopInfo.shopSalesPolicy != CommonDefine.ShopSalesPolicy.Always;
        leftTimeObject.SetActive(isDisplay);

        TimeSpan span;
        if(ShopInfoManager.Instance.TryGetProductRemainTime(m_cashShopInfo, out span))
        {
            // Compares whole seconds, so the text changes at most once per second.
            if (isFirstCall || m_lastTotalSec != (int)span.TotalSeconds)
            {
                if(span.TotalSeconds <= 0.0)
                {
                    labelLeftTime.text = Localization.instance.Get("ShopLimitedEditionSlot_LeftTime_End");
                    if(m_pPanelShopLimitedEdition != null)
                    {
                        // Deletion is by this object's name, which the panel set to the padded
                        // view id.
                        m_pPanelShopLimitedEdition.DeleteSlot(gameObject.name);
                    }
                }
                else
                {
                    string strKey = string.Empty;

                    // The largest unit that is at least 1 chooses the text. For example, 1 day 3
                    // hours uses the Day key, and 45 minutes uses the Min key. All four components
                    // are passed, so the text can use any of them.
                    if (span.TotalDays >= 1.0)
                    {
                        strKey = "ShopLimitedEditionSlot_LeftTime_Day";
                    }
                    else if (span.TotalHours >= 1.0)
                    {
                        strKey = "ShopLimitedEditionSlot_LeftTime_Hour";
                    }
                    else if (span.TotalMinutes >= 1.0)
                    {
                        strKey = "ShopLimitedEditionSlot_LeftTime_Min";
                    }
                    else
                    {
                        strKey = "ShopLimitedEditionSlot_LeftTime_Sec";
                    }

                    labelLeftTime.text = Localization.instance.Get(strKey, span.Days, span.Hours, span.Minutes, span.Seconds);
                }

                m_lastTotalSec = (int)span.TotalSeconds;
            }
        }
        else
        {
            // With no remaining time available, the cached seconds are reset.
            m_lastTotalSec = 0;
        }
    }

    void LoadShopIcon(CashShopInfo info)
    {
        // A cached texture is used directly; otherwise the icon is downloaded asynchronously.
        Texture loadedIconTexture = ShopInfoManager.Instance.GetSpecialshopTexture(info.shopUrl);
        
        //캐시에 있으면 다운로드 안함
        if (null != loadedIconTexture)
        {
            texShopIcon.mainTexture = loadedIconTexture;
        }
        else
        {
            WWWManager.Instance.LoadWWWAsync(info.shopUrl, LoadShopIconCallback);
        }
    }

    void LoadShopIconCallback(WWWManager.WWWObject wwwObject)
    {
        // A failed download leaves the current icon unchanged.
        if(!WWWManager.IsSuccessWWWObject(wwwObject))
        {
            return;
        }

        texShopIcon.mainTexture = wwwObject.Texture;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnBuy)
        {
            bool isAlreadyHave = false;
            string packItemName = string.Empty;
            PackageItemInfo[] arrPackageItemInfos = ShopInfoManager.Instance.GetPackageItemInfos(m_cashShopInfo.id);
            // Only Ball entries affect the flag and the name, and each Ball entry overwrites them,
            // so the last Ball entry in the package decides.
            foreach (PackageItemInfo info in arrPackageItemInfos)
            {
                if (info.packageItemType == CommonDefine.PackageItemType.Ball)
                {
                    isAlreadyHave = EquipmentManager.Instance.IsMyBall(info.itemId);
                    BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(info.itemId);
                    if(ballInfo != null)
                    {
                        packItemName = ballInfo.name;
                    }
                }
            }

            if (isAlreadyHave)
            {
                // If the ball is already owned, the player confirms in a popup, which calls
                // doPurchase.
                PopupUI.Instance.OpenAlreadyHaveBall(doPurchase, null, packItemName);
            }
            else
            {
                doPurchase();
            }
        }
    }

    void doPurchase()
    {
        ShopManager.Instance.Purchase(m_cashShopInfo.id);
    }
}
