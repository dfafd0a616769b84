/*
 * Shows one pin in the shop: its name, spec, the stage where it is gained, piece markers, its lock
 * state with prerequisite names, and its buy, select or in-use controls. Either Play overload
 * resolves the pair of shop product info and pin info, and calls UpdateState only when both are
 * non-null. UpdateState snapshots the pin into m_prevPinInfo, then refreshes text, sprite, lock
 * and buttons in that order. IsNeedUpdate compares a new pin info against that snapshot. A click
 * on the Active button or the direct-buy button checks the diamond balance and either opens the
 * diamond-needed popup or sends a buy request, while Select sends a change request; both requests
 * register UpdateButton to run on acknowledgement.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelShopPinSlot : MonoBehaviourObject
{
	public UILabel labelSetName;
	public UILabel labelSpec;
	
	public UITexture texPin;
	public UILabel labelGainStage;
	
	/// <summary>
	/// One marker per collect piece; UpdateSprite indexes this array by each position in
	/// arrCollectPiece, so it needs at least that many elements.
	/// </summary>
	public GameObject[] spriteUnlocks;
	
	public GameObject lockObj;
	public UILabel labelLock;
	
	public GameObject btnActive;
	public GameObject btnSelect;
	
	public GameObject collectObj;
	public GameObject inUseObj;
	
	/// <summary>
	/// All elements are shown or hidden together, but only the last one gets a click handler and is
	/// treated as the direct-buy button.
	/// </summary>
	public GameObject[] m_BtnBuyGrp;
	public UILabel[] m_LabelDirectBuyCost;
	
	public UILabel labelCost;
	public UILabel labelCollectProgress;

	/// <summary>
	/// Set from whether the "Pin" bundle is present at each UpdateState, so OnEnable retries the
	/// texture only while the bundle was missing at the last refresh.
	/// </summary>
	private bool m_bIsUpdateDownload = false;
	
	private PinShopProductInfo m_pinShopProductInfo;
	private PinInfo m_pinInfo;
	/// <summary>
	/// Starts as an empty PinInfo so IsNeedUpdate has something to compare against before the first
	/// UpdateState.
	/// </summary>
	private PinInfo m_prevPinInfo = new PinInfo();

	public int ViewID
	{
		// Reads through m_pinShopProductInfo, so this needs a Play call that found a product
		// first.
		get { return m_pinShopProductInfo.viewId; }
	}

	void Awake()
	{
		UIEventListener.Get(btnActive).onClick = OnClickFunction;
		UIEventListener.Get(btnSelect).onClick = OnClickFunction;
		UIEventListener.Get(m_BtnBuyGrp[m_BtnBuyGrp.Length - 1]).onClick = OnClickFunction;
	}
	
	public void Play(PinShopProductInfo info)
	{		
		m_pinShopProductInfo = info;
		
		// Looks the pin up in EquipmentManager first and falls back to EquipmentInfoManager when
		// that returns null.
		m_pinInfo = (PinInfo)EquipmentManager.Instance.GetCollectEquipmentInfo(info.id);
		
		if (m_pinInfo == null)
		{
			m_pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(info.id);
		}
		
		// If either lookup failed, the slot keeps whatever it showed before.
		if (m_pinShopProductInfo != null && m_pinInfo != null)
		{		
			// 업데이트
			UpdateState();
		}
	}
	
	public void Play(PinInfo info)
	{			
		m_pinInfo = info;
			
		// info.id를 넘겨줘야 하는데 info.viewId를 넘겨주고 있어서 구함
		m_pinShopProductInfo = (PinShopProductInfo)ShopInfoManager.Instance.GetCollectEquipmentProductInfo(info.id);
		
		if (m_pinShopProductInfo != null && m_pinInfo != null)
		{		
			// 업데이트
			UpdateState();
		}		
	}

	public bool IsNeedUpdate(PinInfo info)
	{
		return !info.Equals(m_prevPinInfo);
	}

	void OnEnable()
	{
		UpdateDownloadPin();
	}

	void UpdateDownloadPin()
	{
		// Sets the texture once, only for unlocked pins, and only after the bundle has become
		// available since the last refresh.
		if (m_bIsUpdateDownload == false && DownloadAssetManager.Instance.IsAsset("Pin") == true && m_pinInfo != null && m_pinInfo.IsUnlock == true)
		{
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(m_pinInfo.assetId));
			m_bIsUpdateDownload = true;
		}
	}
	
	public void UpdateState()
	{
		// A clone is kept, so later changes to the live m_pinInfo show up as a difference in
		// IsNeedUpdate.
		m_prevPinInfo = (PinInfo)m_pinInfo.Clone();
		
		m_bIsUpdateDownload = DownloadAssetManager.Instance.IsAsset("Pin");

		// Order matters: UpdateLock shows the whole buy group for unlocked pins, and UpdateButton
		// then narrows which buy buttons stay visible.
		UpdateInfo();
		UpdateSprite();
		UpdateLock();
		UpdateButton();
	}
	
	void UpdateInfo()
	{
		labelSetName.text = Localization.instance.Get("PanelPopupEquipmentSlot_SetName", m_pinInfo.Name, m_pinInfo.tier);
		labelSpec.text = Localization.instance.Get("PanelPopupEquipmentPinSlot_Spec", m_pinInfo.Description);
	
		string gainStage = string.Empty;

		if (m_pinInfo.IsUnlock)
		{
			int stageId = 0;
			
			// If gainStageId does not parse as an int, gainStage stays empty and the label is
			// formatted with it anyway; a parsed id with no StageInfo shows the all-stages text
			// instead.
			if (int.TryParse(m_pinInfo.gainStageId, out stageId))
			{
				StageInfo stageInfo = StageInfoManager.Instance.GetStageInfo(stageId);
							
				if (stageInfo == null)
				{
					gainStage = Localization.instance.Get("PanelPopupEquipmentSlot_GainStageAll");
				}
				else
				{
					gainStage = stageInfo.name;
				}
			}
			
			labelGainStage.text = Localization.instance.Get("PanelPopupEquipmentSlot_GainStage", gainStage);
		}
		else
		{
			labelGainStage.text = string.Empty;
		}
	}
	
	void UpdateSprite()
	{
		bool isUnlock = m_pinInfo.IsUnlock;
		
		if (isUnlock) 
		{
			texPin.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Pin", AssetBundleDefine.PinFullIconAssetBundleName(m_pinInfo.assetId));
		}		
		
		for (int i = 0; i < m_pinInfo.arrCollectPiece.Length; i++)
		{
			// A piece value of 1 hides its marker; any other value shows it.
			spriteUnlocks[i].SetActive(!(m_pinInfo.arrCollectPiece[i] == 1));
		}		
	}
	
	void UpdateLock()
	{
		bool isUnlock = m_pinInfo.IsUnlock;
		
		lockObj.SetActive(!isUnlock);

		foreach(GameObject go in m_BtnBuyGrp)
		{
			// The buy buttons are visible exactly when the lock object is hidden, that is, when
			// the pin is unlocked.
			go.SetActive(!lockObj.activeSelf);
		}

		
		if (isUnlock) return;
		
		List<string> unlockShardNames = new List<string>();
		
		// Ids that do not parse or have no info are skipped, so the label lists only the names
		// that resolve; if none resolve, the joined list is empty.
		foreach(string s in m_pinInfo.PrerequisiteIds)
		{
			int tmp = 0;
			
			if (int.TryParse(s, out tmp))
			{
				CollectEquipmentInfo prerequisiteInfo = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(tmp);
				
				if (prerequisiteInfo == null) continue;
				
				unlockShardNames.Add(prerequisiteInfo.Name);
			}
		}

		labelLock.text = Localization.instance.Get("PanelPopupEquipmentSlot_Unlock", string.Join(", ", unlockShardNames.ToArray()));
	}

	void UpdateButton()
	{
		// Locked pins keep the controls that UpdateLock just set.
		if (!m_pinInfo.IsUnlock)
		{
			return;
		}

		int wearingPinId = EquipmentManager.Instance.CurrentPinId;
	
		// [ Pin 상태 검증				]
        // ( pinInfo.isActive 		)     : Product 수령 여부 false : true 는 (isCollecting or isCompHere)
        // ( wearingPinId == info.id )     : 현재 착용 여부   nope/no : Yes 
        bool bIsInUse = m_pinInfo.isActive && wearingPinId == m_pinInfo.id;
        // The four flags split the cases: an active pin that is worn is in use, an active pin that
        // is not worn offers Select, an inactive complete pin offers Active, and an inactive,
        // incomplete pin that is collecting shows progress.
        bool bIsSelect = m_pinInfo.isActive && wearingPinId != m_pinInfo.id;
        bool bIsGainShards = !m_pinInfo.isActive && !m_pinInfo.IsComplete && m_pinInfo.IsCollecting;
        bool bIsComplete = !m_pinInfo.isActive && m_pinInfo.IsComplete;

		inUseObj.SetActive(bIsInUse);
		btnSelect.SetActive(bIsSelect);
		btnActive.SetActive(bIsComplete);
		collectObj.SetActive(false);

		foreach(GameObject go in m_BtnBuyGrp)
		{
			// Buy buttons stay only when none of Active, in-use or Select is showing, for example
			// an inactive pin that is still collecting.
			go.SetActive(!btnActive.activeSelf && !bIsInUse && !bIsSelect);
		}

		for(int i = 0; i < m_LabelDirectBuyCost.Length; ++i)
		{
			m_LabelDirectBuyCost[i].text = m_pinShopProductInfo.directBuyCostValue.ToString();
		}

		// collecting mode
		if (bIsGainShards)
		{
			// Example: with PinCollectPieceCount 9 and RemainPieceCount 6, 3 pieces are gained,
			// progress is 0.333, and FloorToInt yields "(33%)".
			int gainPieceCount = ShardConfigInfo.Instance.PinCollectPieceCount - m_pinInfo.RemainPieceCount;
			float progress = (float)gainPieceCount / ShardConfigInfo.Instance.PinCollectPieceCount;
			labelCollectProgress.text = string.Format("({0}%)", Mathf.FloorToInt(progress * 100f));
		}
		
		if (bIsComplete)
		{
			labelCost.text = Localization.instance.Get("Number", m_pinShopProductInfo.buyCostValue);
		}
	}
	
	void OnClickFunction(GameObject go)
	{
		// The Active button pays buyCostValue and the direct-buy button pays directBuyCostValue;
		// both then go through the same shortfall check.
		if (go == btnActive || go == m_BtnBuyGrp[m_BtnBuyGrp.Length - 1])
		{
			int shortCostDiamond = 0;
			if (go == btnActive)
			{
				OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = m_pinShopProductInfo.buyCostValue;
				// A positive result is the number of missing diamonds; zero or a negative value
				// means the balance covers the cost.
				shortCostDiamond = m_pinShopProductInfo.buyCostValue - AccountManager.Instance.Diamond;
			}
			else
			{
				OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = m_pinShopProductInfo.directBuyCostValue;
				shortCostDiamond = m_pinShopProductInfo.directBuyCostValue - AccountManager.Instance.Diamond;
			}
			
			if (shortCostDiamond > 0)
			{
				PopupUI.Instance.OpenDiamondNeeded(shortCostDiamond);
			}
			else
			{
				ShopUI.Instance.OpenPurchasingPopup();
				
				// Registered before the request so the acknowledgement refreshes this slot's
				// buttons.
				SelroTo.Instance.SetUpdateEquipAckDelegate(UpdateButton);
				// The second argument is true only when the click came from the direct-buy button.
				SelroTo.Instance.BuyInGameEquipPinReq(m_pinInfo.id, go == m_BtnBuyGrp[m_BtnBuyGrp.Length - 1].gameObject);
			}
		}
		else if (go == btnSelect)
		{
			SelroTo.Instance.SetUpdateEquipAckDelegate(UpdateButton);
			// Requests this pin for the account's PID; on acknowledgement UpdateButton recomputes
			// the in-use and select states.
			SelroTo.Instance.ChangeInGameEquipPinReq(AccountManager.Instance.PID, m_pinInfo.id);
		}
	}
	
	public PinInfo PinInfo
	{
		get { return m_pinInfo; }
	}
}
