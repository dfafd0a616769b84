/*
 * Defines plain data holders for cash shop products, package contents, in-game item products,
 * character, ball, pin and lane shop entries, and chip refill ranges. Each class only stores
 * public fields, and its single constructor copies every argument into the field of the same role.
 * Pin and lane entries share CollectEquipmentShopProductInfo and differ only in the type tag their
 * constructors set after the base constructor runs. Nothing here computes or relates values, so
 * any link between price, retailPrice and discountRate belongs to the code that builds these
 * objects.
 */
using UnityEngine;

using MelmeRen;



/// <summary>
/// The constructor assigns every field, so the string.Empty and DateTime.MinValue initializers
/// never survive construction, and a null string argument stays null.
/// </summary>
public class CashShopInfo
{
    public int id = 0;
    public CommonDefine.ProductType productType = CommonDefine.ProductType.None;
    public string productName = string.Empty;
    public string productId = string.Empty;
    public string productDesc = string.Empty;

    public int packageItemID = 0;
    public bool isRepurchase = false;
    public CommonDefine.ShopSalesPolicy shopSalesPolicy = CommonDefine.ShopSalesPolicy.None;

    public System.DateTime SaleEndDate = System.DateTime.MinValue;
    public float activePeriod = 0;
    
    public float retailPrice = 0;       
    public float price = 0;           
    public float discountRate = 0;

	public bool isBestDeal = false;

    public string shopUrl = string.Empty;
    public string popupUrl = string.Empty;
    public int viewID = 0;
    public bool isDisplay = false;
    public int salePercentage = 0;

    /// <summary>
    /// Parameters map in order onto the fields. Many neighbouring parameters share types such as
    /// float and string, so swapping two at a call site still compiles while silently mixing up
    /// values.
    /// </summary>
    public CashShopInfo(int _id, CommonDefine.ProductType _productType, string _productName, string _productId, string _productDesc, 
        int _packageItemID, bool _isRepurchase, CommonDefine.ShopSalesPolicy _shopSalesPolicy, System.DateTime _SaleEndDate, float _activePeriod,
        float _retailPrice, float _price, float _discountRate, bool _isBestDeal, string _shopUrl, string _popupUrl, int _viewID, bool _isDisplay, int _salePercentage)
    {
        id = _id;
        productType = _productType;
        productName = _productName;
        productId = _productId;
        productDesc = _productDesc;

        packageItemID = _packageItemID;
        isRepurchase = _isRepurchase;
        shopSalesPolicy = _shopSalesPolicy;

        SaleEndDate = _SaleEndDate;
        activePeriod = _activePeriod;

        retailPrice = _retailPrice;      
        price = _price;
        discountRate = _discountRate;

        isBestDeal = _isBestDeal;

        shopUrl = _shopUrl;
        popupUrl = _popupUrl;

        viewID = _viewID;
        isDisplay = _isDisplay;

        salePercentage = _salePercentage;
    }
}

public class PackageItemInfo
{
	public int id = 0;
	public CommonDefine.PackageItemType packageItemType = CommonDefine.PackageItemType.None;
	public int itemId = 0;        
	public long retailAmount = 0; // 정가
	public long amount = 0;       // 판매가 
    public long EventAmount = 0;
    public int iconID = 0;

    public PackageItemInfo(int _id, CommonDefine.PackageItemType _packageItemType, int _itemId, long _retailAmount, long _amount, long _EventAmount, int _iconID)
    {
	    id = _id;
        packageItemType = _packageItemType;
        itemId = _itemId;       
        retailAmount = _retailAmount;
        amount = _amount;
        EventAmount = _EventAmount;
        iconID = _iconID;
    }
}

/// <summary>
/// Holds one cost, a CostType paired with a value, for an item id. The two values are stored as
/// given, without any check between them.
/// </summary>
public class IngameItemProductInfo
{
    public int id = 0;
    public int itemId = 0;
    public CommonDefine.CostType costType = CommonDefine.CostType.None;
    public int costValue = 0;

    public IngameItemProductInfo(int _id, int _itemId, CommonDefine.CostType _costType, int _costValue)
    {
        id = _id;
        itemId = _itemId;
        costType = _costType;
        costValue = _costValue;
    }
}

public class CharShopProductInfo
{
    public int id = 0;
    public string codeName = string.Empty;    
    public int CharId = 0;
    public int buyLevel = 0;
    public CommonDefine.CostType unlockCostType = CommonDefine.CostType.None;
    public int unlockCostValue = 0;
    public CommonDefine.CostType buyCostType = CommonDefine.CostType.None;
    public int buyCostValue = 0;
    public int viewId = 0;
    /// <summary>
    /// An int here, whereas CollectEquipmentShopProductInfo declares its displayType as bool.
    /// </summary>
    public int displayType = 0;
    public int salePercentage = 0;
	/// <summary>
	/// Unlike the other fields it has no initializer, but the constructor always sets it.
	/// </summary>
	public int Period;

