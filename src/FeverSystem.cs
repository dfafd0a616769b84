using UnityEngine;

/// <summary>
/// The fever level indexes all four arrays. MaxFever comes from oneAddPoint's length, so each of
/// the other arrays needs at least that many entries.
/// </summary>
public class FeverSystem : MonoBehaviour {
	public float[] oneAddPoint;             // 일정시간 내에 몬스터를 죽이는 횟수당 피버포인트 적립 방식
	public float[] feverTerm;               // 각 단계 달성 포인트
	public float[] decreaseGaugeInSecond;   // 초당 감소되는 양
	public float[] feverBonusScore;         // 피버타임별 점수 보너스
	
	private int m_iCurrentFever;
	private	float  m_fCurrentFeverPoint;       // 포인트 적립 누적양
	private float  m_fLastAddedFeverPointTime; // 마지막 포인트가 추가된 시간(피버 게이지가 초당 감소하는 계산을 위해)
	private float  m_fLastAddedFeverPoint;     // 마지막 추가된 포인트
	
	private float  m_fFeverGaugeBonus = 0; // 피버게이지 적립량에 대한 보너스
	private float  m_fMaxFeverTimeBonus = 0;

	private float m_fCurrentTime = 0;

	private bool m_feverhold = false;

	void Awake()
	{
		m_iCurrentFever = 0;
		m_fCurrentFeverPoint = 0;
		m_fLastAddedFeverPointTime = 0;
		m_fLastAddedFeverPoint = 0;
	}

	/// <summary>
	/// 피버 시각 갱신 (피버감소량 계산)
	/// </summary>
	/// <param name="time">게임 런타임 시각</param>
	public void UpdateTime( float time )
	{
		UpdateDecreaseGauge(time);
		m_fCurrentTime = time;
	}

	/// <summary>
	/// 피버 게이지 초기화
	/// </summary>
	public void ClearFeverGauge()
	{
		EndFever();
	}

	/// <summary>
	/// 피버 게이지 초당 감소 계산
	/// </summary>
	/// <param name="time"></param>
	private void UpdateDecreaseGauge(float time)
	{
		// While held, the reference time follows the last update, so no drain builds up. After
		// release, draining counts from the last held update.
		if (m_feverhold)
		{
			m_fLastAddedFeverPointTime = m_fCurrentTime;
		}

		// The drain is worked out from the last added value, not added up step by step. For
		// example, last added 100 at 10/s gives 70 after 3 s.
		var dtime = time - m_fLastAddedFeverPointTime;

		if (dtime == 0)
		{
			return;
		}

		var decreaseValue = decreaseGaugeInSecond[m_iCurrentFever]*dtime;
		m_fCurrentFeverPoint = Mathf.Max(m_fLastAddedFeverPoint - decreaseValue, 0);
		// When the gauge empties, the level also drops back to 0.
		if (m_fCurrentFeverPoint <= 0)
		{
			EndFever();
		}
	}
	
	/// <summary>
	/// 피버 포인트 를 피버 단계로 변경
	/// </summary>
	/// <param name="point"></param>
	/// <returns></returns>
	private int PointToFever(float point)
	{
		int max = feverTerm.Length;
		// Scans from the highest threshold down. It returns the highest level reached, or 0 if
		// none is reached.
		for (int i = max-1; i >= 0; i--)
		{	
			if (point >= feverTerm[i])
				return i;
		}
		return 0;
	}
	
	/// <summary>
	/// 피버 시스템 리셋
	/// </summary>
	private void EndFever()
	{
		m_iCurrentFever = 0;
		m_fCurrentFeverPoint =0;
		m_fLastAddedFeverPointTime = 0;
		m_fLastAddedFeverPoint = 0;
	}

	private float CurrentPointMax { get { return feverTerm[m_iCurrentFever]; } }
	private float FeverPointMax { get { return feverTerm[feverTerm.Length - 1]; } }

