/*
 * Shows one ticket option: its best prize in millions, its ticket count, and whether it is
 * checked.
 */
using UnityEngine;

public class PanelSlotMachineSpinOptionButton : MonoBehaviour
{
    public UILabel labelMax;
    public UILabel labelTicket;
    public UICheckbox checkbox;

    public void Play(bool isCheck, CommonDefine.SlotMachineTicketType ticketType)
    {
        int prize = SlotMachineInfoManager.Instance.GetBestPrize(ticketType);
        // For example, a best prize of 2,500,000 shows as 2.5.
        float maxChips = prize / 1000000.0f;
        labelMax.text = Localization.instance.Get("SlotMachineSpinOption_Button_Max", maxChips);

        labelTicket.text = SlotMachineInfoManager.Instance.GetTicketCount(ticketType).ToString();
        checkbox.isChecked = isCheck;
    }

    public bool IsCheck
    {
        get { return checkbox.isChecked; }
    }
}
