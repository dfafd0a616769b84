/*
 * Singleton MonoBehaviour that chooses a UI language, reconfigures named UIFonts for it and tells
 * NGUI's Localization which language to use. On Awake it takes the saved language or derives one
 * from the system language. It then parses the LocalInfo XML resource into one LocalInfo per
 * localinfo element, hands its language TextAssets to Localization and applies the language.
 * OnLocalize is the path that switches language: it patches each listed font, sets Localization's
 * current language, broadcasts OnLocalizeEnd and saves the choice under NGUILanguage for Awake to
 * read next time.
 */
using UnityEngine;
using System.Collections.Generic;

public class NGUILocalizationManager : MonoBehaviour
{
    /// <summary>
    /// Set only by Awake; the instance getter never assigns it directly.
    /// </summary>
    private static NGUILocalizationManager ms_intance = null;

    /// <summary>
    /// Lazily creates the manager from the NGUILocalizationManager prefab under Resources when none
    /// exists. The getter does not store the new component itself: it relies on the prefab's Awake,
    /// which Unity runs during Instantiate for an active object, to set ms_intance before the
    /// return below.
    /// </summary>
    public static NGUILocalizationManager instance
    {
        get
        {
            // Only the first access with no live instance loads the prefab; later accesses return
            // the stored reference.
            if (null == ms_intance)
            {
                GameObject prefab = Resources.Load("NGUILocalizationManager") as GameObject;
                GameObject m_objLocalGameObject = Instantiate(prefab) as GameObject;
                NGUILocalizationManager Ngui_LocalizeScript = m_objLocalGameObject.GetComponent<NGUILocalizationManager>();
                // Setting name on a component renames its GameObject, replacing the "(Clone)"
                // suffix that Instantiate adds.
                Ngui_LocalizeScript.name = "NGUILocalizationManager";
            }
         
            return ms_intance;
        }
    }

    /// <summary>
    /// Language TextAssets given to Localization in CreateLocalize; their asset names are what
    /// GetLanguageList reports.
    /// </summary>
    public TextAsset[] arrLanguage;
    /// <summary>
    /// Fonts that LocalInfo entries can reconfigure, found by exact name through GetUIFont.
    /// </summary>
    public UIFont[] arrUiFont;

    /// <summary>
    /// Filled by LoadLocalInfo in XML order, one entry per localinfo element; OnLocalize walks it
    /// in that order each time the language changes.
    /// </summary>
    private List<LocalInfo> m_listLocalInfo = new List<LocalInfo>();
    /// <summary>
    /// Language name chosen in Awake and passed to OnLocalize; it is not updated when OnLocalize is
    /// later called with another language.
    /// </summary>
    private string m_strCurrentLanguage = string.Empty;
    
    void Awake()
    {
        // Publishes this component as the singleton; this is what lets the instance getter return
        // a value after it instantiates the prefab.
        ms_intance = gameObject.GetComponent<NGUILocalizationManager>();
        // Keeps the manager alive across scene loads so the singleton reference stays valid.
        DontDestroyOnLoad(gameObject);

        // "default" is the fallback when no language has been saved, and it also matches a saved
        // value of "default". Any other saved string, such as "Korean", skips the system-language
        // mapping and is used as is.
        m_strCurrentLanguage = PlayerPrefs.GetString("NGUILanguage", "default");
        if (m_strCurrentLanguage.CompareTo("default") == 0)
        {
            // Maps the device language to one of the eleven names that OnLocalize recognises;
            // these strings must match OnLocalize's case labels exactly.
            switch (Application.systemLanguage)
            {
                case SystemLanguage.French:
                    m_strCurrentLanguage = "French";
                    break;
                case SystemLanguage.Spanish:
                    m_strCurrentLanguage = "Spanish";
                    break;
                case SystemLanguage.Portuguese:
                    m_strCurrentLanguage = "Portuguese";
                    break;
                case SystemLanguage.Italian:
                    m_strCurrentLanguage = "Italian";
                    break;
                case SystemLanguage.Russian:
                    m_strCurrentLanguage = "Russian";
                    break;
                case SystemLanguage.Japanese:
                    m_strCurrentLanguage = "Japanese";
                    break;
                case SystemLanguage.Chinese:
                    m_strCurrentLanguage = "Chinese";
                    break;
                case SystemLanguage.Turkish:
                    m_strCurrentLanguage = "Turkish";
                    break;
                case SystemLanguage.German:
                    m_strCurrentLanguage = "German";
                    break;
                case SystemLanguage.Korean:
                    m_strCurrentLanguage = "Korean";
                    break;
                // Every system language not listed above, English included, falls back to
                // "English".
                default:
                    m_strCurrentLanguage = "English";
                    break;
            }
        }
        
        // Order matters: LoadLocalInfo must fill m_listLocalInfo before OnLocalize iterates it,
        // and CreateLocalize gives Localization its language assets before OnLocalize sets its
        // current language.
        LoadLocalInfo();
        CreateLocalize();
        OnLocalize(m_strCurrentLanguage);
    }

