/*
 * Connects the purchase manager's consume events to InAppManager for as long as this component is
 * enabled. A successful consume passes the raw response and its payment id to InAppManager before
 * asking it to finish the product; a failure only reports a purchase error.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class InAppListener : MonoBehaviour {

	void OnEnable()
	{
        FacebookIABManager.Instance.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        FacebookIABManager.Instance.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}

	void OnDisable()
	{
        // Unsubscribes only when a FacebookIABManager instance exists; subscribing in OnEnable
        // goes through Instance without that check.
        if (FacebookIABManager.IsInstance())
        {
            FacebookIABManager.Instance.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
            FacebookIABManager.Instance.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
        }

	}

	// consumePurchase will respond with this event when successful
    void consumePurchaseSucceededEvent(string response)
    {
        Dictionary<string, object> dic = (Dictionary<string, object>)Json.Deserialize(response);
        // Throws if the response has no payment_id field.
        string paymentId = System.Convert.ToString(dic["payment_id"]);

        // The verification data and the payment id are stored before ConsumProduct is called.
        InAppManager.Instance.SetAwaitingVerificationData(response, string.Empty);
        InAppManager.Instance.SetPaymentID(paymentId);
        InAppManager.Instance.ConsumProduct();
	}
        
	// consumePurchase will respond with this event if something goes wrong
    void consumePurchaseFailedEvent(string error)
    {
        // The error text is not passed on.
        InAppManager.Instance.PurchaseError();
    }

  
}
