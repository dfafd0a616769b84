/*
 * Shows the ticket-type buttons and the auto-spin button. The selected ticket type is read from
 * whichever button's checkbox is set. Play re-checks the button matching the last read index and
 * type, and falls back to Ticket2 when none is checked. The options are hidden while free play is
 * available.
 */
using System;
using UnityEngine;

public class PanelSlotMachineSpinOption : MonoBehaviourObject
{
    public delegate void VoidDelegate();

    [Serializable]
    public class ButtonInfo
    {
        public int Index;
        public CommonDefine.SlotMachineTicketType ticketType;
        public PanelSlotMachineSpinOptionButton panelSlotMachineSpinOptionButton;
    }

    public ButtonInfo[] buttonInfos;

    public GameObject btnAutoSpin;

    private int nCurIndex = 0;

    private VoidDelegate m_autoSpinDelegate;

    void Awake()
    {
        UIEventListener.Get(btnAutoSpin).onClick = OnClickFunction;
    }

    public void Play(VoidDelegate autoSpinDelegate)
    {
        SetActive(AccountManager.Instance.CanPlayFreeSlotMachine == false);
        CommonDefine.SlotMachineTicketType curType = CurrentTicketType;
        // With no checkbox set, only a button with Index 0 and type Ticket2 gets checked.
        if (curType == CommonDefine.SlotMachineTicketType.Invalid)
            curType = CommonDefine.SlotMachineTicketType.Ticket2;
        foreach (ButtonInfo info in buttonInfos)
            info.panelSlotMachineSpinOptionButton.Play(nCurIndex == info.Index && info.ticketType == curType, info.ticketType);
        m_autoSpinDelegate = autoSpinDelegate;
    }

    public void Stop()
    {
        SetActive(false);
    }

    private void OnClickFunction(GameObject go)
    {
        if (btnAutoSpin == go)
        {
            if (m_autoSpinDelegate != null)
                m_autoSpinDelegate();
        }
    }

    /// <summary>
    /// Reading this property also sets nCurIndex to the first checked button's Index, or to 0 when
    /// none is checked, and Play then uses that value.
    /// </summary>
    public CommonDefine.SlotMachineTicketType CurrentTicketType
    {
        get
        {
            foreach (ButtonInfo info in buttonInfos)
            {
                if (info.panelSlotMachineSpinOptionButton.IsCheck == true)
                {
                    nCurIndex = info.Index;
                    return info.ticketType;
                }
            }
            nCurIndex = 0;
            return CommonDefine.SlotMachineTicketType.Invalid;
        }
    }
}
