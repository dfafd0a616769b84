/*
 * Lazily created singleton that holds preset rows by id. Load decrypts the preset resource, parses
 * each XML Node into a HurdleInfo and stores it under its ID, while LoadOffLine replaces
 * everything with one built-in entry. Lookups give null for unknown ids, and IsSavePath treats
 * those as false.
 */
using UnityEngine;
using System.Collections.Generic;

public class HurdleInfoManager {

    private const string hurdleinfo_filename = "New_RefTrickShotPreset.xts";
    private static HurdleInfoManager s_instance = null;

    private Dictionary<int, HurdleInfo> m_dictHurdleInfo = new Dictionary<int, HurdleInfo>();

    public static HurdleInfoManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new HurdleInfoManager();
            }

            return s_instance;
        }
    }

    public void Load()
    {
        m_dictHurdleInfo.Clear();

        byte[] data = ResourceManager.Instance.GetCacheData(hurdleinfo_filename);
        byte[] decodeBytes = BraveRix.Galnevex_Xts.Decrypt(data);
        string resultText = Utility.ToString(decodeBytes);

        TinyXmlReader xml = new TinyXmlReader(resultText);

        while (xml.Read())
        {
            // Each Node becomes one row; tags missing from a node leave their value at 0 or false.
            if (xml.tagName == "Node" && xml.isOpeningTag == true)
            {
                int id = 0;
                int hurdleId = 0;
                int pinId = 0;
                int pinCount = 0;
                bool isSave = false;
                while (xml.Read("Node") == true)
                {
                    if (xml.tagName == "ID" && xml.isOpeningTag == true) id = System.Convert.ToInt32(xml.content);
                    // The ObstaclePresetID tag supplies hurdleId.
                    if (xml.tagName == "ObstaclePresetID" && xml.isOpeningTag == true) hurdleId = System.Convert.ToInt32(xml.content);
                    if (xml.tagName == "PinPresetID" && xml.isOpeningTag == true) pinId = System.Convert.ToInt32(xml.content);
                    if (xml.tagName == "PinCount" && xml.isOpeningTag == true) pinCount = System.Convert.ToInt32(xml.content);
                    if (xml.tagName == "IsSave" && xml.isOpeningTag == true) isSave = (System.Convert.ToInt32(xml.content) == 1);
                }

                // Dictionary.Add throws on a repeated ID, including two nodes that both lack an ID
                // and so both default to 0.
                m_dictHurdleInfo.Add(id, new HurdleInfo(id,hurdleId, pinId, pinCount, isSave));
            }
        }
    }

	public void LoadOffLine()
	{
		m_dictHurdleInfo.Clear();
		
		// Single entry under id 0 with 10 pins, no hurdle or pin preset, and saving off.
		m_dictHurdleInfo.Add(0, new HurdleInfo(0, 0, 0, 10, false));
	}

    public HurdleInfo GetHurdleInfo(int id)
    {
        HurdleInfo info = null;
        m_dictHurdleInfo.TryGetValue(id, out info);
        return info;
    }

    /// <summary>
    /// Returns false both for an unknown id and for a row whose IsSave flag is off.
    /// </summary>
    public bool IsSavePath(int id)
    {
        HurdleInfo info = GetHurdleInfo(id);
        if (info == null)
            return false;

        return info.isSave;
    }
}
