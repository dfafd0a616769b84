/*
 * Runs the same remaining-collect-time countdown as the button version. While collect time is
 * running, the label is cleared every frame, overriding the countdown text.
 */
using UnityEngine;

public class PanelBtnOptionWebCollectIn : MonoBehaviour 
{
    public UILabel labelTime;

    int m_lastTime;

    void Update()
    {
        int remainTime = (int)AccountManager.Instance.RemainCollectTime;
        if (m_lastTime != remainTime)
        {
            int remainHour = remainTime / 3600;
            int remainMin = (remainTime % 3600) / 60;
            int remainSec = remainTime % 60;
            labelTime.text = Localization.instance.Get("BtnOption_CollectIn_RemainTime", remainHour, remainMin, remainSec);
            m_lastTime = remainTime;
        }

        // Checked after the countdown so its empty text wins within the same frame.
        if (AccountManager.Instance.IsInCollectTime)
        {
            labelTime.text = string.Empty;
        }
    }
}
