/*
 * Shows the remaining time until chips can be collected. It splits the whole seconds into hours,
 * minutes and seconds and rewrites the label only when the second count changes.
 */
using UnityEngine;

public class PanelBtnOptionBtnCollectIn : MonoBehaviour 
{
    public UILabel labelTime;

    int m_lastTime;

    void Update()
    {
        int remainTime = (int)AccountManager.Instance.RemainCollectTime;
        if (m_lastTime != remainTime)
        {
            // For example, 3725 seconds gives 1 hour, 2 minutes and 5 seconds.
            int remainHour = remainTime / 3600;
            int remainMin = (remainTime % 3600) / 60;
            int remainSec = remainTime % 60;
            labelTime.text = Localization.instance.Get("BtnOption_CollectIn_RemainTime", remainHour, remainMin, remainSec);
            m_lastTime = remainTime;
        }
    }
}
