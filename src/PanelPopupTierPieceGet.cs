/*
 * Popup that reveals a newly won collection piece for the current pin or lane. It lets the player
 * pay diamonds to reselect the piece or, once the set is complete, pay to activate it. UpdateInfo
 * reads the current collection id and slot from EquipmentManager, starts the child panel's piece
 * animation and hides both buttons; the child calls OnActionEnd when its blink ends, which reveals
 * the activation or reselect button with its cost. A reselect sends a request, and a coroutine
 * waits for EquipmentManager.IsCollectPiece before rebuilding the view.
 */
using UnityEngine;
using System.Collections;

public class PanelPopupTierPieceGet : UIPopupPanel
{
    public UILabel labelCollect;

    public Animation animGetItem;
    public GameObject getItemObj;

    public PanelPopupTierPieceGetPin panelPiecePin;
    public PanelPopupTierPieceGetLane panelPieceLane;
    public GameObject pinPieceObj;
    public GameObject lanePieceObj;

    public UILabel labelReselectCost;
    public UILabel labelActiveCost;
    public GameObject btnGetPiece;
    public GameObject btnActivation;

    public GameObject saleObj;
    public UILabel labelSale;

    /// <summary>
    /// Zero-based slot of the piece just won; the label shows it plus one.
    /// </summary>
    private int m_pieceNumber = 0;
    private CollectEquipmentInfo m_info = null;
    /// <summary>
    /// Step in the reselect price table. It starts at 1 on each open and rises by one with each
    /// reselect request sent.
    /// </summary>
    private int m_reselectCount = 0;
    /// <summary>
    /// True while the piece animation plays; reselect clicks are ignored until OnActionEnd clears
    /// it.
    /// </summary>
    private bool m_isAction = false;
    /// <summary>
    /// Blocks a second reselect from the moment a request is sent until UpdateInfo runs after the
    /// acknowledgment.
    /// </summary>
    private bool m_isRequestReselect = false;
    /// <summary>
    /// While set, the focus handlers neither hide nor rebuild the view, so a diamond-needed popup
    /// opened from here does not reset the piece display.
    /// </summary>
    private bool m_isOpenNeedDiamondPopup = false;

    private void Awake()
    {
        UIEventListener.Get(btnGetPiece).onClick = OnClickFunction;
        UIEventListener.Get(btnActivation).onClick = OnClickFunction;
    }

    private void OnDisable()
    {
        // Stops a pending WaitReselectAck so it does not resume while the panel is hidden.
        StopAllCoroutines();
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_reselectCount = 1;
        m_isOpenNeedDiamondPopup = false;
        UpdateInfo();
    }

    protected override void OnFocus()
    {
        if (m_isOpenNeedDiamondPopup == true)
            return;

        UpdateInfo();
    }

    protected override void OnLostFocus()
    {
        if (m_isOpenNeedDiamondPopup == true)
            return;

        DisableInfo();
    }

