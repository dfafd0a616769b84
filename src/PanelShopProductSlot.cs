/*
 * Shows one cash-shop product: its icon, store price, offered amount and bonus percentage. Play
 * stores the product, the event flag and the event end time, then draws from the first package
 * item only; if there is no package item, nothing is drawn. Every frame, Update checks whether an
 * event sale has passed its end by server time. If it has, the flag is cleared and price, amount
 * and sale are redrawn from the regular amounts. A Buy click passes the stored product id to
 * ShopManager.
 */
using UnityEngine;
using System;

public class PanelShopProductSlot : MonoBehaviourObject
{
	public UILabel labelPrice;
	
	public UISprite spriteIcon;

	/// <summary>
	/// One layout per amount width; digitNumber selects it. The one-line layout shows only the
	/// offer, while the two-line layout shows the retail amount with a line sized to its label,
	/// plus the offer.
	/// </summary>
	[System.Serializable]
	public class AmountInfo
	{
		public int digitNumber;
		public GameObject oneLineObj;
		public GameObject twoLineObj;
		public UILabel labelOneLineOfferAmount;
		public UILabel labelTwoLineAmount;
		public UILabel labelTwoLineOfferAmount;
		public Transform line;
	}

	/// <summary>
	/// PlayAmount clamps between the first and last entries' digitNumber, so the entries must be in
	/// ascending digitNumber order.
	/// </summary>
	public AmountInfo[] amountInfos;
	
	/// <summary>
	/// Each array is indexed by the package item's iconID, clamped into the array's range.
	/// </summary>
	private static string[] cashIconName = { "IconCash5", "IconCash4", "IconCash3", "IconCash2", "IconCash1", "IconCashBag" };
	private static string[] chipIconName = { "IconChips6", "IconChips5", "IconChips4", "IconChips3", "IconChips2","IconChips" };
	private static string[] ticketIconName = { "IconTickets1", "IconTickets2","IconTickets3","IconTickets4" };
	private static string[] ingameItemIconName = { "IconSizeUp", "IconGutterShield", "IconSplit" };
	private static string[] diamondIconName = { "IconDiamonds1", "IconDiamonds2", "IconDiamonds3", "IconDiamonds4", "IconDiamonds5","IconDiamonds6" };
	private static string[] StaminaIconName = { "StaminaICon01","StaminaICon02","StaminaICon03" };

	public GameObject btnBuy;

	public GameObject goEventSale;
	public UILabel labelEventSalePercentage;

	public GameObject goSale;
	public UILabel labelSalePercentage;

	//시간 세일상품
	bool m_bIsEvent;
	/// <summary>
	/// Compared with server time only while m_bIsEvent is set.
	/// </summary>
	DateTime EndShopEventTime;

	private PackageItemInfo m_pPackageItemInfo;

	void Awake()
	{
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
	}

	void Update()
	{
		UpdateEventTime();
	}

	public CashShopInfo m_cashShopInfo;

	public void Play(CashShopInfo info, DateTime _EndShopEventTime, bool bIsEvent = false)
	{		
		m_cashShopInfo = info;
		m_bIsEvent = bIsEvent;
		EndShopEventTime = _EndShopEventTime;

		PackageItemInfo[] arrPackageItemInfo = ShopInfoManager.Instance.GetPackageItemInfos(info.packageItemID);
				
		if (null != arrPackageItemInfo)
		{
			// A null or empty package list leaves the icon and labels unchanged and
			// m_pPackageItemInfo unset.
			if (arrPackageItemInfo.Length != 0)
			{
				m_pPackageItemInfo = arrPackageItemInfo[0];

				PlayIcon(m_cashShopInfo, m_pPackageItemInfo);
				PlayPrice(m_cashShopInfo, m_pPackageItemInfo);
				PlayAmount(m_cashShopInfo,m_pPackageItemInfo);
				PlaySale(m_pPackageItemInfo);
			}
		}

	}

	void PlayIcon(CashShopInfo info, PackageItemInfo p)
	{
		if (spriteIcon == null) return;

		string[] arrIconName = null;
		
		switch(info.productType)
		{
		case CommonDefine.ProductType.Cash:
			arrIconName = cashIconName;
			break;
			
		case CommonDefine.ProductType.Chip:
			arrIconName = chipIconName;
			break;
		
		case CommonDefine.ProductType.Ticket:
			arrIconName = ticketIconName;
			break;
			
		case CommonDefine.ProductType.InGameItem:
			arrIconName = ingameItemIconName;
			break;
			
		case CommonDefine.ProductType.Diamond:
			arrIconName = diamondIconName;
			break;
		case CommonDefine.ProductType.Stamina:
			arrIconName = StaminaIconName;
			break;
		}
		
		// Product types without an icon list keep the current sprite.
		if (null == arrIconName) return;

		// Example: iconID 9 against the six chip icons picks index 5, and a negative iconID picks
		// index 0.
		int iconId = Mathf.Clamp(p.iconID, 0, arrIconName.Length-1);
		spriteIcon.spriteName = arrIconName[iconId];
	}
	
