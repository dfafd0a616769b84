/*
 * Congratulation popup for a collectible pin or lane. SetData looks up the collection record by
 * id; on open, the child panel for that type is shown and filled while the other is hidden, or the
 * popup closes if no record was found. The use button sends a request to equip the item for the
 * current player, closes the popup and opens the tier-unlock popup for the same id. Two response
 * handlers parse an equipment id from a JSON reply, apply it through EquipmentManager and open the
 * unlock popup for it.
 */
using UnityEngine;
using MiniJSON;
using System;
using System.Collections.Generic;

public class PanelPopupTierGetCongratulations : UIPopupPanel
{
    public PanelPopupTierGetCongratulationsPin panelTierGetCongratulationsPin;
    public PanelPopupTierGetCongratulationsLane panelTierGetCongratulationsLane;
    public GameObject btnUse;

    /// <summary>
    /// Null until SetData finds a record; OnIn and OnClickFunction both read it.
    /// </summary>
    private CollectEquipmentInfo m_info = null;

    private void Awake()
    {
        UIEventListener.Get(btnUse).onClick = OnClickFunction;
    }

    protected override void OnIn(bool isFirstCall)
    {
        // SetData has to run before the panel opens, or it closes immediately.
        if (m_info == null)
        {
            Out();
            return;
        }

        // Only the child matching the type is active, so a type other than Pin or Lane shows
        // neither.
        panelTierGetCongratulationsPin.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Pin);
        panelTierGetCongratulationsLane.gameObject.SetActive(m_info.type == CollectEquipmentInfo.Type.Lane);

        switch (m_info.type)
        {
            case CollectEquipmentInfo.Type.Pin:
                panelTierGetCongratulationsPin.Play(m_info);
                break;
            case CollectEquipmentInfo.Type.Lane:
                panelTierGetCongratulationsLane.Play(m_info);
                break;
        }
    }

    public void SetData(int id)
    {
        m_info = EquipmentManager.Instance.GetCollectEquipmentInfo(id);
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnUse)
        {
            // The four game and result phases share one branch, and the default branch makes the
            // same equip request, Out call and unlock-popup call.
            switch(PhaseManager.Instance.CurrentPhase)
            {
                case CommonDefine.Phase.Game:
                case CommonDefine.Phase.GameResult:
				case CommonDefine.Phase.SingleGame:
				case CommonDefine.Phase.SingleGameResult:
                    switch (m_info.type)
                    {
                        case CollectEquipmentInfo.Type.Pin:
                            SelroTo.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_info.id);
                            break;
                        case CollectEquipmentInfo.Type.Lane:
                            SelroTo.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_info.id);
                            break;
                    }
                    Out();
                    PopupUI.Instance.OpenPopupTierUnLock(m_info.id);
                    break;
				default:
                    switch (m_info.type)
                    {
                        case CollectEquipmentInfo.Type.Pin:
                            SelroTo.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_info.id);
                            break;
                        case CollectEquipmentInfo.Type.Lane:
                            SelroTo.Instance.ChangeInGameEquipLaneReq(AccountManager.Instance.PID, m_info.id);
                            break;
                    }
                    Out();
                    PopupUI.Instance.OpenPopupTierUnLock(m_info.id);
                    break;
            }
        }
    }

    private void EquipPinCallback(bool isSuccess, int errorCode, string responseData)
    {
        // A failed request returns without closing the popup.
        if (isSuccess == false)
            return;

        int equipId = 0;
        var dicData = (Dictionary<string, object>)Json.Deserialize(responseData);
        // When the reply lacks "d01", equipId stays 0: the popup still closes, but no unlock popup
        // opens.
        if (dicData.ContainsKey("d01") == true)
        {
            equipId = Convert.ToInt32(dicData["d01"]);
            EquipmentManager.Instance.ChangePin(equipId);
        }

        Out();
        if (equipId != 0)
        {
            PopupUI.Instance.OpenPopupTierUnLock(equipId);
        }
    }

    private void EquipLaneCallback(bool isSuccess, int errorCode, string responseData)
    {
        if (isSuccess == false)
            return;

        int equipId = 0;
        var dicData = (Dictionary<string, object>)Json.Deserialize(responseData);
        if (dicData.ContainsKey("d01") == true)
        {
            equipId = Convert.ToInt32(dicData["d01"]);
            EquipmentManager.Instance.ChangeLane(equipId);
        }

        Out();

        if (equipId != 0)
        {
            PopupUI.Instance.OpenPopupTierUnLock(equipId);
        }
    }
}
