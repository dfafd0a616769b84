/*
 * Shop header that shows the account's cash, chip and diamond balances and the current shop state.
 * Each OnUpdate compares the balances with the last values shown and rewrites only those that
 * changed; a chip change is animated rather than set directly. The -1 starting values make the
 * first update write cash and diamond. OnIn writes the chip label and its last value directly, so
 * opening the panel does not animate. ShowCashChip and ShowDiamond switch between the two balance
 * groups.
 */
using UnityEngine;

public class PanelShopT : UIPopupPanel
{
	public UILabel labelState;

	public UILabel labelCash;
	public UILabel labelChip;
	public UILabel labelDiamond;
	public GameObject btnCash;
	public GameObject btnChip;
	public GameObject btnDiamond;
	public GameObject cashChipObject;
	public GameObject diamondObject;
	public GameObject PlusCashObject;
	public GameObject PlusChipObject;
	public Animation chipAnimationObject;
	public string upAnimationName; 
	public string downAnimationName; 
	public string idleAnimationName;

	public float chipAnimTime = 1.616f;
	
	long m_lastCash = -1;
	long m_lastChip = -1;
	int m_lastDiamond = -1;

	void Awake()
	{
		UIEventListener.Get(btnCash).onClick = OnClickFunction;
		UIEventListener.Get(btnChip).onClick = OnClickFunction;
		UIEventListener.Get(btnDiamond).onClick = OnClickFunction;
	}

	void OnDisable()
	{
		// A count interrupted by disabling stays at its partial value until the next chip change
		// or OnIn.
		StopAllCoroutines();
	}

	protected override void OnIn(bool isFirstCall)
	{
		SetChipLabel(AccountManager.Instance.Chip);
		m_lastChip = AccountManager.Instance.Chip;
		chipAnimationObject.Play(idleAnimationName);
		PlusCashObject.SetActive(false);
		PlusChipObject.SetActive(false);
	}	

	protected override void OnUpdate()
	{		
		if (m_lastCash != AccountManager.Instance.Cash)
		{
			labelCash.text = Localization.instance.Get("Number", AccountManager.Instance.Cash);
			m_lastCash = AccountManager.Instance.Cash;
		}

		if (m_lastChip != AccountManager.Instance.Chip)
		{
			// Counts from the previously shown value to the new one; m_lastChip is then updated so
			// the next frame compares against the new total.
			StartChipAnim(m_lastChip, AccountManager.Instance.Chip);
			m_lastChip = AccountManager.Instance.Chip;
		}

		if (m_lastDiamond != AccountManager.Instance.Diamond)
		{
			labelDiamond.text = Localization.instance.Get("Number", AccountManager.Instance.Diamond);
			m_lastDiamond = AccountManager.Instance.Diamond;
		}	
	}

	public void SetShopState(ShopUI.State state)
	{
		// The localization key is "ShopT_" followed by the state's enum name.
		labelState.text = Localization.instance.Get("ShopT_" + state);
	}

	public void ShowCashChip()
	{
		cashChipObject.SetActive (true);
		diamondObject.SetActive (false);
	}

	public void ShowDiamond()
	{
		cashChipObject.SetActive (false);
		diamondObject.SetActive (true);
	}

	private void SetChipLabel(long chip)
	{
		labelChip.text = Localization.instance.Get("Number", chip);
	}

	private void StartChipAnim(long start, long end)
	{
		// Stops any running count so two coroutines never write labelChip at once.
		StopAllCoroutines();
		// Equal values play the up animation; the idle animation is queued to follow either one.
		if (start <= end) {
			chipAnimationObject.Play(upAnimationName);
		} else {
			chipAnimationObject.Play(downAnimationName);
		}
		chipAnimationObject.PlayQueued(idleAnimationName);
		StartCoroutine(UIUtility.ChipLabelAnim(labelChip, 0f, chipAnimTime, start, end, true));
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnCash)
		{
		}
		else if(go == btnChip)
		{
		}
		else if(go == btnDiamond)
		{
		}
	}
}
