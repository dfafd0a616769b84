/*
 * Pause popup whose one wired button runs the delegate given to SetLeaveGameDelegate; with no
 * delegate set, the click does nothing.
 */
using UnityEngine;

public class PanelPopupPause: UIPopupPanel
{
	public delegate void LeaveGameDelegate();

	public GameObject btnLeaveGame;
	private LeaveGameDelegate m_leaveGameDelegate;

	void Awake()
	{
		UIEventListener.Get(btnLeaveGame).onClick = OnClickFunction;
    }

	public void SetLeaveGameDelegate(LeaveGameDelegate leaveGameDelegate)
	{
		m_leaveGameDelegate = leaveGameDelegate;
	}

	void OnClickFunction(GameObject go)
    {
		if(go == btnLeaveGame)
		{
			if(m_leaveGameDelegate != null)
			{
				m_leaveGameDelegate();
			}
		}
    }
	
}
