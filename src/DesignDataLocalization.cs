/*
 * Loads per-language text for design data from a cached, encrypted XML file and looks strings up
 * in the current language. Load must run first; before it, Get returns only the key it was given.
 * LoadDataLocalizationInfo decrypts the cached bytes, reads each Node's Key and eleven language
 * fields, and fills one dictionary per language. Get then picks a dictionary by
 * Localization.instance.currentLanguage.
 */
using System.Collections.Generic;

public class DesignDataLocalization
{
    private const string datalocalizationinfo_filename = "New_RefDataLocalization.xts";

    /// <summary>
    /// The outer key is a language name as added at the end of LoadDataLocalizationInfo, such as
    /// "English"; the inner map goes from Key to text.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> m_dictDataLocalization = new Dictionary<string, Dictionary<string, string>>();

    private static DesignDataLocalization s_instance = null;

    public static DesignDataLocalization Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new DesignDataLocalization();
            }
            return s_instance;
        }
    }

	public void Load()
	{
        LoadDataLocalizationInfo();
	}

    /// <summary>
    /// Falls back to the key itself when the current language has no table or the table lacks the
    /// key, so missing entries show as raw keys. A stored empty translation comes back as an empty
    /// string, not as the key. The two characters backslash and n in the data become a real
    /// newline, so "A\\nB" is returned as "A", a newline, then "B".
    /// </summary>
    public string Get(string key)
    {
        string curlanguage = Localization.instance.currentLanguage;
        if (m_dictDataLocalization.ContainsKey(curlanguage) == false)
        {
            return key;
        }
        string result;
        if (m_dictDataLocalization[curlanguage].TryGetValue(key, out result))
        {
            return result.Replace("\\n", "\n");
        }
        else
        {
            return key;
        }
    }

    /// <summary>
    /// Clears first, so calling Load again rebuilds the tables from the current cache instead of
    /// adding to them; a second Add of the same language name would otherwise throw.
    /// </summary>
    private void LoadDataLocalizationInfo()
    {
        m_dictDataLocalization.Clear();
        byte[] cachedata = ResourceManager.Instance.GetCacheData(datalocalizationinfo_filename);
        byte[] databyte = BraveRix.Galnevex_Xts.Decrypt(cachedata);
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(databyte));

        Dictionary<string, string> dictEnglish = new Dictionary<string, string>();
        Dictionary<string, string> dictKorean = new Dictionary<string, string>();
        Dictionary<string, string> dictFrench = new Dictionary<string, string>();
        Dictionary<string, string> dictGerman = new Dictionary<string, string>();
        Dictionary<string, string> dictRussian = new Dictionary<string, string>();
        Dictionary<string, string> dictSpanish = new Dictionary<string, string>();
        Dictionary<string, string> dictItalian = new Dictionary<string, string>();
        Dictionary<string, string> dictPortuguese = new Dictionary<string, string>();
        Dictionary<string, string> dictTurkish = new Dictionary<string, string>();
        Dictionary<string, string> dictJapanese = new Dictionary<string, string>();
        Dictionary<string, string> dictChinese = new Dictionary<string, string>();

        // Only opening Node tags start a record; other tags at this level are skipped.
        while(reader.Read())
        {
            if (reader.tagName == "Node" && reader.isOpeningTag)
            {
                // Fields default to empty strings, so a Node missing a language tag stores an
                // empty translation for that language. Get returns it as is rather than falling
                // back to the key.
                string key = string.Empty;
                string english = string.Empty;
                string korean = string.Empty;
                string french = string.Empty;
                string german = string.Empty;
                string russian = string.Empty;
                string spanish = string.Empty;
                string italian = string.Empty;
                string portuguese = string.Empty;
                string turkish = string.Empty;
                string japanese = string.Empty;
                string chinese = string.Empty;

                // Reads the child tags of the current Node. Each recognised opening tag copies its
                // content, and a repeated tag overwrites the earlier value.
                while(reader.Read("Node"))
                {
                    if(reader.tagName == "Key" && reader.isOpeningTag)
                    {
                        key = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "English" && reader.isOpeningTag)
                    {
                        english = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Korean" && reader.isOpeningTag)
                    {
                        korean = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "French" && reader.isOpeningTag)
                    {
                        french = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "German" && reader.isOpeningTag)
                    {
                        german = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Russian" && reader.isOpeningTag)
                    {
                        russian = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Spanish" && reader.isOpeningTag)
                    {
                        spanish = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Italian" && reader.isOpeningTag)
                    {
                        italian = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Portuguese" && reader.isOpeningTag)
                    {
                        portuguese = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Turkish" && reader.isOpeningTag)
                    {
                        turkish = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Japanese" && reader.isOpeningTag)
                    {
                        japanese = System.Convert.ToString(reader.content);
                    }
                    if (reader.tagName == "Chinese" && reader.isOpeningTag)
                    {
                        chinese = System.Convert.ToString(reader.content);
                    }
                }

                // Dictionary.Add throws ArgumentException when two Nodes share a Key. That aborts
                // the load and leaves m_dictDataLocalization empty, since it was cleared at the
                // start.
                dictEnglish.Add(key, english);
                dictKorean.Add(key, korean);
                dictFrench.Add(key, french);
                dictGerman.Add(key, german);
                dictRussian.Add(key, russian);
                dictSpanish.Add(key, spanish);
                dictItalian.Add(key, italian);
                dictPortuguese.Add(key, portuguese);
                dictTurkish.Add(key, turkish);
                dictJapanese.Add(key, japanese);
                dictChinese.Add(key, chinese);
            }
        }

        // These names must equal Localization.instance.currentLanguage exactly for Get to find a
        // table; any other language name makes Get return keys.
        m_dictDataLocalization.Add("English", dictEnglish);
        m_dictDataLocalization.Add("Korean", dictKorean);
        m_dictDataLocalization.Add("French", dictFrench);
        m_dictDataLocalization.Add("German", dictGerman);
        m_dictDataLocalization.Add("Russian", dictRussian);
        m_dictDataLocalization.Add("Spanish", dictSpanish);
        m_dictDataLocalization.Add("Italian", dictItalian);
        m_dictDataLocalization.Add("Portuguese", dictPortuguese);
        m_dictDataLocalization.Add("Turkish", dictTurkish);
        m_dictDataLocalization.Add("Japanese", dictJapanese);
        m_dictDataLocalization.Add("Chinese", dictChinese);
    }
}
