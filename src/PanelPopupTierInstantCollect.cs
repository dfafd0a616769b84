/*
 * Popup offering to buy a collectible pin or lane outright with diamonds. SetData looks up the
 * record; on open, the matching child panel and the direct-buy cost are shown. The buy button
 * either opens the diamond-needed popup for the shortfall or sends the purchase request. The popup
 * closes at once on open if SetData found nothing.
 */
using UnityEngine;

public class PanelPopupTierInstantCollect : UIPopupPanel
{
    public UILabel labelDiamondCost;
    public PanelPopupTierInstantCollectPin panelCollectPin;
    public PanelPopupTierInstantCollectLane panelCollectLane;
    public GameObject btnBuyNow;

    private CollectEquipmentInfo m_info = null;

    private void Awake()
    {
        UIEventListener.Get(btnBuyNow).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        if (m_info == null)
        {
            Out();
            return;
        }

        panelCollectPin.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
        panelCollectLane.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);

        switch (m_info.type)
        {
            case CollectEquipmentInfo.Type.Pin:
                panelCollectPin.Play(m_info);
                break;
            case CollectEquipmentInfo.Type.Lane:
                panelCollectLane.Play(m_info);
                break;
        }

        // The cost shows 0 when the item has no shop product entry.
        long cost = 0;
        CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
        if (info != null)
        {
            cost = info.directBuyCostValue;
        }
        labelDiamondCost.text = Localization.instance.Get("NumberX", cost);
    }

    public void SetData(int id)
    {
        m_info = EquipmentManager.Instance.GetCollectEquipmentInfo(id);        
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnBuyNow)
        {
            CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
            if (info != null)
            {
                // Shortfall example: a cost of 50 with 30 diamonds gives 20, which opens the
                // diamond-needed popup with 20. With 50 or more diamonds the result is zero or
                // less, and the buy request goes out.
                int needDiamond = info.directBuyCostValue - AccountManager.Instance.Diamond;
                if (needDiamond > 0)
                {
                    PopupUI.Instance.OpenDiamondNeeded(needDiamond);
                }
                else
                {
                    switch (m_info.type)
                    {
                        case CollectEquipmentInfo.Type.Pin:
                            // The true argument marks this direct buy, whereas
                            // PanelPopupTierPieceGet passes false for its activation purchase.
                            // This popup stays open after sending.
                            SelroTo.Instance.BuyInGameEquipPinReq(m_info.id, true);
                            break;
                        case CollectEquipmentInfo.Type.Lane:
                            SelroTo.Instance.BuyInGameEquipLaneReq(m_info.id, true);
                            break;
                    }
                }
            }           
        }        
    }
}
