/*
 * Loads the shop reference tables (cash shop, package items, balls, pins, lanes and in-game items)
 * into lookup collections and answers queries against them for the rest of the game. Load runs
 * each loader in turn, and every loader follows the same path: it takes cached bytes from
 * ResourceManager, passes them through Galnevex_Xts.Decrypt, turns them into a string and walks
 * each "Node" element with TinyXmlReader, building one record per node. Cash shop loading also
 * queues downloads of shop images, which arrive later through a callback. Sale-window state is
 * kept apart from the tables: the end times recorded by ProductRemainTime live beside them and are
 * read back by the time checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using BraveRix;

/// <summary>
/// Reached through the lazily created Instance; its state lives in that one object, and every
/// getter reads whatever the last Load left behind.
/// </summary>
public class ShopInfoManager
{
	private const string cashshopinfo_filename = "New_RefCashShop.xts";
	private const string packageiteminfo_filename	= "New_RefPackageItem.xts";
    private const string ballshopinfo_filename = "New_RefBallShop.xts";
    private const string pinshopinfo_filename = "New_RefPinShop.xts";
    private const string laneshopinfo_filename = "New_RefLaneShop.xts";
    private const string ingameshopinfo_filename = "New_RefInGameShop.xts";

	/// <summary>
	/// Created on first access to Instance and never replaced afterwards.
	/// </summary>
	private static ShopInfoManager						s_instance;
	/// <summary>
	/// Has the nine product-type keys added by LoadCashShopInfo; entries whose type is not one of
	/// them are dropped while loading, and GetCashShopInfos throws KeyNotFoundException for any
	/// other type.
	/// </summary>
	private Dictionary<CommonDefine.ProductType, List<CashShopInfo>>	m_dictCashShopInfo	= new Dictionary<CommonDefine.ProductType, List<CashShopInfo>>();
	/// <summary>
	/// Keyed by package ID; several nodes that share an ID are gathered into one list in file
	/// order.
	/// </summary>
	private Dictionary<int,List<PackageItemInfo>>		m_listPackageItemInfo = new Dictionary<int,List<PackageItemInfo>>();
    private List<BallShopProductInfo>                   m_listBallProductInfo = new List<BallShopProductInfo>();
    private List<PinShopProductInfo>                    m_listPinProductInfo = new List<PinShopProductInfo>();
    private List<LaneShopProductInfo>                   m_listLaneProductInfo = new List<LaneShopProductInfo>();
    /// <summary>
    /// Holds pin records followed by lane records, told apart later by their type field.
    /// </summary>
    private List<CollectEquipmentShopProductInfo>       m_listCollectEquipmentProductInfo = new List<CollectEquipmentShopProductInfo>();
    private List<IngameItemProductInfo>                 m_listIngameItemProductInfo = new List<IngameItemProductInfo>();
    /// <summary>
    /// Maps a cash shop ID to the absolute local time its sale ends; Load does not clear it, so
    /// recorded times survive a reload.
    /// </summary>
    private Dictionary<int, DateTime>                   m_dictProductRemainTime = new Dictionary<int, DateTime>();

    /// <summary>
    /// Store product IDs of the cash shop entries that passed the OS filter, in file order and not
    /// deduplicated.
    /// </summary>
    private List<string>                                m_listStoreProductId = new List<string>();

    /// <summary>
    /// Keyed by image URL; a placeholder Texture is stored when the download is queued and is
    /// replaced only when the download succeeds.
    /// </summary>
    private Dictionary<string, Texture>                 m_dicSpecialshopTexture = new Dictionary<string,Texture>();

	public ShopInfoManager()
	{
	}
	public static ShopInfoManager Instance
	{
		get
		{
			if( s_instance == null )
			{
				s_instance = new ShopInfoManager();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// The loaders share no data, so their order only decides which file is read first;
	/// LoadCashShopInfo clears and refills the texture cache, so images queued by an earlier Load
	/// are queued again.
	/// </summary>
	public void Load()
	{
		LoadCashShopInfo();
		LoadPackageItemInfo();
        LoadBallInfo();
        LoadCollectEquipmentInfo();
        LoadIngameItemProductInfo();
	}

	/// <summary>
	/// Rebuilds the cash shop table, the store product ID list and the image cache from scratch,
	/// clearing all three first so a reload never keeps stale entries.
	/// </summary>
	void LoadCashShopInfo()
	{
        m_dicSpecialshopTexture.Clear();
        m_listStoreProductId.Clear();
		m_dictCashShopInfo.Clear();
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Cash, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Chip, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Ticket, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.InGameItem, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Special, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Refill, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Diamond, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Stamina, new List<CashShopInfo>());
        m_dictCashShopInfo.Add(CommonDefine.ProductType.Etc, new List<CashShopInfo>());

        // Each value below starts at its default and keeps it when the node lacks that tag; when a
        // tag repeats inside one node, the last value wins.
        byte[] buffer = ResourceManager.Instance.GetCacheData(ShopInfoManager.cashshopinfo_filename);
        byte[] xtsbytes = BraveRix.Galnevex_Xts.Decrypt(buffer);
		TinyXmlReader  xmlReader = new TinyXmlReader( Utility.ToString(xtsbytes) );
		while( xmlReader.Read() )
		{ 
			if( xmlReader.tagName == "Node" && xmlReader.isOpeningTag )
			{
				int							id			= 0;
				CommonDefine.ProductType	type		= CommonDefine.ProductType.Cash;
				string						name		= string.Empty;
				string						productId	= string.Empty;
                string                      desc        = string.Empty;				
				int							packageId	= 0;
				bool						repurchase	= false;
				CommonDefine.ShopSalesPolicy shopSalesPolicy = CommonDefine.ShopSalesPolicy.Always;
				DateTime					endDate		= DateTime.MinValue;
                float                       activePeriod = 0f;
                float                       retailPrice = 0f;
				float						price		= 0f;
				float						discountRate = 0f;
				bool						isBestDeal	= false;
                string                      shopUrl     = string.Empty;
                string                      popupUrl    = string.Empty;
                int                         viewOrder   = 0;
                bool                        isActive    = false;

				int							isSale = 0;	
				string						OsType = string.Empty;
				// Reads the child tags of the current node until Read("Node") returns false, then
				// builds one record from what was collected.
				while( xmlReader.Read("Node") )
				{ 
					if( xmlReader.tagName == "ID" && xmlReader.isOpeningTag )
					{
						id = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName == "ProductType" && xmlReader.isOpeningTag )
					{
						type = (CommonDefine.ProductType)System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName == "ProductName" && xmlReader.isOpeningTag )
					{
						name = System.Convert.ToString( xmlReader.content );
					}
					if( xmlReader.tagName == "ProductID" && xmlReader.isOpeningTag )
					{
						productId = System.Convert.ToString( xmlReader.content );
					}
                    if (xmlReader.tagName == "ProductDesc" && xmlReader.isOpeningTag)
                    {
                        desc = System.Convert.ToString(xmlReader.content);
                        // Turns the two-character sequence backslash-n stored in the file into a
                        // real line break for display.
                        desc = desc.Replace("\\n", "\n");
                    }
					if( xmlReader.tagName == "PackageItemID" && xmlReader.isOpeningTag )
					{
						packageId = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName == "Repurchase" && xmlReader.isOpeningTag )
					{
						repurchase = System.Convert.ToInt32( xmlReader.content ) == 1 ? true : false;
					}
					if (xmlReader.tagName == "SalesPolicy" && xmlReader.isOpeningTag)
					{
						shopSalesPolicy = (CommonDefine.ShopSalesPolicy)System.Convert.ToInt32(xmlReader.content);
					}
					if( xmlReader.tagName == "EndDate" && xmlReader.isOpeningTag )
					{
						string EndDateString = System.Convert.ToString( xmlReader.content );
						// Any value containing "none" leaves endDate at DateTime.MinValue; other
						// text is parsed by Convert.ToDateTime under the current culture and
						// throws FormatException if it cannot be read.
						if(false == EndDateString.Contains("none"))
						{
							endDate		= System.Convert.ToDateTime( EndDateString );
						}
						
					}
                    
                    if (xmlReader.tagName == "ActivePeriod" && xmlReader.isOpeningTag)
                    {
                        // The file gives hours and the record keeps seconds: 24 becomes 24 × 60 ×
                        // 60 = 86400, which the BeginnerLimitTime checks below compare against the
                        // account lifetime in seconds.
                        activePeriod = System.Convert.ToSingle(xmlReader.content) * 60f * 60f;
                    }
                    
                    
                     if (xmlReader.tagName == "RetailPrice" && xmlReader.isOpeningTag)
                    {
                        // Stored in hundredths, so 499 becomes 4.99.
                        retailPrice = System.Convert.ToSingle( xmlReader.content ) * 0.01f;
                    }
                    
                    
                    if( xmlReader.tagName == "Price" && xmlReader.isOpeningTag )
                    {
                        // Scaled the same way as RetailPrice, so 99 becomes 0.99.
                        price = System.Convert.ToSingle(xmlReader.content) * 0.01f;
                    }
                    if (xmlReader.tagName == "DiscountRate" && xmlReader.isOpeningTag)
                    {
                        discountRate = System.Convert.ToSingle(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsBestDeal" && xmlReader.isOpeningTag)
                    {
                        isBestDeal = System.Convert.ToInt32(xmlReader.content) == 1 ? true : false;
                    }
                    if (xmlReader.tagName == "ShopUrl" && xmlReader.isOpeningTag)
                    {
                        shopUrl = System.Convert.ToString(xmlReader.content);
                    }
                    if (xmlReader.tagName == "PopupUrl" && xmlReader.isOpeningTag)
                    {
                        popupUrl = System.Convert.ToString(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ViewID" && xmlReader.isOpeningTag)
                    {
                        viewOrder = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsDisplay" && xmlReader.isOpeningTag)
                    {
                        isActive = System.Convert.ToInt32(xmlReader.content) == 1 ? true : false;
                    }
					if( xmlReader.tagName == "ISSale" && xmlReader.isOpeningTag )
					{
						isSale = System.Convert.ToInt32( xmlReader.content );							
					}

					if( xmlReader.tagName == "OSType" && xmlReader.isOpeningTag )
					{
						OsType	= System.Convert.ToString( xmlReader.content );
					}
				}
                // A node is kept only when its OS type is accepted by CommonDefine.IsValidOsType
                // and its product type is one of the nine keys added above; otherwise it is
                // dropped quietly, and its store ID is not listed either.
                if (CommonDefine.IsValidOsType(OsType) && m_dictCashShopInfo.ContainsKey(type))
                {
                    m_dictCashShopInfo[type].Add(new CashShopInfo(id, type, name, productId, 
                        desc, packageId, repurchase, 
                        shopSalesPolicy, endDate, activePeriod, 
                        retailPrice, price, discountRate, isBestDeal, 
                        shopUrl, popupUrl, viewOrder, isActive, 
                        isSale));
					m_listStoreProductId.Add(productId);
                }	
                		
				// Sits outside the OS filter, so an image is queued even for a dropped entry; the
				// ContainsKey check means each URL is downloaded at most once per load, however
				// many products share it.
				if( !shopUrl.Equals(string.Empty) && !m_dicSpecialshopTexture.ContainsKey(shopUrl) )
				{
					// The placeholder goes in before the request, so later nodes with the same URL
					// see the key and do not queue it again.
					m_dicSpecialshopTexture.Add(shopUrl, new Texture());
					WWWManager.Instance.LoadWWWAsync(shopUrl, LoadShopTextureCallback);
				}
			}
		}
	}

    /// <summary>
    /// Called by WWWManager when an image request finishes; on success it stores the downloaded
    /// texture under the request path, adding the key if the cache was cleared in the meantime, and
    /// on failure it leaves the placeholder in place.
    /// </summary>
    void LoadShopTextureCallback(WWWManager.WWWObject wwwObject)
    {
        if (WWWManager.IsSuccessWWWObject(wwwObject))
        {	
			if( m_dicSpecialshopTexture.ContainsKey(wwwObject.wwwPath) )
			{				
				m_dicSpecialshopTexture[wwwObject.wwwPath] = wwwObject.Texture as Texture;				
			}
			else
			{				
				m_dicSpecialshopTexture.Add(wwwObject.wwwPath, wwwObject.Texture as Texture);				
			}
        }
        else
        {
        }
    }
	
	/// <summary>
	/// Returns the downloaded texture, the placeholder while the download is still running or has
	/// failed, or null for a URL that LoadCashShopInfo never queued.
	/// </summary>
	public Texture GetSpecialshopTexture(string strUrl)
	{		
		if( m_dicSpecialshopTexture.ContainsKey(strUrl) )
		{
			return m_dicSpecialshopTexture[strUrl];
		}
		return null;	
	}

	/// <summary>
	/// Groups package content lines by package ID, so one package that grants several items appears
	/// as several nodes sharing an ID.
	/// </summary>
	void LoadPackageItemInfo()
	{
		m_listPackageItemInfo.Clear();

		byte[] buffer = ResourceManager.Instance.GetCacheData(ShopInfoManager.packageiteminfo_filename);
        byte[] xtsbytes = BraveRix.Galnevex_Xts.Decrypt(buffer);
		TinyXmlReader  xmlReader = new TinyXmlReader( Utility.ToString(xtsbytes) );
		while( xmlReader.Read() )
		{ 
			if( xmlReader.tagName == "Node" && xmlReader.isOpeningTag )
			{
				int							id			= 0;
				CommonDefine.PackageItemType type		= CommonDefine.PackageItemType.Cash;
				int							itemID		= 0;
				long						retailAmount = 0;
				long						amount		= 0;
				long						eventAmount	= 0;
				int							iconId		= 0;
			
				while( xmlReader.Read( "Node" ) )
				{ 
					if( xmlReader.tagName == "ID" && xmlReader.isOpeningTag )
					{
						id = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName == "ItemType" && xmlReader.isOpeningTag )
					{
						type = (CommonDefine.PackageItemType)System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName == "ItemID" && xmlReader.isOpeningTag )
					{
						itemID = System.Convert.ToInt32( xmlReader.content );
					}
					if( xmlReader.tagName == "RetailAmount" && xmlReader.isOpeningTag )
					{
						retailAmount = System.Convert.ToInt64( xmlReader.content );
					}
					if( xmlReader.tagName == "Amount" && xmlReader.isOpeningTag )
					{
						amount = System.Convert.ToInt64( xmlReader.content );
					}
					if( xmlReader.tagName == "EventAmount" && xmlReader.isOpeningTag )
					{
						eventAmount = System.Convert.ToInt64( xmlReader.content );
					}
					if( xmlReader.tagName == "IconID" && xmlReader.isOpeningTag )
					{
						iconId = System.Convert.ToInt32( xmlReader.content );
					}
				}
			
				// Creates the list on the first node seen for an ID; later nodes with that ID are
				// appended after it.
				if(m_listPackageItemInfo.ContainsKey(id) == false )
				{
					m_listPackageItemInfo.Add(id, new List<PackageItemInfo>());
				}
				m_listPackageItemInfo[id].Add( new PackageItemInfo( id, type, itemID, retailAmount, amount, eventAmount, iconId ) );
			}
		}
	}

    /// <summary>
    /// Every node becomes a ball record, with no OS or display filtering at load time; IsDisplay
    /// and ISSale are passed on as raw integers.
    /// </summary>
    void LoadBallInfo()
    {
        m_listBallProductInfo.Clear();

        byte[] buffer = ResourceManager.Instance.GetCacheData(ShopInfoManager.ballshopinfo_filename);
        byte[] xtsbytes = BraveRix.Galnevex_Xts.Decrypt(buffer);
        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(xtsbytes));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                int id = 0;
                string codeName = string.Empty;
                int refBallID = 0;
                int buyLevel = 0;
                CommonDefine.CostType unlockCostType = CommonDefine.CostType.Cash;
                int unlockCost = 0;
                CommonDefine.CostType buyCostType = CommonDefine.CostType.Cash;
                int buyCost = 0;
                int viewID = 0;
                int isDisplay = 0;
				int isSaleBall = 0;



                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "ID" && xmlReader.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "CodeName" && xmlReader.isOpeningTag)
                    {
                        codeName = System.Convert.ToString(xmlReader.content);
                    }
                    if (xmlReader.tagName == "RefBallID" && xmlReader.isOpeningTag)
                    {
                        refBallID = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "BuyLevel" && xmlReader.isOpeningTag)
                    {
                        buyLevel = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "UnlockCostType" && xmlReader.isOpeningTag)
                    {
                        unlockCostType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "UnlockCost" && xmlReader.isOpeningTag)
                    {
                        unlockCost = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "BuyCostType" && xmlReader.isOpeningTag)
                    {
                        buyCostType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "BuyCost" && xmlReader.isOpeningTag)
                    {
                        buyCost = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ViewID" && xmlReader.isOpeningTag)
                    {
                        viewID = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsDisplay" && xmlReader.isOpeningTag)
                    {
                        isDisplay = System.Convert.ToInt32(xmlReader.content);
                    }

					if (xmlReader.tagName == "ISSale" && xmlReader.isOpeningTag)
					{
						isSaleBall = System.Convert.ToInt32(xmlReader.content);
					}


                }
                m_listBallProductInfo.Add(new BallShopProductInfo(id, codeName, refBallID, buyLevel, unlockCostType, unlockCost, buyCostType, buyCost, viewID, isDisplay
				                                                  , isSaleBall));
            }
        }
    }

    /// <summary>
    /// Pins and lanes share one list, so it is cleared once here rather than in each loader;
    /// LoadPinInfo and LoadLaneInfo only append and would pile up duplicates if called without this
    /// clear.
    /// </summary>
    void LoadCollectEquipmentInfo()
    {
        m_listCollectEquipmentProductInfo.Clear();

        LoadPinInfo();
        LoadLaneInfo();
    }

    void LoadPinInfo()
    {
        byte[] buffer = ResourceManager.Instance.GetCacheData(ShopInfoManager.pinshopinfo_filename);
        byte[] xtsbytes = BraveRix.Galnevex_Xts.Decrypt(buffer);
        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(xtsbytes));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                string codeName = string.Empty;
                int pinId = 0;
                CommonDefine.CostType activeCostType = CommonDefine.CostType.Cash;
                int activeCost = 0;
                CommonDefine.CostType directCostType = CommonDefine.CostType.Cash;
                int directCost = 0;
                int viewId = 0;
                // Filled from the IsDisplay tag, where 1 means true and any other value means
                // false.
                bool isSell = false;
                int isSalePin = 0;

                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "CodeName" && xmlReader.isOpeningTag)
                    {
                        codeName = System.Convert.ToString(xmlReader.content);
                    }
                    if (xmlReader.tagName == "PinID" && xmlReader.isOpeningTag)
                    {
                        pinId = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ActiveCostType" && xmlReader.isOpeningTag)
                    {
                        activeCostType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ActiveCost" && xmlReader.isOpeningTag)
                    {
                        activeCost = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "DirectCostType" && xmlReader.isOpeningTag)
                    {
                        directCostType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "DirectCost" && xmlReader.isOpeningTag)
                    {
                        directCost = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ViewID" && xmlReader.isOpeningTag)
                    {
                        viewId = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsDisplay" && xmlReader.isOpeningTag)
                    {
                        isSell = System.Convert.ToInt32(xmlReader.content)  == 1 ? true : false;
                    }

					if (xmlReader.tagName == "ISSale" && xmlReader.isOpeningTag)
					{
						isSalePin  = System.Convert.ToInt32(xmlReader.content);
					}


                }
				// Appended to the shared list with pins first, so the lookups below meet pins
				// before lanes.
				m_listCollectEquipmentProductInfo.Add((CollectEquipmentShopProductInfo)new PinShopProductInfo(pinId, codeName, activeCostType, activeCost, directCostType, directCost, isSell, viewId, isSalePin));
            }
        }
    }

    void LoadLaneInfo()
    {
        byte[] buffer = ResourceManager.Instance.GetCacheData(ShopInfoManager.laneshopinfo_filename);
        byte[] xtsbytes = BraveRix.Galnevex_Xts.Decrypt(buffer);
        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(xtsbytes));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                string codeName = string.Empty;
                int laneId = 0;
                CommonDefine.CostType activeCostType = CommonDefine.CostType.Cash;
                int activeCost = 0;
                CommonDefine.CostType directCostType = CommonDefine.CostType.Cash;
                int directCost = 0;
                int viewId = 0;
                bool isSell = false;
				int isSaleLane = 0;

                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "CodeName" && xmlReader.isOpeningTag)
                    {
                        codeName = System.Convert.ToString(xmlReader.content);
                    }
                    if (xmlReader.tagName == "LaneID" && xmlReader.isOpeningTag)
                    {
                        laneId = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ActiveCostType" && xmlReader.isOpeningTag)
                    {
                        activeCostType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ActiveCost" && xmlReader.isOpeningTag)
                    {
                        activeCost = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "DirectCostType" && xmlReader.isOpeningTag)
                    {
                        directCostType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "DirectCost" && xmlReader.isOpeningTag)
                    {
                        directCost = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ViewID" && xmlReader.isOpeningTag)
                    {
                        viewId = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "IsDisplay" && xmlReader.isOpeningTag)
                    {
                        isSell = System.Convert.ToInt32(xmlReader.content) == 1 ? true : false;
                    }

					if (xmlReader.tagName == "ISSale" && xmlReader.isOpeningTag)
					{
						isSaleLane = System.Convert.ToInt32(xmlReader.content);
					}

                }
                // Lanes follow every pin in the shared list because LoadCollectEquipmentInfo calls
                // LoadLaneInfo after LoadPinInfo.
                m_listCollectEquipmentProductInfo.Add((CollectEquipmentShopProductInfo)new LaneShopProductInfo(laneId, codeName, activeCostType, activeCost, directCostType, directCost, isSell, viewId, isSaleLane));
            }
        }
    }

    /// <summary>
    /// Every node becomes a record, matched later by item ID in GetIngameItemProductInfoCost; nodes
    /// missing a tag keep 0 or Cash.
    /// </summary>
    void LoadIngameItemProductInfo()
    {
        m_listIngameItemProductInfo.Clear();

        byte[] buffer = ResourceManager.Instance.GetCacheData(ShopInfoManager.ingameshopinfo_filename);
        byte[] xtsbytes = BraveRix.Galnevex_Xts.Decrypt(buffer);
        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(xtsbytes));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                int id = 0;
                int itemId = 0;
                CommonDefine.CostType costType = CommonDefine.CostType.Cash;
                int costValue = 0;
                
                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "ID" && xmlReader.isOpeningTag)
                    {
                        id = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ItemID" && xmlReader.isOpeningTag)
                    {
                        itemId = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "CostType" && xmlReader.isOpeningTag)
                    {
                        costType = (CommonDefine.CostType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "Cost" && xmlReader.isOpeningTag)
                    {
                        costValue = System.Convert.ToInt32(xmlReader.content);
                    }
                }
                m_listIngameItemProductInfo.Add(new IngameItemProductInfo(id, itemId, costType, costValue));
            }
        }
    }
	/// <summary>
	/// Searches every product-type list in turn and returns the first record with that ID in the
	/// dictionary's enumeration order, or null when none matches; the time checks below rely on it.
	/// </summary>
	public CashShopInfo GetCashShopInfo(int id)
	{
		foreach( List<CashShopInfo> shopinfos in m_dictCashShopInfo.Values )
        {
			foreach (CashShopInfo shopinfo in shopinfos)
			{
				if (shopinfo.id == id)
				{
					return shopinfo;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Matches the store product ID with ordinal string equality and returns the first hit, or null
	/// when none matches.
	/// </summary>
	public CashShopInfo GetCashShopInfoFromProductID( string productID )
	{
		foreach( List<CashShopInfo> shopinfos in m_dictCashShopInfo.Values )
		{
			foreach( CashShopInfo shopinfo in shopinfos )
			{
				if( shopinfo.productId == productID )
				{
					return shopinfo;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns a copy, so callers can change the array without touching the table; a type outside
	/// the nine loaded keys throws KeyNotFoundException instead of returning an empty array.
	/// </summary>
	public CashShopInfo[] GetCashShopInfos( CommonDefine.ProductType type )
	{
		return m_dictCashShopInfo[type].ToArray();
	}

	/// <summary>
	/// Returns a copy of every line in the package in file order, or null for an unknown package
	/// ID.
	/// </summary>
	public PackageItemInfo[] GetPackageItemInfos( int packageID )
	{
		if( m_listPackageItemInfo.ContainsKey(packageID) )
		{
			return m_listPackageItemInfo[packageID].ToArray();
		}

		return null;
	}

	/// <summary>
	/// Gives only the first line of a package, so for a package with several items the rest are
	/// reached through GetPackageItemInfos.
	/// </summary>
	public PackageItemInfo GetPackageItemInfo( int packageID )
	{
		if( m_listPackageItemInfo.ContainsKey(packageID) )
		{
            if (m_listPackageItemInfo[packageID].Count == 0)
            {
                return null;
            }
            return m_listPackageItemInfo[packageID][0];
		}

		return null;      
	}

    public BallShopProductInfo[] GetBallProductInfo()
    {
        return m_listBallProductInfo.ToArray();
    }    

    /// <summary>
    /// Filters the shared pin and lane list by type and returns a new array; an empty array, not
    /// null, means no match.
    /// </summary>
    public CollectEquipmentShopProductInfo[] GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type type)
    {
        List<CollectEquipmentShopProductInfo> foundedProductInfo = new List<CollectEquipmentShopProductInfo>();

        foreach (CollectEquipmentShopProductInfo info in m_listCollectEquipmentProductInfo)
        {
            if (info.type == type)
            {
                foundedProductInfo.Add(info);
            }
        }
        return foundedProductInfo.ToArray();
    }
	
	/// <summary>
	/// Searches pins before lanes, so when a pin and a lane share an ID the pin is returned.
	/// </summary>
	public CollectEquipmentShopProductInfo GetCollectEquipmentProductInfo(int id)
	{
		foreach (CollectEquipmentShopProductInfo info in m_listCollectEquipmentProductInfo)
		{
			if (info.id == id)
			{
				return info;
			}
		}
		return null;
	}

    /// <summary>
    /// Copy of the IDs gathered during cash shop loading, in file order, possibly with duplicates.
    /// </summary>
    public string[] GetStoreProductIds()
    {
        return m_listStoreProductId.ToArray();
    }

    /// <summary>
    /// Prefers the price text that InAppManager reports for the store product; when it is null or
    /// empty, the text comes instead from the localization key "ShopProductSlot_Cost_Store" with
    /// "$" and defaultcost.
    /// </summary>
    public string GetStoreCost(string storeProductId, float defaultcost)
    {
        string strPrice = InAppManager.Instance.GetStoreProductFormatedPrice(storeProductId);
        if (string.IsNullOrEmpty(strPrice))
        {
            return Localization.instance.Get("ShopProductSlot_Cost_Store", "$", defaultcost);
        }
        return strPrice;
    }

    /// <summary>
    /// Rewind takes its cost from ShardConfigInfo rather than the table; other items match the
    /// first record whose itemId equals the enum's integer value, and 0 is returned when no record
    /// matches.
    /// </summary>
    public int GetIngameItemProductInfoCost(CommonDefine.InGameItem itemType)
    {
        if (itemType == CommonDefine.InGameItem.Rewind)
        {
            return ShardConfigInfo.Instance.RewindCostValue;
        }

        foreach (IngameItemProductInfo info in m_listIngameItemProductInfo)
        {
            if (info.itemId == (int)itemType)
            {
                return info.costValue;
            }
        }
        return 0;
    }

    /// <summary>
    /// Stores an absolute end time, now plus the given seconds, replacing any earlier value: with
    /// remainTime 120 at 10:00:00, the sale ends at 10:02:00 local time.
    /// </summary>
    public void ProductRemainTime(int id, double remainTime)
    {
        if (m_dictProductRemainTime.ContainsKey(id))
        {
            // Negative remainTime is accepted and gives an end time that has already passed.
            m_dictProductRemainTime[id] = DateTime.Now.AddSeconds(remainTime);
        }
        else
        {
			m_dictProductRemainTime.Add(id, DateTime.Now.AddSeconds(remainTime));
        }
    }
    
    /// <summary>
    /// Any sales policy other than Always counts as limited; the ID has to be a loaded cash shop
    /// ID, because GetCashShopInfo returns null otherwise.
    /// </summary>
    public bool IsLimitTimeProduct(int id)
    {
        CashShopInfo info = GetCashShopInfo(id);
        return info.shopSalesPolicy != CommonDefine.ShopSalesPolicy.Always;
    }

    /// <summary>
    /// Decides in order: Always is open; BeginnerLimitTime is open while the account is young
    /// enough; every other policy is open until the end time recorded through ProductRemainTime.
    /// </summary>
    public bool IsInProductRemainTime(int id)
    {
        CashShopInfo info = GetCashShopInfo(id);
		if (info.shopSalesPolicy == CommonDefine.ShopSalesPolicy.Always)
        {
            return true;
        }
        
        if (info.shopSalesPolicy == CommonDefine.ShopSalesPolicy.BeginnerLimitTime)
		{
			// Both sides are seconds: with activePeriod 86400 (24 hours), an account 3600 seconds
			// old passes and one 90000 seconds old does not.
			if (AccountManager.Instance.LifeTime.TotalSeconds <= info.activePeriod)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        // The initial value is overwritten by TryGetValue; when no end time was ever recorded for
        // this ID, the product counts as on sale.
        DateTime endTime = DateTime.Now;
        if (m_dictProductRemainTime.TryGetValue(id, out endTime))
        {
            // Compared against local time, the same clock ProductRemainTime used to build the end
            // time.
            return DateTime.Now <= endTime;
        }
        return true;
    }

    /// <summary>
    /// Reports how long a sale has left; the result can be negative once the window has passed, for
    /// example activePeriod 86400 with a lifetime of 90000 seconds gives minus 3600 seconds, that
    /// is minus one hour.
    /// </summary>
    public bool TryGetProductRemainTime(CashShopInfo info, out TimeSpan ts)
    {
        if (info.shopSalesPolicy == CommonDefine.ShopSalesPolicy.BeginnerLimitTime)
        {
            // Computed from the account lifetime, so no end time needs to be recorded for beginner
            // offers.
            ts = TimeSpan.FromSeconds(info.activePeriod - AccountManager.Instance.LifeTime.TotalSeconds);
            return true;
        }

        // Always and other policies reach this point and succeed only when ProductRemainTime
        // recorded an end time for this ID.
        DateTime endTime = DateTime.Now;
        if (m_dictProductRemainTime.TryGetValue(info.id, out endTime))
        {
            ts = endTime - DateTime.Now;
            return true;
        }
        // Returns false with a zero span, so callers should check the return value before showing
        // ts.
        ts = new TimeSpan();
        return false;
    }
}
