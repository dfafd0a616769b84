/*
 * Chat picker slot that keeps its message key, shows the localized text and returns the key
 * through ChatText.
 */
using UnityEngine;

public class PanelChatSelectSlot : MonoBehaviour
{
    public UILabel labelChat;

    string m_chat;

    public void Play(string chat)
    {
        m_chat = chat;
        labelChat.text = Localization.instance.Get(chat);
    }

    public string ChatText
    {
        get
        {
            return m_chat;
        }
    }
}
