/*
 * Purchase popup for one in-game item, opened and closed with animations. Open shows either the
 * buy view with localized name, description and price, or a notice view without a buy button, and
 * stores the callback that the buy button invokes. Close starts the close animation and Update
 * deactivates the object once it finishes, so IsOpen turns false as soon as closing begins.
 */
using UnityEngine;

public class PanelGameTopPopupBuying : MonoBehaviourObject
{
	//===========================
	//## 변수 ##
	//===========================
	public GameObject ObjMsg;
	public GameObject btnBuy;
	public string openAnimation;
	public string closeAnimation;
	public Animation animationObject;
	public CommonDefine.InGameItem itemType;
	public UILabel labelItemName;
	public UILabel labelItemValue;
	public UILabel labelCash;
	
	private bool m_isAwake;
	private bool m_isClose;	
	private BuyDelegate m_buyDelegate;

	public delegate void BuyDelegate();

	//===========================
	//## 함수 ##
	//===========================
	//---------------------------
	void Awake()
	{
		// Keeps setup from running twice.
		if (m_isAwake)
			return;

		if (animationObject == null)
			animationObject = GetComponent<Animation>();

		UIEventListener.Get(btnBuy).onClick = OnClickFunction;
		
		m_isAwake = true;
	}

	//---------------------------
	void Update()
	{
		// Deferred deactivation lets the close animation play out; with no clip playing the popup
		// hides on the next frame.
		if (m_isClose && animationObject.isPlaying == false)
		{
			m_isClose = false;

			SetActive(false);
		}
	}
	
	//===========================
	//## public ##
	//===========================	
	//---------------------------
	public void Open(BuyDelegate buyDelegate, bool bIsNotice = false)
	{
		// Reopening during a close cancels the pending deactivation.
		m_isClose = false;
		SetActive(true);
		
		PlayAnimation(openAnimation);
		
		m_buyDelegate = buyDelegate;

		if( bIsNotice )
		{
			if( null != ObjMsg )
			{
				ObjMsg.SetActive(true);
			}
			labelItemName.gameObject.SetActive(false);
			labelItemValue.gameObject.SetActive(false);
			btnBuy.SetActive(false);
		}
		else
		{
			if( null != ObjMsg )
			{
				ObjMsg.SetActive(false);
			}
			btnBuy.SetActive(true);
			labelItemName.gameObject.SetActive(true);
			labelItemValue.gameObject.SetActive(true);
			// Keys are built from the item's enum name, e.g. Rewind uses
			// GameTopPopupBuying_ItemName_Rewind.
			labelItemName.text = Localization.instance.Get( "GameTopPopupBuying_ItemName_"+itemType );
			labelItemValue.text = Localization.instance.Get( "GameTopPopupBuying_ItemValue_"+itemType );
			// Rewind's price comes from config and other prices from the shop, matching
			// IsUseCashPossible in the item button.
			if (itemType == CommonDefine.InGameItem.Rewind)
				labelCash.text = ShardConfigInfo.Instance.RewindCostValue.ToString();
			else
				labelCash.text = ShopInfoManager.Instance.GetIngameItemProductInfoCost(itemType).ToString();
		}
	}

	//---------------------------
	public void Close()
	{
		if (IsOpen)
		{
			m_isClose = true;
			PlayAnimation(closeAnimation);
		}
	}

	public bool IsOpen
	{
		get
		{
			return (_activeSelf && m_isClose == false);
		}
	}

	//---------------------------
	private void PlayAnimation(string anim)
	{
		if (!string.IsNullOrEmpty(anim))
		{
			animationObject.Play(anim);
		}
	}
	
	//===========================
	//## on callback ##
	//===========================	
	//---------------------------
	private void OnClickFunction(GameObject go)
	{
		// In notice mode the buy button is hidden, so the stored callback cannot be reached from
		// it.
		if (btnBuy == go && m_buyDelegate != null)
		{
			m_buyDelegate();
		}
	}
}
