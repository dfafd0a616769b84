/*
 * Drives one in-game item button on the top game panel: it shows the combined count of owned items
 * and matching skill uses, switches between the use and disabled buttons, and routes a click
 * either to a use request or to a purchase popup. Play sets up the button for a turn and caches
 * the skill info that PlayItem, PlaySkill and UseItem later read to recount skill uses. RollBall
 * marks that the ball is rolling, which changes how the split-ball item responds to a click.
 * Purchases go through the shared PanelGameTopPopupBuying, whose buy callback OnBuy either grants
 * a split ball locally or sends a paid use request, then reports the spend.
 */
using UnityEngine;

public class PanelGameTopItemBtn : MonoBehaviourObject
{
	//===========================
	//## 상수 ##
	//===========================
	private const int longCount = 3;

	//===========================
	//## 변수 ##
	//===========================
	public bool isInUseRollBall;
	/// <summary>
	/// Item this button stands for; every count lookup, use request and price query is keyed on it.
	/// </summary>
	public CommonDefine.InGameItem itemType;
	public GameObject countGroup;
	/// <summary>
	/// labelCount shows counts under three digits and labelLongCount counts of three or more
	/// digits; whenever the count is refreshed, only one of the two holds text.
	/// </summary>
	public UILabel labelCount;
	public UILabel labelLongCount;
	public UISprite ImageCount;
	/// <summary>
	/// btnUse and btnDisable are toggled as a pair, except for Rewind when use is not possible,
	/// where Play leaves both unchanged.
	/// </summary>
	public GameObject btnUse;
	public GameObject btnDisable;
	public PanelGameTopPopupBuying panelGameTopPopupBuying;
	/// <summary>
	/// Skill effect matching itemType for the local player, fetched in Play; null for items with no
	/// mapped skill or when none is held. Its nEffectID is reused to recount the remaining skill
	/// uses.
	/// </summary>
	private EffectInfo m_SkillInfo = null;

	/// <summary>
	/// Set by RollBall and cleared by Play; once set, the split-ball item is used directly instead
	/// of showing the notice popup.
	/// </summary>
	private bool m_bIsRollingBall = false; 
	//===========================
	//## 함수 ##
	//===========================
	static Color clrSkill = new Color(255.0f/255.0f, 236.0f/255.0f, 0);
	/// <summary>
	/// clrSkill tints the count when skill uses remain, clrItem otherwise.
	/// </summary>
	static Color clrItem = new Color(255.0f, 255.0f, 255.0f);

	//---------------------------
	void Awake()
	{
		// Clicks on the use button enter the UseItem flow through OnClickFunction.
		UIEventListener.Get(btnUse).onClick = OnClickFunction;
	}

	//---------------------------
	public void Play()
	{
		// Each Play starts with the ball not rolling, so split ball shows its notice popup until
		// RollBall is called.
		m_bIsRollingBall = false;

		int nCount =  AccountManager.Instance.GetInGameItemCount(itemType);
		m_SkillInfo = null;
		// Map the item to its matching skill type; any other item keeps m_SkillInfo null and
		// counts owned items only.
		if (itemType == CommonDefine.InGameItem.SizeUp)
		{
			m_SkillInfo = EffectManager.Instance.GetInGameSkill(
				AccountManager.Instance.PID,
				BowlingKingCommon.eEffectSkillType.IncreaseBallSize
				);
		}
		else if (itemType == CommonDefine.InGameItem.NoGutter)
		{
			m_SkillInfo = EffectManager.Instance.GetInGameSkill(
				AccountManager.Instance.PID,
				BowlingKingCommon.eEffectSkillType.NoGutter
				);
		}
		else if (itemType == CommonDefine.InGameItem.Rewind)
		{
			m_SkillInfo = EffectManager.Instance.GetInGameSkill(
				AccountManager.Instance.PID,
				BowlingKingCommon.eEffectSkillType.PlayRewind
				);
		}
		else if (itemType == CommonDefine.InGameItem.SplitBall)
		{
			m_SkillInfo = EffectManager.Instance.GetInGameSkill(
				AccountManager.Instance.PID,
				BowlingKingCommon.eEffectSkillType.SplitBall
				);
		}

		if (m_SkillInfo != null)
		{
			if (m_SkillInfo.nUseCnt > 0)
				ImageCount.color = clrSkill;
			else
				ImageCount.color = clrItem;

			// Displayed count is owned items plus skill uses, e.g. 2 items and 1 skill use show 3.
			nCount += m_SkillInfo.nUseCnt;
		}

		// Usable when any item is owned or cash covers the shop price; skill uses alone do not
		// make it usable here.
		if (IsUsePossible)
		{
			btnUse.SetActive(true);
			btnDisable.SetActive(false);

			if (countGroup != null)
			{
				// Hide the count badge at zero; the use button stays active and a click then opens
				// the buy popup.
				countGroup.SetActive(nCount > 0);

				// string 으로 세자리가 넘어가는지 확인하여 남는 텍스쳐가 보이지 않도록 클리어
				string textStr = "" + nCount;
				// With longCount 3, a count of 45 goes to labelCount and 123 to labelLongCount,
				// and the other label is emptied.
				labelCount.text = (textStr.Length < longCount) ? textStr : string.Empty;
				labelLongCount.text = (textStr.Length >= longCount) ? textStr : string.Empty;
			}
		}
		else
		{
			if (countGroup != null)
				countGroup.SetActive(false);

			// Rewind keeps its current button states; its visibility is decided by the check
			// below.
			if (itemType != CommonDefine.InGameItem.Rewind)
			{
				btnUse.SetActive(false);
				btnDisable.SetActive(true);
			}
		}

		if (itemType == CommonDefine.InGameItem.Rewind)
		{
			// Rewind is shown only while rewinds used stay below the configured maximum and the
			// current player has reached the allowed frame, e.g. with max 1 and frame 3 it appears
			// from frame 3 until one rewind is used.
			SetActive((BowlingGameSystem.Instance.RewindCount < ShardConfigInfo.Instance.RewindMaxCount) && 
			          (BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame >= ShardConfigInfo.Instance.RewindPossibleFrame));
		}
	}

