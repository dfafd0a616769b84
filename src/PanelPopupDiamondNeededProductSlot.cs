/*
 * Shows one diamond pack's store price and diamond amount, and buys it through the shop when its
 * button is clicked.
 */
using UnityEngine;

public class PanelPopupDiamondNeededProductSlot : MonoBehaviourObject
{
    public UILabel labelPrice;
    public UILabel labelDiamond;
    public UISprite spriteDiamond;
    public GameObject btnBuy;

    public CashShopInfo m_cashShopInfo = null;

    void Awake()
    {
        UIEventListener.Get(btnBuy).onClick = OnClickFunction;
    }

    public void Play(CashShopInfo info)
    {
        PackageItemInfo[] packInfos = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);
        // With no package items the slot keeps its previous labels and m_cashShopInfo.
        if (null == packInfos || 0 == packInfos.Length)
        {
            return;
        }

        // Only the first package item supplies the diamond amount.
        PackageItemInfo packInfo = packInfos[0];

        labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);
        labelDiamond.text = Localization.instance.Get("Number", packInfo.amount);

        m_cashShopInfo = info;
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnBuy)
        {
            ShopManager.Instance.Purchase(m_cashShopInfo.id);
        }
    }
}
