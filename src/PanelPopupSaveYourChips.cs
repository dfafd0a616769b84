/// <summary>
/// Offers a chip refill and buys it. SetRefillInfo must run first: it looks up the refill's
/// cash-shop product and fills the entry chip, retail price and sale price labels. While the panel
/// is enabled the shop stays open with a purchase-complete handler registered, and both are
/// released on disable. Save Now purchases that product with the current game entry chip amount,
/// and a successful purchase closes the panel.
/// </summary>
public class PanelPopupSaveYourChips : UIPopupPanel
{
	public UILabel labelChip;
	public UILabel labelPriceBefore;
	public UILabel labelPrice;

	public UnityEngine.GameObject btnSaveNow;

	private CashShopInfo m_cashShopInfo;

	void Awake()
	{
		UIEventListener.Get(btnSaveNow).onClick = OnClickFunction;
	}

	private void OnEnable()
	{
		ShopManager.Instance.OpenShop();
		ShopManager.Instance.AddPurchaseCompleteDelegate(PurchaseCompleteCallback);
	}

	private void OnDisable()
	{
		ShopManager.Instance.DeletePurchaseCompleteDelegate(PurchaseCompleteCallback);
		ShopManager.Instance.CloseShop();
	}

	public void SetRefillInfo(RefillInfo refillInfo)
	{
		m_cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(refillInfo.shopProductId);

		labelChip.text = Localization.instance.Get("Number", BowlingGameSystem.Instance.CurrentGameEntryChip);
        labelPriceBefore.text = Localization.instance.Get("PopupSaveYourChips_Chip", m_cashShopInfo.retailPrice);
        labelPrice.text = Localization.instance.Get("PopupSaveYourChips_Chip", m_cashShopInfo.price);
	}

	private void OnClickFunction(UnityEngine.GameObject go)
	{
		if (go == btnSaveNow)
		{
			ShopManager.Instance.Purchase(m_cashShopInfo.id, BowlingGameSystem.Instance.CurrentGameEntryChip);
		}
	}

	private void PurchaseCompleteCallback(bool isSuccess, CashShopInfo product)
	{
		if (isSuccess)
		{
			Out();
		}
	}
}
