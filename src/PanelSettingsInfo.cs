/*
 * Fills the info section with the client version and a blank server label. It also wires the
 * credits and support buttons.
 */
using UnityEngine;

public class PanelSettingsInfo : MonoBehaviour
{
	#region Member Variables
	public UILabel labelGameVersion;
	public UILabel labelServerUrl;

	public GameObject btnCredit;
	public GameObject btnQNA;
	#endregion


	#region MonoSingletonPun Methods & Property
	void OnEnable()
	{
		labelGameVersion.text = Localization.instance.Get("Settings_GameVersion", ClientVersion.ClientVersionText);

		labelServerUrl.text = string.Empty;

		// Plain assignment rather than +=, so re-enabling replaces the handler instead of adding
		// another.
		UIEventListener.Get(btnCredit).onClick = OnClickFunction;
		UIEventListener.Get(btnQNA).onClick = OnClickFunction;
	}
	#endregion


	#region Methods
	void OpenQNA()
	{		
		// The subject is percent-encoded: %20 is a space, %28 and %29 are parentheses around the
		// account UID.
		string url = "mailto:support%40publisher.example?subject=" + "BowlingKing" + "%20" + CommonDefine.StoreTypeString + "%20%28" + AccountManager.Instance.UID + "%29";
		// The first script stores the new window in a page-level variable that the second script
		// then navigates to the mail URL.
		Application.ExternalEval(string.Format("var newWindow = window.open('{0}')", "about:blank"));		
		Application.ExternalEval(string.Format("newWindow.location.href = '{0}'", url));
	}
	#endregion


	#region Event Listener
	void OnClickFunction(GameObject go)
	{
		if (go == btnCredit)
		{
			PopupUI.Instance.OpenCredits();
		}
		else if (go == btnQNA)
		{
			OpenQNA();
		}
	}
	#endregion
}
