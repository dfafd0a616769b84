/*
 * Shows an update prompt whose one button calls Application.OpenURL from GoUpdatePage.
 */
using UnityEngine;

public class PanelPopupUpdate : UIPopupPanel {

	public GameObject		btnUpdateNow;

	void Awake(){
		UIEventListener.Get(btnUpdateNow).onClick	= OnClickFunction;
	}

	void GoUpdatePage(){
		Application.OpenURL(string.Empty);


	}

	private void OnClickFunction( GameObject go ){
		if( go == btnUpdateNow ){
			GoUpdatePage();
		}
	}
}