	//---------------------------
	public void Stop()
	{
		panelGameTopPopupBuying.Close();
	}

	//---------------------------
	public void PlayItem(CommonDefine.InGameItem item)
	{
		// Called for each item used; only the button for that item reacts.
		if (item == itemType)
		{
			if (item == CommonDefine.InGameItem.Rewind)
			{
				// Rewind hides itself after use, closing its popup first.
				Stop();
				SetActive(false);
			}
			else
			{
				btnUse.SetActive(false);
				btnDisable.SetActive(true);

				int nSkillCount = 0;
				if (m_SkillInfo != null)
				{
					// Recount remaining skill uses by effect ID rather than reading the nUseCnt
					// cached in Play.
					nSkillCount = EffectManager.Instance.GetInGameSkillCount(AccountManager.Instance.PID, m_SkillInfo.nEffectID);
				}

				if (nSkillCount > 0)
					ImageCount.color = clrSkill;
				else
					ImageCount.color = clrItem;

				int nCount =  AccountManager.Instance.GetInGameItemCount(itemType) + nSkillCount;
				if (countGroup != null)
					countGroup.SetActive(nCount > 0);

				// string 으로 세자리가 넘어가는지 확인하여 남는 텍스쳐가 보이지 않도록 클리어
				string textStr = "" + nCount;
				labelCount.text = (textStr.Length < longCount) ? textStr : string.Empty;
				labelLongCount.text = (textStr.Length >= longCount) ? textStr : string.Empty;
			}
		}
	}

	//---------------------------
	public void PlaySkill(BowlingKingCommon.eEffectSkillType eSkill)
	{
		// Translate the skill to its item so a skill use refreshes the same button as PlayItem;
		// unmapped skills stay None.
		CommonDefine.InGameItem item = CommonDefine.InGameItem.None;
		if (eSkill == BowlingKingCommon.eEffectSkillType.IncreaseBallSize)
			item = CommonDefine.InGameItem.SizeUp;
		else if (eSkill == BowlingKingCommon.eEffectSkillType.NoGutter)
			item = CommonDefine.InGameItem.NoGutter;
		else if (eSkill == BowlingKingCommon.eEffectSkillType.PlayRewind)
			item = CommonDefine.InGameItem.Rewind;
		else if (eSkill == BowlingKingCommon.eEffectSkillType.SplitBall)
			item = CommonDefine.InGameItem.SplitBall;

		if (item == itemType)
		{
			// Same refresh as PlayItem's non-Rewind branch; Rewind is not special-cased here, so a
			// PlayRewind skill disables the button rather than hiding it.
			btnUse.SetActive(false);
			btnDisable.SetActive(true);

			int nSkillCount = 0;
			if (m_SkillInfo != null)
			{
				nSkillCount = EffectManager.Instance.GetInGameSkillCount(AccountManager.Instance.PID, m_SkillInfo.nEffectID);
			}

			if (nSkillCount > 0)
				ImageCount.color = clrSkill;
			else
				ImageCount.color = clrItem;

			int nCount =  AccountManager.Instance.GetInGameItemCount(itemType) + nSkillCount;
			if (countGroup != null)
				countGroup.SetActive(nCount > 0);

			// string 으로 세자리가 넘어가는지 확인하여 남는 텍스쳐가 보이지 않도록 클리어
			string textStr = "" + nCount;
			labelCount.text = (textStr.Length < longCount) ? textStr : string.Empty;
			labelLongCount.text = (textStr.Length >= longCount) ? textStr : string.Empty;
		}
	}

