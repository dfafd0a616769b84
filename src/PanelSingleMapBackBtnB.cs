/*
 * Forwards a back action to the subscribed delegates, whether the back button is tapped or the
 * device back key is pressed while this panel has focus.
 */
using UnityEngine;

public class PanelSingleMapBackBtnB : UIPopupPanel 
{
	public delegate void BackBtnClickDelegate();
	
	public GameObject btnBack;
	
	private BackBtnClickDelegate m_backBtnDelegate	= null;
	
	void Awake()
	{
		 UIEventListener.Get(btnBack).onClick	+= OnClickFunction;
	}
	
	protected override void OnOut()
	{
		// Subscribers are dropped each time the panel goes out, so callers must add their delegate
		// again every time it is shown.
		m_backBtnDelegate = null;
	}
	
	protected override void OnUpdate()
	{
		// The device back key is ignored while the panel manager's input defence is active or
		// while another panel has focus.
		if (UIPopupPanelManager.IsActiveInputDefence == false)
			if (InputHelper.IsPressedBackButton && IsFocus)
				Back();
	}
	
	void Back()
	{
		if (m_backBtnDelegate != null) m_backBtnDelegate();
	}
	
	void OnClickFunction(GameObject go)
	{
		if (go == btnBack) Back();
	}
	
	public void AddBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
	{
		m_backBtnDelegate	+= clickDelegate;
	}
	
	public void DeleteBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
	{
		m_backBtnDelegate	-= clickDelegate;
	}	
}
