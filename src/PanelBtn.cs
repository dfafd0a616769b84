/*
 * In-game button panel whose back button calls one handler, replaced by each
 * SetPauseBtnClickDelegate call; with no handler set, clicks do nothing.
 */
using UnityEngine;

public class PanelBtn : UIPopupPanel {

	public GameObject btnBack;

	// Use this for initialization
	void Awake () {
		UIEventListener.Get(btnBack).onClick += OnClickFunction;
	}

	void OnClickFunction(GameObject go) {
		if(go == btnBack)
		{
			if(m_pauseBtnDelegate != null) m_pauseBtnDelegate();
		}
	}
	
	public delegate void PauseBtnClickDelegate();
	private PauseBtnClickDelegate m_pauseBtnDelegate = null;
	public void SetPauseBtnClickDelegate(PauseBtnClickDelegate pauseBtnClick) {
		m_pauseBtnDelegate = pauseBtnClick;
	}
}
