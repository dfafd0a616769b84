/*
 * The caller drives time by calling UpdateTime with its own clock, and the events registered with
 * AddAnimationEvent are matched against that time. At most one event is current. While it lasts,
 * no other event is chosen; once its end time passes, the end delegate fires and the default
 * animation is cross-faded in. Pausing blocks UpdateTime until resume and freezes only the current
 * event's AnimationState.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Animation Timeline 지정된 애니메이션을 시간에 맞추어 플레이한다.
/// 애니메이션과 애니메이션 사이에 공백이 생길 경우 defaultAnimation을 플레이한다.
/// </summary>
public class AnimationTimeLine : MonoBehaviour
{
	/// <summary>
	/// Handlers receive the event's name and its start and end times, exactly as they were
	/// registered.
	/// </summary>
	public delegate void AnimationDelegate(string animationName, float startTime, float endTime);
	
	public Animation animationObject;
	public string defaultAnimationName;
	
	public AnimationDelegate animationStartDelegate;
	public AnimationDelegate animationEndDelegate;
	
	/// <summary>
	/// 애니메이션이 교체될 때의 블렌드 타임
	/// </summary>
	public float blendTime = 0.2f;
	
	/// <summary>
	/// Events stay in insertion order, and the first event whose window holds the time wins, so
	/// overlapping events resolve to the one added earliest.
	/// </summary>
	private List<AnimationEvent> m_vAnimationEvents = new List<AnimationEvent>();
	private AnimationEvent m_currentAnimationEvent = null;
	
	private bool m_isPause = false;
	
	private class AnimationEvent
	{
		public string animaionName;
		public float fStartTime;
		public float fEndTime;
	}
	
	private void Awake()
	{
		if(animationObject == null)
			animationObject = animation;
	}

    public void SetAnimationStartDelegate(AnimationDelegate _animationStartDelegate)
	{
		animationStartDelegate = _animationStartDelegate;
	}

    public void SetAnimationEndDelegate(AnimationDelegate _animationEndDelegate)
	{
		animationEndDelegate = _animationEndDelegate;
	}
	
	// 애니메이션 일시정지
	public void PauseAnimationTimeLine()
	{
		m_isPause = true;
		
		PauseAnimation();
	}
	
	// 애니메이션 정지 후 다시 재생
	public void ResumeAnimationTimeLine()
	{
		m_isPause = false;
		
		ResumeAnimation();
	}
	
	/// <summary>
	/// Ending and selecting can both happen in one call. If the current event ends at 5 and another
	/// starts at 5, the first ends and the default starts, then the second is picked and
	/// cross-fades over the default at once.
	/// </summary>
	public void UpdateTime(float currentTime)
	{
		if(m_isPause)
			return;
		
		if(m_currentAnimationEvent != null)
			UpdateCurrentAnimation(currentTime);
		
		if(m_currentAnimationEvent == null)
			UpdateAnimationEvent(currentTime);
	}
	
	// 애니메이션 이벤트 추가
	public void AddAnimationEvent(string animationName, float startTime, float endTime)
	{
		AnimationEvent evt = new AnimationEvent();
		
		evt.animaionName = animationName;
		evt.fStartTime = startTime;
		evt.fEndTime = endTime;
		
		m_vAnimationEvents.Add(evt);
	}
	
	// 현재 플레이 중인 애니메이션 갱신
	private void UpdateCurrentAnimation(float currentTime)
	{
		// The end test is inclusive here: an event registered with an end of 5 finishes on the
		// first update whose time is 5 or more.
		if(m_currentAnimationEvent.fEndTime <= currentTime)
		{
			CallAnimationDelegate(animationEndDelegate, m_currentAnimationEvent);
			
			m_currentAnimationEvent = null;
			PlayAnimation(defaultAnimationName);
		}
	}
	
	// 새로운 애니메이션 플레이
	private void UpdateAnimationEvent(float currentTime)
	{
		if(m_currentAnimationEvent != null)
			return;
		
		foreach(AnimationEvent evt in m_vAnimationEvents)
		{
			// The window is half-open: start 2 and end 5 match times from 2 up to just under 5, so
			// an event whose end is not after its start never matches.
			if(evt.fStartTime <= currentTime && currentTime < evt.fEndTime)
			{
				m_currentAnimationEvent = evt;
				CallAnimationDelegate(animationStartDelegate, m_currentAnimationEvent);
				
				PlayAnimation(m_currentAnimationEvent.animaionName);
				break;
			}
		}
	}
	
	private void PlayAnimation(string animationName)
	{
        // A null or empty name, including an unset defaultAnimationName, leaves whatever is
        // playing untouched.
        if (animationObject != null && string.IsNullOrEmpty(animationName) == false)
            animationObject.CrossFade(animationName, blendTime);
	}
	
	// 현재 애니메이션 일시정지
	private void PauseAnimation()
	{
		if(m_currentAnimationEvent != null && animationObject != null)
		{
			// Only the current event's state is frozen. During a gap, the default animation keeps
			// running while paused, although UpdateTime stops advancing.
			AnimationState state = animationObject[m_currentAnimationEvent.animaionName];
			if(state != null)
				state.speed = 0;
		}
	}
	
	// 일시정지 중인 애니메이션 다시 재생
	private void ResumeAnimation()
	{
		if(m_currentAnimationEvent != null && animationObject != null)
		{
			AnimationState state = animationObject[m_currentAnimationEvent.animaionName];
			if(state != null)
				state.speed = 1;
		}
	}
	
	private void CallAnimationDelegate(AnimationDelegate animDelegate, AnimationEvent evt)
	{
		if(animDelegate != null)
			animDelegate(evt.animaionName, evt.fStartTime, evt.fEndTime);
	}
}