    /// <summary>
    /// Gives NGUI's Localization the language TextAssets assigned in the inspector.
    /// </summary>
    void CreateLocalize()
    {
        // Clone makes a shallow copy, so Localization gets its own array while the TextAsset
        // objects stay shared; replacing a slot of arrLanguage afterwards does not change what
        // Localization holds.
        TextAsset[] arrTextAsset = arrLanguage.Clone() as TextAsset[];

        // This assignment replaces whatever language list Localization held before.
        Localization.instance.languages = arrTextAsset;
    }

    /// <summary>
    /// Switches the whole UI to strLanguage, which must be one of the eleven exact, case-sensitive
    /// names; being public, it can also change language after startup. For each LocalInfo entry it
    /// picks that language's LocalData field and applies it to the UIFont named by the entry's
    /// fontName.
    /// </summary>
    public void OnLocalize(string strLanguage)
    {
        // A name matching no case leaves all fonts unchanged, yet the code below still sets it as
        // Localization's current language, broadcasts and saves it.
        switch (strLanguage)
        {
            case "English":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.english);
                }
                break;
            case "French":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.french);
                }
                break;
            case "Spanish":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.spanish);
                }
                break;
            case "Portuguese":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.portuguese);
                }
                break;
            case "Italian":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.italian);
                }
                break;
            case "Russian":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.russian);
                }
                break;
            case "Japanese":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.japanese);
                }
                break;
            case "Chinese":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.chinese);
                }
                break;
            case "Turkish":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.turkish);
                }
                break;
            case "German":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.german);
                }
                break;
            case "Korean":
                foreach (LocalInfo data in m_listLocalInfo)
                {
                    Localize(data.fontName, data.korean);
                }
                break;
        }

        // Set before the broadcast so handlers of OnLocalizeEnd see the new language.
        Localization.instance.currentLanguage = strLanguage;

        // Tells UI objects under NGUI's UIRoots, by message name, that fonts and language have
        // both been switched.
        UIRoot.Broadcast("OnLocalizeEnd");

        // Saves the value read back from Localization rather than strLanguage; on the next launch
        // Awake reads this key and skips system-language detection unless it holds "default".
        PlayerPrefs.SetString("NGUILanguage", Localization.instance.currentLanguage);
    }

    /// <summary>
    /// Linear search over arrUiFont comparing names exactly; returns the first match, or null when
    /// no font has that name.
    /// </summary>
    UIFont GetUIFont(string fontName)
    {
        int nUiFontCount = arrUiFont.Length;
        
        for (int i = 0; i < nUiFontCount; ++i)
        {
            // Compares against the Unity object name, so the match is case-sensitive.
            if (arrUiFont[i].name == fontName)
            {
                return arrUiFont[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Applies one language's LocalData to the UIFont named strFont. Unknown font names are skipped
    /// silently, leaving that font as it was.
    /// </summary>
    void Localize(string strFont, LocalData data)
    {
		UIFont setFont = GetUIFont(strFont);

        if (null == setFont)
        {
            return;
        }
    
        // The dynamic font is loaded from Resources/Fonts under the name given by the language's
        // font tag in the XML.
        Font loadFont = Resources.Load("Fonts/" + data.fontName) as Font;
        setFont.dynamicFont = loadFont;
        // The float values from the XML are truncated toward zero by the int casts, so 2.7 becomes
        // 2 and -1.5 becomes -1.
        setFont.verticalSpacing = (int)data.spaceY;
        setFont.horizontalSpacing = (int)data.spaceX;
        // ms_scaleFactor is static on UILabel, not per font. When several entries are applied in
        // one OnLocalize, the scaleRev of the last entry whose font was found is the value that
        // remains.
        UILabel.ms_scaleFactor = data.scaleRev;
        setFont.positionOffsetX = (int)data.posX;
        setFont.positionOffsetY = (int)data.posY;
    }

    /// <summary>
    /// Parses the LocalInfo XML into m_listLocalInfo. Each localinfo element yields one LocalInfo.
    /// A Font child names the UIFont to patch. Children such as English_font, English_space_x,
    /// English_space_y, English_ScaleRev, English_pos_x and English_pos_y fill that language's
    /// LocalData, and the same pattern applies for each of the eleven languages.
    /// </summary>
    void LoadLocalInfo()
    {
        // The LocalInfo TextAsset has to exist in a Resources folder; its text is read once and
        // not kept.
        TextAsset asset = Resources.Load("LocalInfo") as TextAsset;
        string parserData = asset.text;

        // TinyXmlReader walks the text tag by tag; the outer loop reacts only to opening localinfo
        // tags and passes over everything else.
        TinyXmlReader xReader = new TinyXmlReader(parserData);

        while (xReader.Read())
        {
            if (xReader.tagName == "localinfo" && xReader.isOpeningTag)
            {
                LocalInfo pLocalInfo;
                pLocalInfo = new LocalInfo();

                // Every language starts from a new LocalData, so tags absent from the element
                // leave that language's values as constructed.
                pLocalInfo.english = new LocalData();
                pLocalInfo.french = new LocalData();
                pLocalInfo.spanish = new LocalData();
                pLocalInfo.portuguese = new LocalData();
                pLocalInfo.italian = new LocalData();
                pLocalInfo.russian = new LocalData();
                pLocalInfo.japanese = new LocalData();
                pLocalInfo.chinese = new LocalData();
                pLocalInfo.turkish = new LocalData();
                pLocalInfo.german = new LocalData();
                pLocalInfo.korean = new LocalData();
                
                // Reads the element's children through the overload that takes the parent tag
                // name. Each tag is tested against every name below, and only opening tags assign.
                // Names are case-sensitive, and a tag repeated inside one element overwrites the
                // earlier value.
                while (xReader.Read("localinfo"))
                {
                    // The Font tag is shared by all languages of the entry and names a UIFont in
                    // arrUiFont; the per-language _font tags instead name a font asset under
                    // Resources/Fonts.
                    if (xReader.tagName == "Font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.fontName = System.Convert.ToString(xReader.content);
                    }

                    if (xReader.tagName == "English_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.english.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "English_space_x" && xReader.isOpeningTag)
                    {
                        // Numeric tags go through Convert.ToSingle, so content that is not a
                        // number throws a FormatException that propagates out of LoadLocalInfo and
                        // Awake.
                        pLocalInfo.english.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "English_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.english.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "English_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.english.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "English_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.english.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "English_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.english.posY = System.Convert.ToSingle(xReader.content);
                    }

                    if (xReader.tagName == "French_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.french.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "French_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.french.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "French_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.french.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "French_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.french.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "French_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.french.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "French_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.french.posY = System.Convert.ToSingle(xReader.content);
                    }

                    if (xReader.tagName == "Spanish_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.spanish.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Spanish_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.spanish.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Spanish_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.spanish.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Spanish_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.spanish.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Spanish_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.spanish.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Spanish_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.spanish.posY = System.Convert.ToSingle(xReader.content);
                    }

                    if (xReader.tagName == "Portuguese_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.portuguese.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Portuguese_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.portuguese.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Portuguese_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.portuguese.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Portuguese_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.portuguese.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Portuguese_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.portuguese.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Portuguese_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.portuguese.posY = System.Convert.ToSingle(xReader.content);
                    }

                    if (xReader.tagName == "Italian_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.italian.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Italian_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.italian.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Italian_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.italian.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Italian_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.italian.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Italian_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.italian.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Italian_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.italian.posY = System.Convert.ToSingle(xReader.content);
                    }

                    if (xReader.tagName == "Russian_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.russian.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Russian_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.russian.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Russian_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.russian.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Russian_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.russian.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Russian_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.russian.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Russian_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.russian.posY = System.Convert.ToSingle(xReader.content);
                    }


                    if (xReader.tagName == "Japanese_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.japanese.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Japanese_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.japanese.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Japanese_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.japanese.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Japanese_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.japanese.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Japanese_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.japanese.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Japanese_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.japanese.posY = System.Convert.ToSingle(xReader.content);
                    }


                    if (xReader.tagName == "Chinese_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.chinese.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Chinese_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.chinese.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Chinese_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.chinese.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Chinese_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.chinese.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Chinese_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.chinese.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Chinese_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.chinese.posY = System.Convert.ToSingle(xReader.content);
                    }

                    if (xReader.tagName == "Turkish_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.turkish.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Turkish_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.turkish.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Turkish_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.turkish.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Turkish_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.turkish.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Turkish_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.turkish.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Turkish_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.turkish.posY = System.Convert.ToSingle(xReader.content);
                    }


                    if (xReader.tagName == "German_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.german.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "German_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.german.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "German_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.german.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "German_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.german.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "German_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.german.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "German_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.german.posY = System.Convert.ToSingle(xReader.content);
                    }


                    if (xReader.tagName == "Korean_font" && xReader.isOpeningTag)
                    {
                        pLocalInfo.korean.fontName = System.Convert.ToString(xReader.content);
                    }
                    if (xReader.tagName == "Korean_space_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.korean.spaceX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Korean_space_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.korean.spaceY = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Korean_ScaleRev" && xReader.isOpeningTag)
                    {
                        pLocalInfo.korean.scaleRev = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Korean_pos_x" && xReader.isOpeningTag)
                    {
                        pLocalInfo.korean.posX = System.Convert.ToSingle(xReader.content);
                    }
                    if (xReader.tagName == "Korean_pos_y" && xReader.isOpeningTag)
                    {
                        pLocalInfo.korean.posY = System.Convert.ToSingle(xReader.content);
                    }
                }

                // The entry is added once its children have been read, even if some or all of its
                // tags were missing.
                m_listLocalInfo.Add(pLocalInfo);
            }
        }
        
    }


    /// <summary>
    /// Both Get overloads forward key lookups, with or without format arguments, to NGUI's
    /// Localization instance.
    /// </summary>
    public string Get(string strKey, params object[] args)
    {
        return Localization.instance.Get(strKey, args);
    }

    public string Get(string strKey)
    {
        return Localization.instance.Get(strKey);
    }

	/// <summary>
	/// Returns the arrLanguage asset names in inspector order, as a new array on each call.
	/// OnLocalize accepts only its eleven case names, so these names work as choices there only if
	/// they match.
	/// </summary>
	public string[] GetLanguageList()
	{
		List<string> listLanguage = new List<string>();

		for(int i = 0; i < arrLanguage.Length; i ++)
		{
			listLanguage.Add(arrLanguage[i].name);
		}

		return listLanguage.ToArray();
	}
}
