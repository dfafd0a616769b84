using UnityEngine;

public class PanelPopupNewUpdate: UIPopupPanel
{
	public UILabel labelMsg;
	public GameObject btnUpdateNow;
	
	// ver5
	// Popup close
	public GameObject btnClose;

	public delegate void VoidDelegate();
	private VoidDelegate m_NextStep = null;

	void Awake()
	{
		UIEventListener.Get (btnUpdateNow).onClick = OnClickFunction;
		UIEventListener.Get (btnClose).onClick = OnClickFunction;
	}

	public void SetDelegate(VoidDelegate _Delegate)
	{
		m_NextStep = _Delegate;
	}

	protected override void OnIn (bool isFirstCall)
	{
		// 버젼
		labelMsg.text = DesignDataLocalization.Instance.Get("PanelPopupNewUpdate_Msg");
		
    }

	void GoUpdatePage()
	{
		#if UNITY_EDITOR || UNITY_STANDALONE_WIN || UNITY_STANDALONE_OSX || UNITY_STANDALONE_LINUX

		#elif UNITY_ANDROID
#if WELLAFEN_GLOBAL
		Application.OpenURL("market://details?id=com.example.bowlingglobal");
#else
		Application.OpenURL("market://details?id=com.example.bowling");
#endif
		#elif UNITY_IOS || UNITY_IPHONE
		Application.OpenURL("https://itunes.apple.com/app/id0000000000");
		#else

		#endif
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnUpdateNow)
		{
			GoUpdatePage();
		}
		else if(go == btnClose)
		{
			OutNow();
			if(m_NextStep!= null)
			{
				m_NextStep();
			}
		}
    }
}