	/// <summary>
	/// 피버 설정
	/// </summary>
	/// <param name="point">현재의 포인트가 다음 피버까지의 남은 값이 아닌 피버 시스템 상의 포인트입니다.</param>
	/// <param name="fever">피버 단계</param>
	public void SetFever(int fever, float point)
	{
		// The level is taken as given, not derived from the point.
		m_fCurrentFeverPoint = Mathf.Min(point, MaxFeverGauge);
		m_iCurrentFever = fever;
		
		m_fLastAddedFeverPoint = m_fCurrentFeverPoint;
		m_fLastAddedFeverPointTime = m_fCurrentTime;
	}
	
	/// <summary>
	/// 피버 포인트 추가 (피버 포인트는 절대값입니다.)
	/// </summary>
	/// <param name="point">피버 포인트 (보너스 피버 게이지가 적용된)</param>
	public void AddFeverPoint(float point)
	{
		// At max level, new points are ignored until the gauge drains to zero.
		if(IsMaxFever) return;
		
		// The bonus is a fraction added on top. A bonus of 0.5 turns 10 points into 15.
		point *= (m_fFeverGaugeBonus+1);
		m_fCurrentFeverPoint = Mathf.Min(m_fCurrentFeverPoint+point, MaxFeverGauge);
		int fever = PointToFever(m_fCurrentFeverPoint);
		if (fever > m_iCurrentFever)
		{
			m_iCurrentFever = fever;
			if(m_iCurrentFever == MaxFever)
			{
				// On reaching max level, the gauge gains m_fMaxFeverTimeBonus seconds' worth of
				// drain, which can take it past MaxFeverGauge.
				m_fCurrentFeverPoint += decreaseGaugeInSecond[m_iCurrentFever]*m_fMaxFeverTimeBonus;
			}
		}
		m_fLastAddedFeverPoint = m_fCurrentFeverPoint;
		m_fLastAddedFeverPointTime = m_fCurrentTime;
	}
	
	/// <summary>
	/// 적을 잡은 횟수로 피버 포인트 추가
	/// </summary>
	public void AddFeverPoint()
	{
		AddFeverPoint(oneAddPoint[m_iCurrentFever]);
	}
	
	/// <summary>
	/// 적을 잡은 횟수로 피버 포인트 추가
	/// </summary>
	/// <param name="addCount">적을 잡은 숫자</param>
	public void AddFeverPoints(int addCount)
	{
		AddFeverPoint(oneAddPoint[m_iCurrentFever]*addCount);
	}

	public void AddFeverPoints(int addCount, int fever)
	{
		AddFeverPoint(oneAddPoint[fever] * addCount);
	}

	/// <summary>
	/// 피버 단계에 따른 점수 보너스
	/// </summary>
	/// <returns></returns>
	public float GetScoreBonus(int fever)
	{
		return feverBonusScore[fever];
	}

	/// <summary>
	/// 피버 포인트 보너스 추가 (현재 + 아이템에 의한 보너스를 계산)
	/// </summary>
	/// <param name="bonus"></param>
	public void AddFeverGaugeBonus(float bonus)
	{
		m_fFeverGaugeBonus += bonus;
	}

	public void AddMaxFeverTimeUp(float time)
	{
		m_fMaxFeverTimeBonus += time;
	}

	public void SetFeverGageHold(bool hold)
	{
		m_feverhold = hold;
	}
	
	public int CurrentFever { get { return m_iCurrentFever; } } // 현재 피버 단계
	public float FeverGauge { get { return m_fCurrentFeverPoint/(float)FeverPointMax; } }
	/// <summary>
	/// Seconds until empty at the current level's drain rate.
	/// </summary>
	public float FeverRemainTime { get { return m_fCurrentFeverPoint/(float)decreaseGaugeInSecond[CurrentFever]; } }
	public float CurrentScoreBonus { get { return feverBonusScore[m_iCurrentFever]; } } // 현재 피버의 점수 보너스배율
	public int MaxFever { get { return oneAddPoint.Length-1; } } // 맥스 피버 단계
	public bool IsMaxFever { get { return CurrentFever == MaxFever; } }
	public float MaxFeverGauge { get { return feverTerm[MaxFever]; } }
	public float FeverGaugeBonus { get { return m_fFeverGaugeBonus; } }
}
