/*
 * Shows the account's ticket count and rewrites the label only when the count changes. The buy
 * button starts hidden.
 */
using UnityEngine;

public class PanelSlotMachineTickets : MonoBehaviour
{
    public UILabel labelTicket;
    public GameObject btnBuyTicket;

    /// <summary>
    /// Starting at -1 makes the first Update write the label for any non-negative count.
    /// </summary>
    private int m_lastTicketCount = -1;

    void Awake()
    {
        UIEventListener.Get(btnBuyTicket).onClick = OnClickFunction;
        btnBuyTicket.SetActive(false);
    }

    void Update()
    {
        if (m_lastTicketCount != AccountManager.Instance.Ticket)
        {
            m_lastTicketCount = AccountManager.Instance.Ticket;
            labelTicket.text = m_lastTicketCount.ToString();
        }
    }

    private void OnClickFunction(GameObject go)
    {
        if (btnBuyTicket == go)
            ShopUI.Instance.OpenTicketShop();
    }
}
