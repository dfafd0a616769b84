// Assets/Scripts/ShopManager.cs
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Lazily created singleton that starts store purchases, handles the store's completion callback,
/// and collects the kinds of actor data changed while the shop is open so that CloseShop can send
/// them in one refresh request. It also counts completed purchases per shop product id and records
/// one-time products bought since the last Login.
/// </summary>
public class ShopManager
{
	//-------------------------------------------------------------------------------------------------------
	// Member
	//-------------------------------------------------------------------------------------------------------
						CashShopInfo							m_processProductInfo = null;
						/// <summary>
						/// Extra value passed along with the purchase. The store completion handler
						/// reads it back and then resets it to 0.
						/// </summary>
						long									m_processProductParam1;

						// 쇼핑 시작할 때 Clear, 창 닫을 때 갱신
						List<CommonDefine.ChangeActorData>		m_lastChangeActorData = new List<CommonDefine.ChangeActorData>();
						// 로그인 할 때 초기화
						List<int>								m_oneTimePurchased = new List<int>();

						/// <summary>
						/// Purchase counts keyed by shop product id. The public PurchaseComplete
						/// adds one for each completed purchase, and SetPurchaseCount overwrites an
						/// entry outright.
						/// </summary>
						Dictionary<int, int>					m_dictPurchaseCount = new Dictionary<int, int>();

	//-------------------------------------------------------------------------------------------------------
	// Delegate / Event
	//-------------------------------------------------------------------------------------------------------
	public	delegate						void					PurchaseCompleteDelegate(bool isSuccess, CashShopInfo product);
	/// <summary>
	/// Multicast listeners told about each store result. It is null while nobody is registered, so
	/// each invocation checks for null first.
	/// </summary>
	private							PurchaseCompleteDelegate			m_purchaseCompleteDelegate;

	//-------------------------------------------------------------------------------------------------------
	// Singleton
	//-------------------------------------------------------------------------------------------------------
	private static ShopManager s_instance = null;
	public static ShopManager Instance
	{
		get
		{
			// Created on first access. The constructor subscribes to the store completion event,
			// so one instance means one subscription.
			if(s_instance == null)
			{
				s_instance = new ShopManager();
			}

			return s_instance;
		}
	}

	//-------------------------------------------------------------------------------------------------------
	// Functions
	//-------------------------------------------------------------------------------------------------------
	private ShopManager()
	{
		Init();
	}

	private void Init()
	{
		// InApp에서 Store와 주고 받는 것이 끝난 시점을 알 수 있음
		// 구매가 성공하면 사용자에게 알려주고 이펙트 처리 해 줌
		InAppManager.PurchaseCompleteEvent += PurchaseComplete;
	}

	public void Login()
	{
		// One-time purchases are tracked per session, so after login IsSoldOut returns false until
		// purchases are recorded again.
		m_oneTimePurchased.Clear();
	}

	// 상점이 열릴 때 호출
	public void OpenShop()
	{
		// Starts an empty batch of changed actor data for this shop visit.
		m_lastChangeActorData.Clear();
	}

	// 상점이 닫히는 시점에 호출
	public void CloseShop()
	{
		// Nothing is sent when no purchase or equip happened during the visit.
		if(m_lastChangeActorData.Count > 0)
		{
			// 공 착용, 결제가 있으면 한 번에 요청함
			SelroTo.Instance.RefreshActorDataReq( m_lastChangeActorData.ToArray() );
		}

		// Cleared after sending so that a later CloseShop call, which both CloseAll and
		// CloseShopUI make, does not send the same batch again.
		m_lastChangeActorData.Clear();
	}

	// 구매
	public void Purchase(int shopProductId)
	{
		Purchase(shopProductId, 0);
	}

	/// <summary>
	/// An unknown id returns without contacting the store or opening the purchasing popup. The
	/// product and param are stored before the store request so that the completion handler can
	/// read the param back.
	/// </summary>
	public void Purchase(int shopProductId, long param1)
	{
		CashShopInfo cashShopInfo = ShopInfoManager.Instance.GetCashShopInfo(shopProductId);
		if(cashShopInfo == null) return;

		m_processProductInfo = cashShopInfo;
		m_processProductParam1 = param1;

		// 결제 중임을 표시함
		PurchaseStore(cashShopInfo, param1);

		// Opened after the store call. The private PurchaseComplete closes it when the store
		// replies.
		ShopUI.Instance.OpenPurchasingPopup();
	}

