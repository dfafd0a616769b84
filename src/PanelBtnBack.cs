/*
 * Back-button panel that calls every registered handler on a click or the hardware back key.
 * Handlers are multicast and added or removed by the public methods. OnOut drops them all, so they
 * must be registered again after each showing.
 */
using UnityEngine;

public class PanelBtnBack : UIPopupPanel {

	public GameObject btnBack;

    public delegate void BackBtnClickDelegate();
	private BackBtnClickDelegate m_backBtnDelegate = null;

    #region Override Fucntion

	void Awake () {
		UIEventListener.Get(btnBack).onClick += OnClickFunction;
	}

    protected override void OnOut()
    {
        m_backBtnDelegate = null;
    }

    protected override void OnUpdate()
    {
        // The hardware key counts only while this panel has focus and no input defence is active.
        if (!UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && this.IsFocus)
        {
            Back();
        }
    }

    #endregion

	#region Public Function

    /// <summary>
    /// 뒤로가기 시 호출되는 Delegate
    /// </summary>
    /// <param name="clickDelegate">설정할 Delegate </param>
    public void AddBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
    {
        m_backBtnDelegate += clickDelegate;
    }

    /// <summary>
    /// 뒤로가기 시 호출되는 Delegate 에등록된 메소드 제거
    /// </summary>
    /// <param name="clickDelegate">삭제할 delegate </param>
    public void DeleteBackBtnClickDelegate(BackBtnClickDelegate clickDelegate)
    {
        m_backBtnDelegate -= clickDelegate;
    }

    #endregion

    #region Private Function
    
    private void Back()
    {
        if (m_backBtnDelegate != null) m_backBtnDelegate();
    }

	private void OnClickFunction(GameObject go) {
        Back();
    }

    #endregion
}
