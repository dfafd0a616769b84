/*
 * Displays one language with a flag, selection backgrounds and an in-use mark, and forwards clicks
 * to the owning PanelPopupLanguage. Play must run before a click because it stores the panel. Play
 * also names the GameObject after the language for grid sorting and resets both marks.
 */
using UnityEngine;
public class PanelPopupLanguageSlot : MonoBehaviour
{
	public UITexture texFlag;
	public UILabel labelLanguage;
	public GameObject goBGSelected;
	public GameObject goBGNotSelectd;
	public GameObject goUse;
	public GameObject btnSlot;

	PanelPopupLanguage m_panelLanguage;

	string m_language;
	bool m_isSelected;
	bool m_isUsed;
	
	void Awake()
	{
		UIEventListener.Get(btnSlot).onClick = OnClickFunction;
	}
	
	void OnClickFunction(GameObject go)
	{
		if(go == btnSlot)
		{
			m_panelLanguage.SelectSlot(this);
		}
	}

	public void Play(string language, PanelPopupLanguage panelLanguage)
	{
		m_panelLanguage = panelLanguage;

		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(ConvertLanguageToCountryCode(language));

		m_language = language;
		labelLanguage.text = m_language;

		name = language;
		
		SetSelected(false);
		SetUse(false);
	}
	
	public void SetSelected(bool sel)
	{
		m_isSelected = sel;
		// The two backgrounds are always set opposite to each other.
		goBGSelected.SetActive(m_isSelected);
		goBGNotSelectd.SetActive(!m_isSelected);
	}

	public void SetUse(bool use)
	{
		m_isUsed = use;
		goUse.SetActive(m_isUsed);
	}

	public string GetLanguage()
	{
		return m_language;
	}

	/// <summary>
	/// Maps a language name to the country code for its flag, so "Portuguese" gives "br"; any
	/// unlisted name falls back to "us".
	/// </summary>
	private string ConvertLanguageToCountryCode( string lang )
	{		
		switch( lang )
		{
		case "English":		return "us";
		case "Korean":		return "kr";
		case "Japanese":	return "jp";
		case "Spanish":		return "es";
		case "Russian":		return "ru";
		case "French":		return "fr";
		case "Italian":		return "it";
		case "German":		return "de";
		case "Portuguese":	return "br";
		case "Chinese":	    return "cn";
		case "Turkish":	    return "tr";	
		}
		
		return "us";
	}
}
