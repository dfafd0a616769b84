using System;
using UnityEngine;

/// <summary>
/// Bridge between FacebookManager's pay answer and InAppListener: purchaseSucceeded and
/// purchaseFailed raise the consume events InAppListener subscribes to while enabled.
/// </summary>
public class FacebookIABManager : MonoBehaviour
{
	private static FacebookIABManager ms_instance;

	public event Action<string> consumePurchaseSucceededEvent;
	public event Action<string> consumePurchaseFailedEvent;

	public static FacebookIABManager Instance
	{
		get
		{
			if (null == ms_instance)
			{
				ms_instance = FindObjectOfType(typeof(FacebookIABManager)) as FacebookIABManager;
				if (null == ms_instance)
				{
					GameObject instGO = new GameObject("FacebookIABManager");
					DontDestroyOnLoad(instGO);
					ms_instance = instGO.AddComponent<FacebookIABManager>();
				}
			}
			return ms_instance;
		}
	}

	/// <summary>
	/// True while the manager exists, so teardown can leave it alone once it is gone.
	/// </summary>
	public static bool IsInstance()
	{
		return null != ms_instance;
	}

	/// <summary>
	/// response is the pay answer's JSON text; listeners read its payment_id.
	/// </summary>
	public void purchaseSucceeded(string response)
	{
		if (consumePurchaseSucceededEvent != null)
		{
			consumePurchaseSucceededEvent(response);
		}
	}

	public void purchaseFailed(string error)
	{
		if (consumePurchaseFailedEvent != null)
		{
			consumePurchaseFailedEvent(error);
		}
	}
}
