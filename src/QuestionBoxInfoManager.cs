/*
 * Loads question box item definitions from a cached resource file. The bytes are decrypted, turned
 * into text and walked with TinyXmlReader, and each Node element becomes a QuestionBoxInfo keyed
 * by its ID. The manager is a lazily created singleton. Load has to run before
 * GetQuestionBoxItemInfo can find anything; until then, and for an unknown id, the lookup returns
 * null.
 */
using UnityEngine;

using BraveRix;
using System.Collections.Generic;

public class QuestionBoxInfo
{
    public int id;
    public CommonDefine.QuestionBoxType type;
    public int itemId;
    public long amount;

    public QuestionBoxInfo(int _id, CommonDefine.QuestionBoxType _type, int _itemId, long _amount)
    {
        id = _id;
        type = _type;
        itemId = _itemId;
        amount = _amount;
    }
}

public class QuestionBoxInfoManager
{
    const string iteminfo_filename = "New_RefQuestionBoxItem.xts";

    private Dictionary<int, QuestionBoxInfo> m_dictQuestionBoxItemInfo = new Dictionary<int, QuestionBoxInfo>();

    private static QuestionBoxInfoManager s_instance = null;

    public static QuestionBoxInfoManager Instance
    {
        get
        {
            if (null == s_instance)
            {
                s_instance = new QuestionBoxInfoManager();
            }

            return s_instance;
        }
    }

    public void Load()
    {
        LoadQuestionBoxItemInfo();
    }

    void LoadQuestionBoxItemInfo()
    {
        // Clearing first lets Load run again without Add throwing on ids that are already present.
        m_dictQuestionBoxItemInfo.Clear();

        TinyXmlReader xmlReader = new TinyXmlReader(Utility.ToString(Galnevex_Xts.Decrypt(ResourceManager.Instance.GetCacheData(iteminfo_filename))));
        while (xmlReader.Read())
        {
            if (xmlReader.tagName == "Node" && xmlReader.isOpeningTag)
            {
                // These values reset for each Node, so a missing child tag gives 0 or Invalid
                // rather than the previous node's value.
                int id = 0;
                CommonDefine.QuestionBoxType type = CommonDefine.QuestionBoxType.Invalid;
                int itemId = 0;
                long amount = 0;

                while (xmlReader.Read("Node"))
                {
                    if (xmlReader.tagName == "ID" && xmlReader.isOpeningTag)
                    {
                        // Convert.ToInt32 throws on content that is not a whole number, and
                        // nothing here catches the exception, so the load stops.
                        id = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "Type" && xmlReader.isOpeningTag)
                    {
                        type = (CommonDefine.QuestionBoxType)System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "ItemID" && xmlReader.isOpeningTag)
                    {
                        itemId = System.Convert.ToInt32(xmlReader.content);
                    }
                    if (xmlReader.tagName == "Amount" && xmlReader.isOpeningTag)
                    {
                        amount = System.Convert.ToInt64(xmlReader.content);
                    }
                }

                // Dictionary.Add throws ArgumentException on a repeated ID, so each ID must appear
                // only once in the file.
                m_dictQuestionBoxItemInfo.Add(id, new QuestionBoxInfo(id, type, itemId, amount));

            }
        }
    }

    public QuestionBoxInfo GetQuestionBoxItemInfo(int id)
    {
        QuestionBoxInfo info = null;
        m_dictQuestionBoxItemInfo.TryGetValue(id, out info);
        return info;
    }
}
