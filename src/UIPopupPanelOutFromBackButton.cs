/*
 * Lets the back button close a popup. When InputHelper reports a back press while the target panel
 * has focus and the animation-time blocker is down, it schedules Out(isFirstOut) on the panel and
 * Out on each sub-panel delayTime later. Start replaces the inspector target with a UIPopupPanel
 * on this object or its parents. An m_fOutTime of 0 means nothing is scheduled, each new press
 * pushes the deadline back, and a zero delay fires on the same frame.
 */
using UnityEngine;

public class UIPopupPanelOutFromBackButton : MonoBehaviour
{
    public UIPopupPanel outPopupPanel;
    public UIPopupPanel[] outSubPopupPanel;
    public float delayTime;
    public bool isFirstOut;

    private float m_fOutTime;

    private void Start()
    {
        outPopupPanel = GetComponent<UIPopupPanel>();
        if (outPopupPanel == null)
        {
            outPopupPanel = NGUITools.FindInParents<UIPopupPanel>(this.gameObject);
        }
    }

    private void Update()
    {
        if (outPopupPanel != null &&
            UIPopupPanelManager.IsActiveInputDefence == false &&
            InputHelper.IsPressedBackButton &&
            outPopupPanel.IsFocus)
        {
            float time = TimeHelper.time;

            m_fOutTime = time + this.delayTime;
        }
        if (m_fOutTime > 0 && TimeHelper.time >= m_fOutTime)
        {
            DoOut();
        }
    }

    private void DoOut()
    {
        if (this.outPopupPanel != null)
        {
            this.outPopupPanel.Out(this.isFirstOut);
        }
        foreach (UIPopupPanel subPanel in this.outSubPopupPanel)
        {
            if (subPanel != null)
            {
                subPanel.Out();
            }
        }
        m_fOutTime = 0;
    }
}