	//---------------------------
	public void RollBall()
	{
		m_bIsRollingBall = true;

		// Stays visible only if it already was, is flagged for use during a roll and is still
		// affordable.
		SetActive(_activeSelf && isInUseRollBall && IsUsePossible);
		panelGameTopPopupBuying.Close();
	}

	//---------------------------
	private void UseItem()
	{
		// With no items and no skill uses left the click toggles the buy popup; otherwise a use
		// request is sent.
		int nSkillCount = 0;
		if (m_SkillInfo != null)
		{
			nSkillCount = EffectManager.Instance.GetInGameSkillCount(AccountManager.Instance.PID, m_SkillInfo.nEffectID);
		}

		int nCount =  AccountManager.Instance.GetInGameItemCount(itemType) + nSkillCount;
		
		if (nCount == 0)
		{
			if (panelGameTopPopupBuying.IsOpen)
				panelGameTopPopupBuying.Close();
			else
				panelGameTopPopupBuying.Open(OnBuy);
		}
		else if(itemType == CommonDefine.InGameItem.SplitBall)
		{
			// Before the throw split ball only toggles the notice popup, which has no buy button;
			// after RollBall it is sent with isPurchase true.
			if( m_bIsRollingBall == false )
			{
				if (panelGameTopPopupBuying.IsOpen)
					panelGameTopPopupBuying.Close();
				else
					panelGameTopPopupBuying.Open(OnBuy, true);
			}
			else
			{
				UseItem(true); // purchase 
			}
		}
		else
		{
			UseItem(false); // not purchase
		}
	}
	
	//---------------------------
	private void UseItem(bool isPurchase)
	{
		// Rewind goes through the rollback request instead of the item use request, and ignores
		// isPurchase.
		if (itemType == CommonDefine.InGameItem.Rewind)
		{
			SelroTo.Instance.RollBackFrameReq(false);
		}
		else
		{
			SelroTo.Instance.UseItem(itemType, isPurchase);
		}
	}

	//---------------------------
	private void OnClickFunction(GameObject go)
	{
		if (btnUse == go)
		{
			UseItem();
		}
	}
	
	//---------------------------
	private void OnBuy()
	{
		// Nothing happens when cash falls short of the price.
		if (IsUseCashPossible)
		{
			if (itemType == CommonDefine.InGameItem.SplitBall)
			{
				// Split ball is not used here: one item is added to the local count and shown, so
				// a click after the throw uses it.
				countGroup.SetActive(true);
				labelCount.text = "1";
				AccountManager.Instance.AddInGameItemCount(itemType, 1);
			}
			else
			{
				UseItem(true);
			}

			// In both affordable branches the popup closes and the spend is reported.
			panelGameTopPopupBuying.Close();

			//결제 소스 추가
			OmniataSoftPurchase();
		}
		else
		{

		}
	}

	void OmniataSoftPurchase()
	{
		// Reports a spend of the shop price for this item to both OmSoftPurchase calls, tagged
		// with the item name and player level; the shop price is used even for Rewind.
		int nItemCost = ShopInfoManager.Instance.GetIngameItemProductInfoCost( itemType );

		string strItemType = "Item";

		string strItemName = "cash'";
		
		int nCurrencyAmount = nItemCost;

		int nCurrentLevel = AccountManager.Instance.Level;

		OmniataManager.OmniataManager.Instance.SetSoftPurchaseCost = nItemCost;

		OmniataManager.OmniataManager.Instance.OmSoftPurchase( itemType.ToString(), strItemType, strItemName, nCurrencyAmount, nCurrentLevel );



		AdJustManager.Instance.OmSoftPurchase ( itemType.ToString() , strItemType, strItemName, nCurrencyAmount, 0 , nCurrentLevel );
	}

	//---------------------------
	private bool IsUsePossible
	{
		get
		{
			// Owned items or cash against the shop price; unlike IsUseCashPossible this uses the
			// shop price for Rewind too.
			int nItemCount = AccountManager.Instance.GetInGameItemCount(itemType);

			return (nItemCount > 0 || (AccountManager.Instance.Cash>=ShopInfoManager.Instance.GetIngameItemProductInfoCost(itemType)) );
		}
	}

	//---------------------------
	private bool IsUseCashPossible
	{
		get
		{
			if (itemType == CommonDefine.InGameItem.Rewind)
				return AccountManager.Instance.Cash >= ShardConfigInfo.Instance.RewindCostValue;
			else
				return AccountManager.Instance.Cash >= ShopInfoManager.Instance.GetIngameItemProductInfoCost(itemType);
		}
	}
}
