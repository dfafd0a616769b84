/*
 * Badge showing how many pins are buyable, per ShopManager; it is hidden when the count is zero.
 */
using UnityEngine;

public class PanelShopMainPinCountBadge : MonoBehaviourObject
{
    public UILabel labelCount;

    public void PlayCount()
    {
        int buyCount = ShopManager.Instance.GetPossiblePinBuyCount();

        SetActive(buyCount > 0);
        labelCount.text = buyCount.ToString();
    }
}
