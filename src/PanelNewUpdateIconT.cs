/*
 * Shows an update button only when the account reports a selective update, and opens the
 * new-update popup when it is clicked.
 */
using UnityEngine;

public class PanelNewUpdateIconT : UIPopupPanel
{
	public GameObject btnUpdate;

	void Awake()
	{
		UIEventListener.Get( btnUpdate ).onClick = OnClickFunction;
	}

	protected override void OnIn (bool isFirstCall)
	{

		UpdateIconPosition();
	}
	
	private void UpdateIconPosition()
	{
		// This runs on each opening, so the button follows the account's current IsSelectiveUpdate
		// value.
		btnUpdate.SetActive( AccountManager.Instance.IsSelectiveUpdate );
	}

	private void OnClickFunction(GameObject go)
	{
		if( go == btnUpdate )
		{
			PopupUI.Instance.OpenNewUpdatePopup( null );	// UI last push가 없으므로
		}
	}
}
