/*
 * Shows how long until the weekly competition updates, refreshed every frame, as days when a day
 * or more is left and as hours and minutes otherwise.
 */
using UnityEngine;

// 게임 진행될때 하단에서 표시되는 Weekly Competition.
public class PanelWeeklyCompetition : MonoBehaviour
{
    // 정보 영역
    public GameObject m_Info;

    // 랭킹
    public UILabel m_labelRanking;

    // 보상
    public UILabel m_labelReward;

    // 업데이트 시간
    public UILabel m_labelUpdateTime;

    /// <summary>
    /// The last whole second shown; the label is only rebuilt when the second count changes.
    /// </summary>
    int m_lastUpdateTime;

    void Start()
    {

    }
     void Update()
    {
        UpdateRemainTime();
    }
    void OnEnable()
    {
    }

    void UpdateRemainTime()
    {
        int nSecond = (int) WeeklyChallengeInfo.Instance.NextUpdateRemainTime;
        // Zero shows "0, 0" on every frame and leaves the cached value as it was.
        if (nSecond != 0)
        {
            if (m_lastUpdateTime != nSecond)
            {
                // 90061 seconds splits into 1 day, 1 hour, 1 minute and 1 second; because the day
                // count is above 0, only the day text is shown.
                int nDay = nSecond / (24 * 3600);
                int nHour = (nSecond % (24 * 3600)) / 3600;
                int nMinute = (nSecond % 3600) / 60;
                int nCalcSecond = nSecond % 60;

                if (nDay > 0)
                {
                    m_labelUpdateTime.text = Localization.instance.Get("PanelMyInfo_Weekly_RemainTime1", nDay);
                }
                else
                {
                    m_labelUpdateTime.text = Localization.instance.Get("PanelMyInfo_Weekly_RemainTime2", nHour, nMinute);
                }

                m_lastUpdateTime = nSecond;
            }
        }
        else
        {
            m_labelUpdateTime.text = Localization.instance.Get("PanelMyInfo_Weekly_RemainTime2", 0, 0);
        }
    }
}
