/*
 * Tracks elapsed play time from TimeHelper.time against a limit, with pause and resume. Resume
 * moves the start stamp later by TimeHelper.DurationTime of the pause stamp, and Stop keeps the
 * final elapsed time for CurrentTime to return after play ends.
 */
using UnityEngine;
using System;

public class LimitGameTimer
{
	//진행여부
	private bool m_isPlay;

	//게임 리미트 시간 설정
	private string m_limitTime;

	//게임 시작 시각
	private float m_fPlayStartTime;

	//게임 일시중지 시작 시각
	private float m_fPauseStartTime;

	//타이머 일시중지 종료전에 타이머가 멈춘 시각을 기억
	private float m_fLastStopTime;

	private uint timekey = 88;

	public LimitGameTimer()
	{

	}

	public void SetLimitTime(float fLimitTime)
	{
		LimitTime = fLimitTime;
	}

	public void Play()
	{
		m_isPlay = true;
		m_fPlayStartTime = TimeHelper.time;
		m_fPauseStartTime = 0f;
		m_fLastStopTime = 0f;
	}

	public void Stop()
	{
		// Read CurrentTime before clearing the play flag, while it still reflects the running or
		// paused state.
		m_fLastStopTime = CurrentTime;
		m_isPlay = false;
		m_fPlayStartTime = 0f;
		m_fPauseStartTime = 0f;
	}

	public void Pause()
	{
		if (IsPlaying == false || IsPause)
		{
			return;
		}
		m_fPauseStartTime = TimeHelper.time;
	}

	public void Resume()
	{
		if (IsPause == false)
		{
			return;
		}
		m_fPlayStartTime += TimeHelper.DurationTime(m_fPauseStartTime);
		m_fPauseStartTime = 0;
	}

	public void AddLimitTime(float time)
	{
		if (LimitTime > 0)
		{
			float RemainTime = LimitTime;
			RemainTime += time;

			LimitTime = RemainTime;
		}
	}

	public float CurrentTime
	{
		get 
		{
			//일시중지 중일때
			if (IsPause)
			{
				// Example: started at 10 and paused at 15, this reads 5 for as long as the pause
				// lasts.
				return m_fPauseStartTime - m_fPlayStartTime;
			}
			//진행중이 아닐때는 최종 진행시간을 반환한다.
			if (IsPlaying == false)
			{
				return m_fLastStopTime;
			}
			return Mathf.Max(TimeHelper.DurationTime(m_fPlayStartTime), 0);
		}
	}

	public float LimitTime
	{
		get 
		{
			// The limit is kept as a string passed through Utility.XOR_EncryptDecrypt with timekey
			// and converted back to a number on each read.
			return (float)Convert.ToDouble(Utility.XOR_EncryptDecrypt(m_limitTime, timekey)); 
		}
		private set
		{
			m_limitTime = Utility.XOR_EncryptDecrypt(Convert.ToString(value), timekey);
		}
	}

	public float RemainTime
	{
		get { return Mathf.Max(LimitTime - CurrentTime, 0); }
	}

	public bool IsPlaying
	{
		get { return m_isPlay; }
	}

	public bool IsPause
	{
		get { return (IsPlaying && m_fPauseStartTime > 0); }
	}
}
