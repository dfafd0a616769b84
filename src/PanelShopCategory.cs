/*
 * Lists the cash-shop products of one productType in a table. Each time the popup opens, it
 * destroys the old rows, stops the optional free-product slot, and builds a row for each displayed
 * CashShopInfo. Rows whose id is in the event item set receive the event flag and end time while
 * the event window is open.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PanelShopCategory : UIPopupPanel
{
	public CommonDefine.ProductType productType;
	public PanelShopProductFreeSlot panelShopProductFreeSlot;
	public GameObject originalObject;
	public UITable uiTable;
	
	List<GameObject> m_listSlots = new List<GameObject>();
	
	protected override void OnIn(bool isFirstCall)
	{
		// The template is hidden only on the first opening, and later openings reuse it.
		if (isFirstCall)
		{
            originalObject.SetActive(false);
		}
		
		MakeShopSlot();
	}
	
	void MakeShopSlot()
	{
		foreach (var slot in m_listSlots)
		{
			GameObject.DestroyImmediate(slot);
		}
		m_listSlots.Clear();
		if (null != panelShopProductFreeSlot)
		{
			if (ShardConfigInfo.Instance.CanRecvAdReward)
	        {
	            panelShopProductFreeSlot.Stop();
	        }
	        else
	        {
                panelShopProductFreeSlot.Stop();
            }
		}
		
		var listCashInfo = ShopInfoManager.Instance.GetCashShopInfos(productType);

        var HashSet = ShopUI.Instance.GetCashShopEventItem(productType);

		var cashShopTime = ShopUI.Instance.GetCashShopEventTime(productType);

		bool eventConfing = false;
		// The event applies from its start time up to, but not including, its end time. With a
		// start at 0 s and an end at 3600 s, a server time of 3600 s leaves 0 remaining seconds,
		// so no event applies.
		if (cashShopTime != null && HashSet != null)
		{
			if ((SelroTo.Instance.ServerTime - cashShopTime.dtStartTime).TotalSeconds >= 0)
			{
				if ((cashShopTime.dtEndTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
				{
					eventConfing = true;
				}
			}
		}

		bool IsCashShopEvent = false;
		DateTime EndTime = DateTime.MinValue; 

		foreach (CashShopInfo cashInfo in listCashInfo)
		{
			if (false == cashInfo.isDisplay)
			{
				continue;
			}

			// Both values are reset for each product, so rows outside the event get MinValue and
			// false.
			EndTime = DateTime.MinValue; 
			IsCashShopEvent = false;

			// Check 이벤트 탭
			if (eventConfing)
			{
				IsCashShopEvent = HashSet.Contains(cashInfo.id);
                EndTime = cashShopTime.dtEndTime;
            }

			GameObject obj = MakeSlot(cashInfo, EndTime, IsCashShopEvent);
			Utility.SetParentSaveChildLocalTranform(uiTable.transform, obj.transform);
			m_listSlots.Add(obj);
		}
		
		uiTable.sorted = true;
		uiTable.Reposition();
	}

	GameObject MakeSlot(CashShopInfo info, DateTime EndTime, bool bIsEvent)
	{
		GameObject obj = Instantiate(originalObject) as GameObject;
		PanelShopProductSlot slot = obj.GetComponent<PanelShopProductSlot>();
		slot.Play(info, EndTime, bIsEvent);
		
		// The zero-padded viewID name (12 becomes "012") decides the row order when the sorted
		// table repositions.
		obj.name = string.Format("{0:000}", info.viewID);
		obj.SetActive(true);
		return obj;
	}
}
