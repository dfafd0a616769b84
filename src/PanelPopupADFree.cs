/*
 * Popup that offers one cash-shop product, found by a fixed product ID, and buys it when the
 * button is tapped. OnIn shows the package amount and the store price. The shop is opened and a
 * purchase-complete callback registered while the panel is enabled, and both are undone on
 * disable. A successful purchase closes the popup.
 */
using UnityEngine;

public class PanelPopupADFree : UIPopupPanel
{
	//----- field -----
	
	// public
	
	public UILabel labelChip;
	public UILabel labelPrice;
	public GameObject btnBuy;
	
	// private
	
	private CashShopInfo m_cashShopInfo;
	//----- property -----

	//----- method -----
	#region PUBLIC
	#endregion
	
	#region PRIVATE
	
	protected void Awake()
	{
		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
	}
	
	protected void OnEnable()
	{
		ShopManager.Instance.OpenShop();
		ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseCompleteCallback);
	}
	
	protected void OnDisable()
	{
		ShopManager.Instance.DeletePurchaseCompleteDelegate(PurchaseCompleteCallback);
		ShopManager.Instance.CloseShop();
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfoFromProductID("com.valredor.bowlingking.adfree");
		
		// With no matching shop entry the popup closes at once, before the labels read the entry.
		if(m_cashShopInfo == null)
		{
			this.Out();
			return;
		}
		
		PackageItemInfo packageItemInfo = ShopInfoManager.Instance.GetPackageItemInfo(m_cashShopInfo.packageItemID);
		
		labelChip.text = Localization.instance.Get("NumberX", packageItemInfo.amount);
		labelPrice.text = ShopInfoManager.Instance.GetStoreCost(m_cashShopInfo.productId, m_cashShopInfo.price);
	}
	
	private void OnClickFunction(GameObject go)
	{
		if (go == btnBuy)
		{
			ShopManager.Instance.Purchase(m_cashShopInfo.id);
		}
	}
	
	private void PurchaseCompleteCallback(bool isSuccess, CashShopInfo product)
	{
		if (isSuccess)
		{
			Out ();
		}
	}
	
	#endregion
}