    private void UpdateInfo()
    {
        m_isAction = true;
        m_isRequestReselect = false;

        m_info = EquipmentManager.Instance.GetCollectEquipmentInfo(EquipmentManager.Instance.CurrentCollectEquipmentId);
        m_pieceNumber = EquipmentManager.Instance.CurrentUnlockSlotNumber;

        // With no record, the popup closes before any view is touched.
        if (m_info == null)
        {
            Out();
            return;
        }

        labelCollect.text = Localization.instance.Get("PanelPopupTierPieceGet_Collect", m_pieceNumber + 1, m_info.Name);

        getItemObj.SetActive(true);

        panelPiecePin.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
        pinPieceObj.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
        panelPieceLane.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);
        lanePieceObj.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);
        switch (m_info.type)
        {
            case CollectEquipmentInfo.Type.Pin:
                panelPiecePin.Play(m_info, m_pieceNumber, OnActionEnd);
                break;
            case CollectEquipmentInfo.Type.Lane:
                panelPieceLane.Play(m_info, m_pieceNumber, OnActionEnd);
                break;
        }

        // Both buttons stay hidden until OnActionEnd reveals one.
        btnActivation.SetActive(false);
        btnGetPiece.SetActive(false);

        saleObj.SetActive(false);

        animGetItem.Play("TierPieceGetItem");
    }

    private void DisableInfo()
    {
        getItemObj.SetActive(false);
        pinPieceObj.SetActive(false);
        lanePieceObj.SetActive(false);
        saleObj.SetActive(false);
    }

    private IEnumerator WaitReselectAck()
    {
        m_isRequestReselect = true;

        // Checks once per frame. The flag is cleared afterwards, so the next reselect waits for a
        // fresh acknowledgment.
        while (EquipmentManager.Instance.IsCollectPiece == false)
        {
            yield return null;
        }

        EquipmentManager.Instance.IsCollectPiece = false;

        DisableInfo();
        UpdateInfo();
    }

    private void OnClickFunction(GameObject go)
    {
        if (go == btnGetPiece)
        {
            if (m_isAction == true)
                return;

            if (m_isRequestReselect == true)
                return;

            CollectionReselectInfo reselectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentReselectInfo(m_reselectCount);

            // For example, a cost of 10 with 4 diamonds gives 6 and opens the diamond-needed
            // popup; with 10 or more diamonds the request is sent.
            int needDiamond = reselectInfo.cost - AccountManager.Instance.Diamond;
            if (needDiamond > 0)
            {
                m_isOpenNeedDiamondPopup = true;
                PopupUI.Instance.OpenDiamondNeeded(needDiamond);
            }
            else
            {
                m_isOpenNeedDiamondPopup = false;
                // The current step is sent as a byte and then incremented, so the next click is
                // priced from the following table entry.
                SelroTo.Instance.ReselectRewardPieceReq(StageManager.Instance.CurrentStageId, m_info.id, (byte)m_reselectCount++);
                StartCoroutine(WaitReselectAck());
            }
        }
        else if (go == btnActivation)
        {
            CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
            if (info != null)
            {
                int needDiamond = info.buyCostValue - AccountManager.Instance.Diamond;
                if (needDiamond > 0)
                {
                    m_isOpenNeedDiamondPopup = true;
                    PopupUI.Instance.OpenDiamondNeeded(needDiamond);
                }
                else
                {
                    // Hands the cost to OmniataManager before sending the purchase. The popup then
                    // closes without waiting for a reply.
                    OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = info.buyCostValue;
                    switch (m_info.type)
                    {
                        case CollectEquipmentInfo.Type.Pin:
                            SelroTo.Instance.BuyInGameEquipPinReq(m_info.id, false);
                            break;
                        case CollectEquipmentInfo.Type.Lane:
                            SelroTo.Instance.BuyInGameEquipLaneReq(m_info.id, false);
                            break;
                    }
                    Out();
                }
            }           
        }
    }

    private void OnActionEnd()
    {
        m_isAction = false;

        // A complete set offers activation at its buy cost; otherwise the next reselect is priced.
        if (m_info.IsComplete == true)
        {
            btnActivation.SetActive(true);
            btnGetPiece.SetActive(false);

            CollectEquipmentShopProductInfo info = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(m_info.id);
            if (info != null)
            {
                labelActiveCost.text = Localization.instance.Get("PanelPopupTierPieceGet_ActiveDiamond", info.buyCostValue);
            }
        }
        else
        {
            CollectionReselectInfo reselectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentReselectInfo(m_reselectCount);
            // Past the end of the table, the step is clamped to the maximum, so later reselects
            // keep the last entry's cost. For example, with a maximum of 3, step 4 falls back to
            // entry 3.
            if (reselectInfo == null)
            {
                m_reselectCount = EquipmentInfoManager.Instance.CollectEquipmentMaxReselectCount();
                reselectInfo = EquipmentInfoManager.Instance.GetCollectEquipmentReselectInfo(m_reselectCount);
            }
            
            btnGetPiece.SetActive(true);
            labelReselectCost.text = Localization.instance.Get("NumberX", reselectInfo.cost);

            // The sale badge shows only for a non-zero sale percent.
            saleObj.SetActive(reselectInfo.salePercent != 0);

            labelSale.text = string.Format("{0}%", reselectInfo.salePercent);           
        }
    }
}