    /// <summary>
    /// Several int parameters sit side by side, so a call that swaps two of them, such as buyLevel
    /// and viewId, still compiles.
    /// </summary>
    public CharShopProductInfo(int _id, string _codeName, int _CharId, int _buyLevel, CommonDefine.CostType _unlockCostType, int _unlockCostValue, 
                                CommonDefine.CostType _buyCostType, int _buyCostValue, int _viewId, int _displayType, int _salePercentage, int _Period)
    {
        id = _id;
        codeName = _codeName;
        CharId = _CharId;
        buyLevel = _buyLevel;
        unlockCostType = _unlockCostType;
        unlockCostValue = _unlockCostValue;
        buyCostType = _buyCostType;
        buyCostValue = _buyCostValue;
        viewId = _viewId;
        displayType = _displayType;
        salePercentage = _salePercentage;
		Period = _Period;
    }
}

public class BallShopProductInfo
{
    public int id = 0;
    public string codeName = string.Empty;
    public int ballId = 0;
	public int buyLevel = 0;
	public CommonDefine.CostType unlockCostType = CommonDefine.CostType.None;
	public int unlockCostValue = 0;
    public CommonDefine.CostType buyCostType = CommonDefine.CostType.None;
    public int buyCostValue = 0;
    public int viewId = 0;
    public int displayType = 0;
    public int salePercentage = 0;

    public BallShopProductInfo(int _id, string _codeName, int _ballId, int _buyLevel, CommonDefine.CostType _unlockCostType, int _unlockCostValue, 
                                CommonDefine.CostType _buyCostType, int _buyCostValue, int _viewId, int _displayType, int _salePercentage)
    {
        id = _id;
        codeName = _codeName;
        ballId = _ballId;
		buyLevel = _buyLevel;
		unlockCostType = _unlockCostType;
		unlockCostValue = _unlockCostValue;
        buyCostType = _buyCostType;
        buyCostValue = _buyCostValue;
        viewId = _viewId;
        displayType = _displayType;
        salePercentage = _salePercentage;
    }
}

public class CollectEquipmentShopProductInfo
{
    /// <summary>
    /// This constructor never sets type, so an instance created directly keeps the enum default
    /// Pin, the member with value 0. The two subclasses set it explicitly.
    /// </summary>
    public Type type;
    public enum Type
    {
        Pin,
        Lane,
    }
    public int id;
    public string codeName;
    public CommonDefine.CostType buyCostType;
    public int buyCostValue;
    public CommonDefine.CostType directBuyCostType;
    public int directBuyCostValue;
    public bool displayType;
    public int viewId;
    public int salePercentage;

    public CollectEquipmentShopProductInfo(int _id, string _codeName, 
                                           CommonDefine.CostType _buyCostType, int _buyCostValue, 
                                           CommonDefine.CostType _directBuyCostType, int _directBuyCostValue, 
                                           bool _displayType, int _viewId, int _salePercentage)
    {
        id = _id;
        codeName = _codeName;
        buyCostType = _buyCostType;
        buyCostValue = _buyCostValue;
        directBuyCostType = _directBuyCostType;
        directBuyCostValue = _directBuyCostValue;
        displayType = _displayType;
        viewId = _viewId;
        salePercentage = _salePercentage;
    }
}

public class PinShopProductInfo : CollectEquipmentShopProductInfo
{
    /// <summary>
    /// The pin id becomes the base id field, and type is set to Pin after the base constructor has
    /// copied the other values.
    /// </summary>
    public PinShopProductInfo(int _pinId, string _codeName,
                              CommonDefine.CostType _buyCostType, int _buyCostValue, 
                              CommonDefine.CostType _directBuyCostType, int _directBuyCostValue, 
                              bool _displayType, int _viewId, int _salePercentage)
        : base(_pinId, _codeName, _buyCostType, _buyCostValue, _directBuyCostType, _directBuyCostValue, _displayType, _viewId, _salePercentage)
    {
        type = Type.Pin;
    }
}

public class LaneShopProductInfo : CollectEquipmentShopProductInfo
{
    /// <summary>
    /// Same as the pin entry except that type becomes Lane; the lane id is stored in the base id
    /// field.
    /// </summary>
    public LaneShopProductInfo(int _laneId, string _codeName,
                               CommonDefine.CostType _buyCostType, int _buyCostValue, 
                               CommonDefine.CostType _directBuyCostType, int _directBuyCostValue, 
                               bool _displayType, int _viewId, int _salePercentage)
        : base(_laneId, _codeName, _buyCostType, _buyCostValue, _directBuyCostType, _directBuyCostValue, _displayType, _viewId, _salePercentage)
    {
        type = Type.Lane;
    }
}

public class RefillInfo
{
    public int id = 0;
    /// <summary>
    /// minChip and maxChip are stored exactly as passed; the constructor applies no ordering or
    /// range rule between them.
    /// </summary>
    public long minChip = 0;
    public long maxChip = 0;
    public int shopProductId = 0;

    public RefillInfo(int _id, long _minChip, long _maxChip, int _shopProductId)
    {
        id = _id;
        minChip = _minChip;
        maxChip = _maxChip;
        shopProductId = _shopProductId;
    }
}
