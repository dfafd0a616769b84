/*
 * Chat picker that, when played, fills a grid with clones of a template slot, one per chat message
 * key. Choosing a slot sends its key to the server and closes the picker. The slots are built once
 * and rebuilt only when the language changes. In the result phase, only the indices listed for
 * game results are kept. Closing, by button or after sending, runs the close callback and hides
 * the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class PanelChatSelect : MonoBehaviourObject
{
    public GameObject originalSlot;

    public UIGrid uiGrid;

    public GameObject btnCloseChat;

    public bool isPhaseGameResult;

    public delegate void CloseDelegate();

    /// <summary>
    /// Together with m_lastLangage, lets Init skip rebuilding when the slots already match the
    /// current language.
    /// </summary>
    bool m_isInit = false;

    CloseDelegate m_closeDelegate;

    string m_lastLangage = string.Empty;

    List<GameObject> m_listSlot = new List<GameObject>();

    public void Play(CloseDelegate closeDelegate)
    {
        m_closeDelegate = closeDelegate;
        SetActive(true);
        Init();
    }

    public void Stop()
    {
        if (m_closeDelegate != null)
        {
            m_closeDelegate();
        }

        SetActive(false);
    }

    void Init()
    {
        // Slots are rebuilt on a language change because each label is localized only once, when
        // it is created.
        if (m_isInit && m_lastLangage == Localization.instance.currentLanguage)
        {
            return;
        }

        Clear();
        // The template stays hidden; only its clones appear in the grid.
        originalSlot.SetActive(false);

        // Indices 0 to 35 map to the keys Game_Chat_0 to Game_Chat_35.
        for (int i = 0; i < 36; ++i)
        {
            // In the result phase an index is kept only if it appears in the game-result list.
            if (isPhaseGameResult)
            {
                bool bpass = false;
                foreach (var passnum in BowlingDefine.gameresult_chat_msg_numbers)
                {
                    if (passnum == i) { bpass = true; break; }
                }
                if (!bpass) { continue; }
            }

            GameObject go = (GameObject)Instantiate(originalSlot);
            go.SetActive(true);

            PanelChatSelectSlot panelSlot = go.GetComponent<PanelChatSelectSlot>();
            string chat = ChatIdxToString(i);
            panelSlot.Play(chat);
            go.name = chat;

            Utility.SetParentSaveChildLocalTranform(uiGrid.transform, go.transform);

            UIEventListener.Get(go).onClick = OnClickFunction;

            // Zero-padded names such as 007 and 012 make the grid's name sort follow index order;
            // without padding, 10 would sort before 2.
            go.name = string.Format("{0:000}", i);
            m_listSlot.Add(go);
        }

        uiGrid.sorted = true;
        uiGrid.Reposition();

        m_isInit = true;
        m_lastLangage = Localization.instance.currentLanguage;

        UIEventListener.Get(btnCloseChat).onClick = OnClickFunction;
    }

    void Clear()
    {
        foreach (GameObject obj in m_listSlot)
        {
            // Destroyed at once so the old slots are gone before the new ones are added to the
            // grid.
            DestroyImmediate(obj);
        }
        m_listSlot.Clear();
    }

    string ChatIdxToString(int idx)
    {
        return ("Game_Chat_" + idx);
    }

    void SendChat(string chat)
    {
        SelroTo.Instance.SendChat(chat);

        Stop();
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnCloseChat)
        {
            Stop();
            return;
        }

        for (int i = 0, iMax = m_listSlot.Count; i < iMax; ++i)
        {
            if (go == m_listSlot[i])
            {
                PanelChatSelectSlot chatSlot = m_listSlot[i].GetComponent<PanelChatSelectSlot>();
                // Sends the slot's key, not its localized text.
                SendChat(chatSlot.ChatText);
                break;
            }
        }
    }
}
