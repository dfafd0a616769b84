/*
 * Counts played rounds against a limit; SetLimitCount also resets the count, and RemainCount never
 * goes below zero.
 */
using UnityEngine;

public class LimitGameCount
{
	//게임 리미트 횟수 설정
	private int m_iLimitCount;

	//현재 리밋 횟수
	private int m_iCurrentCount;
	
	public LimitGameCount()
	{
		
	}
	
	public void SetLimitCount(int count)
	{
		m_iLimitCount = count;
		m_iCurrentCount = 0;
	}

	public void PlayRound()
	{
		m_iCurrentCount++;
	}

	public void AddLimitCount(int count)
	{
		// A limit of zero or less stays unchanged, so extra rounds only add to a positive limit.
		if (m_iLimitCount > 0)
		{
			m_iLimitCount += count;
		}
	}

	public int CurrentCount
	{
		get { return m_iCurrentCount; }
	}

	public int LimitCount
	{
		get { return m_iLimitCount; }
	}

	public int RemainCount
	{
		get { return Mathf.Max(LimitCount - CurrentCount, 0); }
	}
}
