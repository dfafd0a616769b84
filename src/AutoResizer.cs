using UnityEngine;

public class AutoResizer : MonoBehaviourObject
{
	public const float DEFAULT_SCREEN_WIDTH = 640f;
	public const float DEFAULT_SCREEN_HEIGHT = 960f;
	
	private int m_screenWidth;
	private int m_screenHeight;
	private Vector3 m_defaultScale = Vector3.zero;
	
	/// <summary>
	/// 화면 비율보다 작은 디자인의 경우에 처리
	/// </summary>
	public bool isSizeUp;
	
	/// <summary>
	/// 화면 비율보다 큰 디자인의 경우에 처리
	/// </summary>
	public bool isSizeDown;
	
	void Update()
	{
		if(Screen.width > 0 && Screen.height > 0)
		{
			if(m_screenWidth != Screen.width || m_screenHeight != Screen.height)
			{
				UpdateSize();
				
				m_screenWidth = Screen.width;
				m_screenHeight = Screen.height;
			}
		}
	}
	
	private void UpdateSize()
	{
		// Example: 640x1136 gives 1.775, and divided by the 1.5 standard gives 1.183.
		float fRatio = (float)Screen.height / (float)Screen.width;
		
		//Slot-DailyFreeSpin-Scene으로 작업된 폭:높이 비율 = 2:3
		float fStandardRatio = 3f / 2f;
		
		float fResizeRatio = fRatio / fStandardRatio;
		
		// Growing is allowed only with isSizeUp and shrinking only with isSizeDown; otherwise the
		// scale stays at 1.
		if(fResizeRatio > 1f && isSizeUp == false)
			fResizeRatio = 1f;
		
		if(fResizeRatio < 1f && isSizeDown == false)
			fResizeRatio = 1f;
		
		Vector3 scale = DefaultScale;
		scale.x *= fResizeRatio;
		scale.y *= fResizeRatio;
		scale.z *= fResizeRatio;
		
		_transform.localScale = scale;
	}
	
	// 맨 처음에 설정되어 있던 Transform scale을 얻어오기 위해
	private Vector3 DefaultScale
	{
		get
		{
			// The first scale seen is kept as the base, so repeated resizes never compound; a base
			// of zero is read again each time.
			if(m_defaultScale == Vector3.zero)
				m_defaultScale = _transform.localScale;
			
			return m_defaultScale;
		}
	}
}