	void PlayPrice(CashShopInfo info, PackageItemInfo p)
	{
		labelPrice.text = ShopInfoManager.Instance.GetStoreCost(info.productId, info.price);
	}	
	
	void PlaySale(PackageItemInfo p)
	{
		float percentage  = 0f;

		if (null != goEventSale)
		{
			goEventSale.SetActive(false);
			goSale.SetActive(false);

			if (m_bIsEvent)
			{
				// The bonus is measured against retail: EventAmount 120 with retailAmount 100
				// gives 0.2, which is shown as "+" followed by the Percent string for 20.
				percentage = (float)(p.EventAmount - p.retailAmount) / (float)p.retailAmount;

				if (percentage > 0f)
				{
					goEventSale.SetActive(true);
					labelEventSalePercentage.text = "+" + Localization.instance.Get("Percent", percentage * 100f);
				}			
			}
			else
			{
				percentage = (float)(p.amount - p.retailAmount) / (float)p.retailAmount;
				
				if (percentage > 0f)
				{
					goSale.SetActive(true);
					labelSalePercentage.text = "+" + Localization.instance.Get("Percent", percentage * 100f);
				}
			}			
		}
		else
		{
			percentage = (float)(p.amount - p.retailAmount) / (float)p.retailAmount;
						
			// Without goEventSale, any nonzero difference shows the sale badge, and the label text
			// is always written.
			goSale.SetActive(!(percentage == 0f));
			labelSalePercentage.text = "+" + Localization.instance.Get("Percent", percentage * 100f);
		}
	}	

	void PlayAmount(CashShopInfo info, PackageItemInfo p)
	{
		int digitNum = 1;
		int digit = 1;
		
		long amount = 0;

		if (m_bIsEvent )
		{
			amount  = p.EventAmount;
		}
		else
		{
			amount = p.amount;
		}

		while (true)
		{
			digit = digit * 10;
					
			if ((long)digit > amount) break;
			else digitNum = digitNum + 1;
		}
		
		string strAmount = CommonDefine.NumberToString(amount);		
		string strRetailAmount = CommonDefine.NumberToString(p.retailAmount);	

		// The layout width comes from the formatted string's length, clamped to the configured
		// range; for example, a length of 7 with layouts for 3 to 6 picks 6.
		digitNum = Mathf.Clamp(strAmount.Length, amountInfos[0].digitNumber, amountInfos[amountInfos.Length - 1].digitNumber);		
		
		foreach(AmountInfo amountInfo in amountInfos)
		{
			if (amountInfo.digitNumber == digitNum)
			{
				// The two-line layout is used only when a retail amount exists, the offer exceeds
				// it, and a two-line object is configured.
				bool bIsOneLine = (p.retailAmount == 0 || amount <= p.retailAmount || amountInfo.twoLineObj == null);
				
				if (amountInfo.oneLineObj != null) amountInfo.oneLineObj.SetActive(bIsOneLine);
				if (amountInfo.twoLineObj != null) amountInfo.twoLineObj.SetActive(!bIsOneLine);
				
				if (amountInfo.labelOneLineOfferAmount != null) amountInfo.labelOneLineOfferAmount.text = strAmount;
				if (amountInfo.labelTwoLineAmount != null)
				{
					amountInfo.labelTwoLineAmount.text = strRetailAmount;
					
					if (amountInfo.line != null)
					{		
						Vector2 oldLabelSize = amountInfo.labelTwoLineAmount.relativeSize;
						Vector3 oldLineScale = amountInfo.line.localScale;
						// The line width follows the retail label's relative width times its
						// scale.
						oldLineScale.x = oldLabelSize.x * amountInfo.labelTwoLineAmount.transform.localScale.x + 8f;// + 8f는 약간 더 길게 그림.
						amountInfo.line.localScale = oldLineScale;
					}
				}
				if (amountInfo.labelTwoLineOfferAmount != null) amountInfo.labelTwoLineOfferAmount.text = strAmount;
			}
			else
			{
				if (amountInfo.oneLineObj != null) amountInfo.oneLineObj.SetActive(false);
				if (amountInfo.twoLineObj != null) amountInfo.twoLineObj.SetActive(false);
			}
		}		
	}	

	void UpdateEventTime()
	{
		if (m_bIsEvent )
		{						
			// While time remains, nothing changes. At or past the end, the flag is cleared, so the
			// regular redraw below happens only once.
			if ((EndShopEventTime - SelroTo.Instance.ServerTime).TotalSeconds > 0)
			{
				return;
			}
			else
			{
				m_bIsEvent = false;
				
				PlayPrice(m_cashShopInfo, m_pPackageItemInfo);
				PlayAmount(m_cashShopInfo,m_pPackageItemInfo);
				PlaySale(m_pPackageItemInfo);
			}			
		}
		else
		{
			return;

		}
	}	
	void OnClickFunction(GameObject go)
	{
		if(go == btnBuy)
		{
			ShopManager.Instance.Purchase(m_cashShopInfo.id);
		}
	}
}
