/*
 * Animates the experience gauge on the result screen. Play computes the level before this game,
 * fills in the current and next level labels and the next-level reward icons, then starts
 * GaugeAnim. That coroutine redraws the fill every frame from GetCurrentGauge, which interpolates
 * over time, and plays the start, loop and end sounds. The fill holds for 3s, then fills over
 * 0.65s.
 */
using System.Collections;
using UnityEngine;

public class PanelResultLevel : MonoBehaviour
{
    public const float gaugeStartTime = 3f;
    public const float gaugeAnimTime = 0.65f;

	public UILabel labelAddExp;
	public UISprite spriteExpGauge;
    public UILabel labelLevel;
    public UILabel labelNextLevel;
	public GameObject chipReward;
	public GameObject cashReward;
	public GameObject ticketReward;
    public AudioClip gaugeUpAudioClip;
    public AudioClip[] gaugeUpEndAudioClips;
    public AudioClip gaugeUpAudioLoop;

    private float m_playTime;
    private int m_level;

    public void Play()
    {
        gameObject.SetActive(true);

		labelAddExp.text = Localization.instance.Get("Result_AddExp", ChangedAccountManager.Instance.ChangeExp);

        // The level before this game, so the labels show the level the gauge starts from.
        m_level = AccountManager.Instance.Level - ChangedAccountManager.Instance.ChangeLevel;
        labelLevel.text = m_level.ToString();
        labelNextLevel.text = (m_level + 1).ToString();

        m_playTime = TimeHelper.time;

		// 다음 레벨 보상 표시
		int chip = 0;
		int cash = 0;
		int ticket = 0;
		AccountInfoManager.Instance.GetLevelUpReward(m_level + 1, out chip, out cash, out ticket);

		if (chipReward != null)
		{
			chipReward.SetActive(chip > 0);
		}
		if (cashReward != null)
		{
			cashReward.SetActive(cash > 0);
		}
		if (ticketReward != null)
		{
			ticketReward.SetActive(ticket > 0);
		}


		StartCoroutine(GaugeAnim());
    }

	void OnDisable()
	{
		StopAllCoroutines ();
	}

    IEnumerator GaugeAnim()
    {
        bool isGaugeStart = false;

        // 경험치가 차는 사운드 (횟수는 애니메이션별)
        AudioManager.Instance.PlayAudioClip(gaugeUpAudioClip, AudioType.Effect);

        // Runs until the animation ends 3.65s after Play; the loop sound starts only once, when
        // the 3s hold has passed.
        while (TimeHelper.time <= m_playTime + gaugeStartTime + gaugeAnimTime)
        {
            float curGauge = GetCurrentGauge();

            spriteExpGauge.fillAmount = curGauge;

            // 한 번만 체크
            if (!isGaugeStart && TimeHelper.time - m_playTime > gaugeStartTime)
            {
                // 게이지 차는 소리
                AudioManager.Instance.PlayAudioClip(gaugeUpAudioLoop, true, AudioType.Effect);
                isGaugeStart = true;
            }

            yield return 0;
        }

        // 총획득 경험치 기준
        spriteExpGauge.fillAmount = GetCurrentGauge();

        // 게이지 업 소리 정지
        AudioManager.Instance.StopAudioClip(gaugeUpAudioLoop);

		foreach (AudioClip clip in gaugeUpEndAudioClips)
		{
			AudioManager.Instance.PlayAudioClip(clip, AudioType.Effect);
		}
    }

    float GetCurrentGauge()
    {
        float diffTime = TimeHelper.time - (m_playTime + gaugeStartTime);
        // rate is 0 during the hold and reaches 1 at 0.65s after it, clamped on both sides.
        float rate = Mathf.Clamp01(diffTime / gaugeAnimTime);

        int maxExp = AccountInfoManager.Instance.GetLevelMaxExp(m_level);      // 해당 레벨의 최대 경험치

        // 총획득 경험치 기준
        int exp = ChangedAccountManager.Instance.ChangeLevel > 0 ? maxExp : AccountManager.Instance.Exp;
        float startGauge = (float)(exp - ChangedAccountManager.Instance.ChangeExp) / maxExp;
        float endGauge = (float)exp / maxExp;

        // Example: max 1000, exp 600 and 200 gained give 0.4 to 0.6; halfway through (rate 0.5)
        // the fill is 0.5.
        return (endGauge - startGauge) * rate + startGauge;
    }
}