	// 캐릭터 기물을 구매함
	public void PurchasedChar()
	{
		// Entries are added without a duplicate check, so buying and then equipping a character
		// puts Char into the refresh array twice.
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Char );
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Actor );

		ShopUI.Instance.PurchaseCharSuccess();
		GALNEVEX.AchievementManager.Instance.PurchaseChar(1);
	}

	// 캐릭터를 착용함
	public void EquipChar()
	{
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Char );

		ShopUI.Instance.EquipChar();
	}

	// 공을 구매함
	public void PurchasedBall()
	{
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Ball );
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Actor );

		ShopUI.Instance.PurchaseSuccess(ShopUI.State.Ball);
		GALNEVEX.AchievementManager.Instance.PurchaseBall(1);
	}

	// 공을 착용함
	public void EquipBall()
	{
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Ball );

		ShopUI.Instance.EquipBall();
	}

	// 핀을 구매함
	public void PurchasedPin()
	{
		m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Pin);
		m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Actor);

		ShopUI.Instance.PurchaseSuccess(ShopUI.State.Pin);
	}

	// 핀을 착용함
	public void EquipPin()
	{
		// Unlike EquipBall and EquipChar, equipping a pin or a lane plays no sound.
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Pin );
	}

	// 레인을 구매함
	public void PurchasedLane()
	{
		m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Lane);
		m_lastChangeActorData.Add(CommonDefine.ChangeActorData.Actor);

		ShopUI.Instance.PurchaseSuccess(ShopUI.State.Lane);
	}

	// 레인을 착용함
	public void EquipLane()
	{
		m_lastChangeActorData.Add( CommonDefine.ChangeActorData.Lane );
	}

	// 구매하기에 적당한 conut(공, 핀 포함)
	public int GetPossibleBuyCount()
	{
		return GetPossibleBallBuyCount() + GetPossiblePinBuyCount();
	}

	// 구매하기에 적당한 Ball count
	public int GetPossibleBallBuyCount()
	{
		int count = 0;

		BallShopProductInfo[] cashBallShopProductInfo = ShopInfoManager.Instance.GetBallProductInfo();
		foreach(var v in cashBallShopProductInfo)
		{
			// Owned balls are skipped, as are balls whose displayType is not 1.
			if(EquipmentManager.Instance.IsMyBall(v.ballId) == true) continue;	// 이미 구매한 공은 체크하지 않는다

			if(v.displayType != 1) continue;	// 클래스 공이 아닌 공은 체크하지 않는다

			// Below buyLevel the unlock cost applies, otherwise the buy cost. For example, at
			// level 5 with buyLevel 10, unlockCostValue is compared against Cash or Chip depending
			// on unlockCostType.
			bool isCash = (AccountManager.Instance.Level < v.buyLevel) ? CommonDefine.CostType.Cash == v.unlockCostType : CommonDefine.CostType.Cash == v.buyCostType;
			long costValue = (AccountManager.Instance.Level < v.buyLevel) ? v.unlockCostValue : v.buyCostValue;

			// 돈이 있으면 True
			if( (isCash == true && AccountManager.Instance.Cash >= costValue) ||
				(isCash == false && AccountManager.Instance.Chip >= costValue) )
			{
				count += 1;
			}
		}

		return count;
	}

	// 구매하기에 적당한 Pin count
	public int GetPossiblePinBuyCount()
	{
		int count = 0;
		
		CollectEquipmentShopProductInfo[] cashPinShopProductInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);
		// foreach casts each element to PinShopProductInfo, so the array must hold only that
		// subtype.
		foreach(PinShopProductInfo v in cashPinShopProductInfo)
		{
			if(EquipmentManager.Instance.IsMyCollectEquipment(v.id) == true) continue;	// 이미 구매한 핀은 체크하지 않는다
			
			// Here displayType is a bool, whereas for balls it is an int compared with 1.
			if(v.displayType == false) continue;	// PanelShopBall에서 숨김 처리된 핀은 체크하지 않는다
			
			bool isCash = CommonDefine.CostType.Cash == v.buyCostType;
			long costValue = v.buyCostValue;
			
			// 돈이 있으면 True
			if( (isCash == true && AccountManager.Instance.Cash >= costValue) ||
			   (isCash == false && AccountManager.Instance.Chip >= costValue) )
			{
				count += 1;
			}
		}
		
		return count;
	}

	// Sale 중인 상품이 있는지 체크
	public bool HasSaleItem()
	{
		// Checks these product types in order, then balls, and returns at the first discount
		// found. Pins and Special products are not part of this check.
		CommonDefine.ProductType[] products = new CommonDefine.ProductType[]
		{
			CommonDefine.ProductType.Cash,
			CommonDefine.ProductType.Chip,
			CommonDefine.ProductType.Ticket,
			CommonDefine.ProductType.InGameItem,
			CommonDefine.ProductType.Diamond,
			CommonDefine.ProductType.Stamina,
		};

		foreach(CommonDefine.ProductType inItem in products)
		{
			bool result = HasSaleItem(inItem);
			if(result == true) return result;	// 찾았다면 리턴
		}

		bool resultBall = HasSaleBallItem();
		if(resultBall == true) return resultBall;	// 찾았다면 리턴

		return false;	// 찾지 못했음
	}

	// Sale중인 상품이 있는지 체크
	public bool HasSaleItem(CommonDefine.ProductType type)
	{
		// Sale 중인 품목이 있는지 체크
		CashShopInfo[] cashShopInfo = ShopInfoManager.Instance.GetCashShopInfos(type);
		foreach(CashShopInfo v in cashShopInfo)
		{
			// Any nonzero salePercentage counts as being on sale.
			if(0 != v.salePercentage) return true;
		}

		return false;	// 찾지 못했음
	}

	// Sale 중인 수련 공이 있는지 체크
	public bool HasSaleBallItem()
	{
		// Sale 중인 품목이 있는지 체크
		BallShopProductInfo[] cashBallShopProductInfo = ShopInfoManager.Instance.GetBallProductInfo();
		foreach(BallShopProductInfo v in cashBallShopProductInfo)
		{
			if(0 != v.salePercentage) return true;
		}
		
		return false;	// 찾지 못했음
	}

	// Sale 중인 핀이 있는지 체크
	public bool HasSalePinItem()
	{
		CollectEquipmentShopProductInfo[] cashPinShopProductInfo = ShopInfoManager.Instance.GetCollectEquipmentProductInfo(CollectEquipmentShopProductInfo.Type.Pin);
		foreach(PinShopProductInfo v in cashPinShopProductInfo)
		{
			if(0 != v.salePercentage) return true;
		}
		
		return false;	// 찾지 못했음
	}

	// 구매 완료(Server에 접속하여 Handeling 끝났을 때)
	public void PurchaseComplete(CashShopInfo cashShopInfo, long param, bool isAddChangeActorData)
	{
		// The store callback calls this with isAddChangeActorData true. When the product has no
		// package items it returns before recording one-time status or the purchase count.
		PackageItemInfo[] packageItemInfo = ShopInfoManager.Instance.GetPackageItemInfos(cashShopInfo.packageItemID);
		if(packageItemInfo == null || packageItemInfo.Length == 0)
		{
			return;
		}

		foreach(PackageItemInfo v in packageItemInfo)
		{
			var eChangeActorData = CommonDefine.ChangeActorData.Invalid;
			// Package item types without a case stay Invalid and add nothing. Cash, Chip, Ticket,
			// RefillChip and Diamond all map to Actor.
			switch(v.packageItemType)
			{
			case CommonDefine.PackageItemType.Cash:
				eChangeActorData = CommonDefine.ChangeActorData.Actor;
				break;

			case CommonDefine.PackageItemType.Chip:
				eChangeActorData = CommonDefine.ChangeActorData.Actor;
				break;

			case CommonDefine.PackageItemType.Ticket:
				eChangeActorData = CommonDefine.ChangeActorData.Actor;
				break;

			case CommonDefine.PackageItemType.InGameItem:
				eChangeActorData = CommonDefine.ChangeActorData.ConsumeItem;
				break;

			case CommonDefine.PackageItemType.Ball:
				eChangeActorData = CommonDefine.ChangeActorData.Ball;
				break;

			case CommonDefine.PackageItemType.RefillChip:
				eChangeActorData = CommonDefine.ChangeActorData.Actor;
				break;

			case CommonDefine.PackageItemType.Diamond:
				eChangeActorData = CommonDefine.ChangeActorData.Actor;
				break;
			}

			// 구매내역
			if(isAddChangeActorData && eChangeActorData != CommonDefine.ChangeActorData.Invalid && !m_lastChangeActorData.Contains(eChangeActorData) )
			{
				m_lastChangeActorData.Add( eChangeActorData );
			}
		}

		// 일회성 구매는 1회 이후 구매 불가능함
		if(!cashShopInfo.isRepurchase)
		{
			AddOneTimePurchase(cashShopInfo.id);
		}

		// 구매 요청 수
		if( m_dictPurchaseCount.ContainsKey( cashShopInfo.id ) )
		{
			m_dictPurchaseCount[cashShopInfo.id]++;
		}
		else
		{
			m_dictPurchaseCount.Add( cashShopInfo.id, 1 );
		}
	}

	// 구매 완료 메소드 등록
	public void AddPurchaseCompleteDelegate(PurchaseCompleteDelegate dele)
	{
		m_purchaseCompleteDelegate += dele;
	}

	// 구매 완료 메소드 삭제
	public void DeletePurchaseCompleteDelegate(PurchaseCompleteDelegate dele)
	{
		m_purchaseCompleteDelegate -= dele;
	}

	// store 구매를 함
	private void PurchaseStore(CashShopInfo info, long param1)
	{
		// Sends the account UID, the param, the shop id and the store product id to the in-app
		// layer.
		InAppManager.Instance.ConsumPurchase(AccountManager.Instance.UID, param1, info.id, info.productId);
	}

	// 일회성 구매 추가 기능
	public void AddOneTimePurchase(int id)
	{
		// Repeated ids are allowed, since IsSoldOut only checks membership.
		m_oneTimePurchased.Add(id);
	}

	// 일회성 server-client 모두 매진 체크용 함수
	public bool IsSoldOut(int id)
	{
		return m_oneTimePurchased.Contains(id);
	}

	// 구매 수량
	public void SetPurchaseCount(int id, int count)
	{
		if( m_dictPurchaseCount.ContainsKey( id ) )
		{
			m_dictPurchaseCount[id] = count;
		}
		else
		{
			m_dictPurchaseCount.Add( id, count );
		}
	}

	// 시간 한정 상품의 가장 작은 남은시간
	public bool TryGetShortRemainTime(out TimeSpan ts)
	{
		CashShopInfo[] cashShopInfos = ShopInfoManager.Instance.GetCashShopInfos(CommonDefine.ProductType.Special);

		bool isGet = false;
		ts = new TimeSpan();

		foreach(var v in cashShopInfos)
		{
			TimeSpan t;
			if( ShopInfoManager.Instance.TryGetProductRemainTime(v, out t) )
			{
				if(t.TotalSeconds <= 0) continue;	// 판매 기간이 남지 않았다면 무시

				// The first match seeds ts, and each later match replaces it only if it is
				// shorter.
				if( isGet == false || ts > t )
				{
					ts = t;
					isGet = true;
				}
			}
		}

		return isGet;
	}

	// 구매 수량
	public int GetPurchaseCount(int id)
	{
		int count = 0;
		// TryGetValue leaves count at 0 for ids never purchased.
		m_dictPurchaseCount.TryGetValue(id, out count);

		return count;
	}

	// 상품 타입별로 구매 수량 반환
	public int GetPurchaseCountFromProductType(CommonDefine.ProductType type)
	{
		CashShopInfo[] cashShopInfos = ShopInfoManager.Instance.GetCashShopInfos(type);

		int count = 0;

		foreach(var v in cashShopInfos)
		{
			// Sums the per-id counts, so ids with no purchases add 0.
			count += GetPurchaseCount(v.id);
		}

		return count;
	}

	// 스토어 구매 완료
	void PurchaseComplete(bool isSuccess, string responseData)
	{
		ShopUI.Instance.ClosePurchasingPopup();

		CashShopInfo inAppProduct = ShopInfoManager.Instance.GetCashShopInfoFromProductID(InAppManager.Instance.ProductID);
		
		long param = m_processProductParam1;
		m_processProductInfo = null;
		m_processProductParam1 = 0;

		if(isSuccess == false)
		{
			// On failure only the error popup and the listeners run; no counts or actor data are
			// recorded.
			PopupUI.Instance.OpenPurchaseError(null);

			// 새로운 팝업 호출
			if(m_purchaseCompleteDelegate != null)
			{
				m_purchaseCompleteDelegate(false, inAppProduct);
			}

			return;
		}

		// Passing true adds the bought items to the batch that is refreshed at CloseShop.
		PurchaseComplete(inAppProduct, param, true);

		ShopUI.Instance.PurchaseSuccess(inAppProduct);

		// 새로운 팝업 호출
		if(m_purchaseCompleteDelegate != null)
		{
			m_purchaseCompleteDelegate(true, inAppProduct);
		}

		// Called after every successful store purchase, whatever the product.
		AccountManager.Instance.ADFree();

		// Reports the product's price and id to the analytics services, with the account level
		// where the call takes it.
		AnalyticsManager.Instance.PurchaseShop(inAppProduct.productId, inAppProduct.productId, inAppProduct.price);
		OmniataManager.OmniataManager.Instance.OmRevenue( inAppProduct.price, inAppProduct.productId, AccountManager.Instance.Level );
		AdJustManager.Instance.Revenue( inAppProduct.price, inAppProduct.productId, 0, AccountManager.Instance.Level );
	}

	// 구입 진행 중인지 체크
	public bool IsProcessing
	{
		get { return m_processProductInfo != null; }
	}
}
