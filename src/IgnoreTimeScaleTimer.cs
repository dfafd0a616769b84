/*
 * Measures elapsed real time, unaffected by time scale, from a start timestamp; Resume pushes the
 * start forward by the paused span.
 */
using UnityEngine;

public class IgnoreTimeScaleTimer : MonoBehaviourObject
{
	private float m_fStartTime		= 0;
	private float m_fLastPauseTime	= 0;
	
	/// <summary>
	/// A start time of 0 means stopped, so time then reads 0.
	/// </summary>
	public bool IsPlaying			{ get { return m_fStartTime > 0; } }
	public float time				{ get { return (m_fStartTime > 0)? TimeHelper.realtimeSinceStartup - m_fStartTime : 0; } }
	
	public void Play()
	{
		m_fStartTime = TimeHelper.realtimeSinceStartup;
		m_fLastPauseTime = 0;
	}
	
	public void Stop()
	{
		m_fStartTime = 0;
		m_fLastPauseTime = 0;
	}
	
	public void Pause()
	{
		m_fLastPauseTime = TimeHelper.realtimeSinceStartup;
	}
	
	/// <summary>
	/// Example: play at 10, pause at 15, resume at 20 moves the start to 15, so time reads 10 at
	/// 25.
	/// </summary>
	public void Resume()
	{
		// resume이 pause보다 오래 되었다면 무시
		if(m_fLastPauseTime > 0)
			m_fStartTime += TimeHelper.realtimeSinceStartup - m_fLastPauseTime;
	}
}
