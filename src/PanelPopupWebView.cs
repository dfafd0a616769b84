/*
 * Shows a popup with a native web view placed between two marker transforms, loading a page chosen
 * by PopupUI flags on each opening. The close button or the back key closes the view before the
 * popup goes out.
 */
using UnityEngine;

public class PanelPopupWebView : UIPopupPanel {
	
	public GameObject			btnClose;
	public WebViewObject		webView;

	public Transform[]			transPos ;

	private string				URL;
	string						moreInfoURL;
	
	protected override void OnIn( bool isFirstCall ){

		if( isFirstCall ){
			UIEventListener.Get(btnClose).onClick		= OnClickFunction;
		}

		if( PopupUI.Instance.IsWebViewMoreGame ){
		}
		else if( PopupUI.Instance.IsWebViewMoreInfo ){
			URL	= "http://www.publisher.example/smartphone-information";
		}
		else {
			URL	= "http://www.publisher.example/mobile/moregames/?model=android";
		}

		// Each opening reinitialises and clears the view before loading, so the previous page is
		// not shown.
		webView.Init(null, null, null);
		webView.ClearView();
		
		Play();
	}
	
	private void Play(){

		PrefabManager.Instance.UI2DCamera.isOrthoGraphic	= true ;

		Vector3 screenPos			= PrefabManager.Instance.UI2DCamera.WorldToScreenPoint( transPos[0].position ) ;
		Vector3 screenPos2			= PrefabManager.Instance.UI2DCamera.WorldToScreenPoint( transPos[1].position ) ;

		
		// Margins are measured from each screen edge: left and top from marker 0, right and bottom
		// from marker 1. Screen y grows upward, so the top margin is the height minus marker 0's
		// y.
		webView.SetMargins( (int)screenPos.x, (int)( Screen.height - screenPos.y ), (int)( Screen.width - screenPos2.x ), (int)screenPos2.y );
		

		webView.LoadURL( URL );
		webView.SetVisibility( true );
	}
	
	protected override void OnOut(){
		
	}
	
	private void OnClickFunction( GameObject go ){
		if( go == btnClose ){
			webView.CloseView();
			
			Out();
		}
	}

	protected override void OnUpdate(){
		
		// Back closes only when input is not being blocked and this popup has focus.
		if( !UIPopupPanelManager.IsActiveInputDefence && InputHelper.IsPressedBackButton && IsFocus )
		{
			webView.CloseView();
			
			Out();
		}	
	}
}
