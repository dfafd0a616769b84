/*
 * Switches between four ball-change tabs, activating one panel and checking its checkbox. The
 * static _eOpenTapType lets other code choose the tab to show on the next enable, and OnDisable
 * resets it to Standard. Every tab change also shows the top cash and chip display.
 */
using UnityEngine;
using static CommonDefine;

public class PanelShopChangeBallMain : MonoBehaviourObject {
	public PanelPopupChangeBallTapBall panelStandardTap;
	public PanelPopupChangeBallTapBall panelPremiumTap;
	public PanelPopupChangeBallTapBall panelSpecialTap;
	public PanelPopupChangeBallTapBall panelOwnedTap;
	
	public UICheckbox	btnStandard;
	public UICheckbox	btnPremium;
	public UICheckbox btnSpecial;
	public UICheckbox btnOwned;

	public enum Tap
	{
		Standard =0,
		Premium,
		Special,
		Owned,
	}

	/// <summary>
	/// Read on OnEnable, so it must be set before the panel is enabled for the choice to take
	/// effect.
	/// </summary>
	public static Tap _eOpenTapType = Tap.Standard;
	
	void Awake()
	{
		UIEventListener.Get(btnStandard.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnPremium.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnSpecial.gameObject).onClick = OnClickFunction;
		UIEventListener.Get(btnOwned.gameObject).onClick = OnClickFunction;
	}
	
	void OnEnable()
	{
		SetTap(_eOpenTapType);
	}
	
	void OnDisable()
	{
		_eOpenTapType = Tap.Standard;
	}
	
	public void SetTap(Tap tap)
	{
		// The panel and checkbox states are both derived from tap, so only the chosen tab is
		// active and checked.
		panelStandardTap.SetActive(tap == Tap.Standard);
		panelPremiumTap.SetActive(tap == Tap.Premium);
		panelSpecialTap.SetActive(tap == Tap.Special);
		panelOwnedTap.SetActive(tap == Tap.Owned);

		btnStandard.isChecked = (tap == Tap.Standard);
		btnPremium.isChecked = (tap == Tap.Premium);
		btnSpecial.isChecked = (tap == Tap.Special);
		btnOwned.isChecked = (tap == Tap.Owned);
		ShopUI.Instance.ShowTopCashChip();		
	}
	
	void OnClickFunction(GameObject go)
	{
        if (go == btnStandard.gameObject)
		{
			SetTap(Tap.Standard);
		}
		else if (go == btnPremium.gameObject)
		{
			SetTap(Tap.Premium);
		}
		else if (go == btnSpecial.gameObject)
		{
			SetTap(Tap.Special);
		}
		else if (go == btnOwned.gameObject)
		{
			SetTap(Tap.Owned);
		}
	}
}
