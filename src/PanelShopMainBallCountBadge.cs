/*
 * Badge showing how many balls are buyable, per ShopManager; it is hidden when the count is zero.
 */
using UnityEngine;

public class PanelShopMainBallCountBadge : MonoBehaviourObject
{
    public UILabel labelCount;

    public void PlayCount()
    {
        int buyCount = ShopManager.Instance.GetPossibleBallBuyCount();

        SetActive(buyCount > 0);
        labelCount.text = buyCount.ToString();
    }
}
