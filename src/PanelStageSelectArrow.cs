/*
 * Drives the left and right stage arrows. Pressing either one fires the click delegate at once,
 * and while it is held, OnUpdate repeats the delegate every 0.3 seconds. Hiding the arrow that was
 * pressed last, or disabling the object, ends the hold.
 */
using UnityEngine;

public class PanelStageSelectArrow : UIPopupPanel
{
	public delegate void ClickDelegate(bool isLeft);

	private const float				clickUpdateDeltaTime = 0.3f;

	public GameObject btnLeft;
	public GameObject btnRight;

	private float					m_nextUpdateTime;
	private bool					m_isPress;
	/// <summary>
	/// Side of the current or last press; the single press flag is shared by both buttons.
	/// </summary>
	private bool					m_isLastPressLeft;

	private ClickDelegate			m_clickDelegate;

	private void Awake()
	{
		UIEventListener.Get(btnLeft).onPress  = OnClickFunction;
		UIEventListener.Get(btnRight).onPress = OnClickFunction;
	}

	protected override void OnUpdate()
	{
		// UpdateClick also moves the next time forward, so a held press repeats at this interval.
		if(TimeHelper.time > m_nextUpdateTime)
		{
			UpdateClick();
		}
	}

	private void OnDisable()
	{
		m_isPress = false;
	}

	private void UpdateClick()
	{
		if(m_isPress == true)
		{
			if(m_isLastPressLeft == true)
			{
				if(m_clickDelegate != null)
					m_clickDelegate(true);
			}
			else
			{
				if(m_clickDelegate != null)
					m_clickDelegate(false);
			}
		}

		m_nextUpdateTime = TimeHelper.time + clickUpdateDeltaTime;
	}

	// ------------------------------------------------------------
	// Public Methods.
	// ------------------------------------------------------------
	public void SetClickDelegate(ClickDelegate clickDelegate)
	{
		m_clickDelegate = clickDelegate;
	}

	public void ShowLeft(bool isShow)
	{
		btnLeft.SetActive(isShow);

		if(isShow == false)
		{
			if(m_isLastPressLeft == true)
			{
				m_isPress = false;
			}
		}

	}

	public void ShowRight(bool isShow)
	{
		btnRight.SetActive(isShow);
		
		if(isShow == false)
		{
			if(m_isLastPressLeft == false)
			{
				m_isPress = false;
			}
		}
	}

	// ------------------------------------------------------------
	// Callback Methods.
	// ------------------------------------------------------------
	private void OnClickFunction(GameObject go, bool state)
	{
		if(go == btnLeft)
		{
			// Release events come through here too, with state false, so UpdateClick sends nothing
			// and only resets the timer.
			m_isPress = state;
			m_isLastPressLeft = true;
			UpdateClick();
		}
		else if(go == btnRight)
		{
			m_isPress = state;
			m_isLastPressLeft = false;
			UpdateClick();
		}
	}
}
