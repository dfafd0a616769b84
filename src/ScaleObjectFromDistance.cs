/*
 * Rescales its object each frame by its distance from targetTransform, on top of a base scale
 * adjusted for screen aspect ratio. When the screen size changes, UpdateSize rebuilds the base
 * from the first captured localScale; Update then blends from targetScale near to farScale far and
 * keeps z at the base value.
 */
using UnityEngine;


public class ScaleObjectFromDistance : MonoBehaviourObject
{    
	
	public Transform targetTransform;
	
	public bool isParentTarget = false;
	public float minDistance =0;
	
	public float maxDistance = 100;
	public float targetScale= 1.0f;
	public float farScale = 1.0f;
	
	public bool isSizeUp = false, isSizeDown= false;
	
	public const float DEFAULT_SCREEN_WIDTH = 640;
	public const float DEFAULT_SCREEN_HEIGHT = 960;
	
	private int m_screenWidth = 0, m_screenHeight = 0;
	
	public bool isAutoResizer = true;
	
	
	private Vector3 m_defaultScale = Vector3.zero;
	private Vector3 m_fixedScale = Vector3.zero;
	
	
	void Update()
	{
		if (UnityEngine.Screen.width > 0 && UnityEngine.Screen.height > 0)	//화면까아!~~ 터지는거없게하기
		{
			
			if (m_screenWidth != UnityEngine.Screen.width || m_screenHeight != UnityEngine.Screen.height)
			{
				UpdateSize();
				
				m_screenWidth = UnityEngine.Screen.width;
				m_screenHeight = UnityEngine.Screen.height;
			}
		}
		
		Vector3 sourcePos = Vector3.zero;
		
		if(isParentTarget){
			// With isParentTarget set, distance is measured from the target's negated local
			// position to _localPosition instead of world positions.
			sourcePos = - targetTransform.localPosition;	
		}
		else{
			sourcePos = targetTransform.position;	
		}
		
	    float distance = ( isParentTarget == true ) ? ( Vector3.Distance(sourcePos, _localPosition) ) : ( Vector3.Distance(sourcePos, _position) ); 
		
		// Example: min 0, max 100, distance 25 gives 0.25; with targetScale 1 and farScale 2 the
		// factor is 1.25.
		float pos = Mathf.Clamp01((distance - minDistance) / (maxDistance - minDistance));
		float scale = ((farScale - targetScale) * pos) + targetScale;
		
		Vector3 scaleVec = m_fixedScale * scale;
		scaleVec.z = m_fixedScale.z;
		_transform.localScale = scaleVec;
	}
	
	
	void UpdateSize()
	{
		float screenWidth = UnityEngine.Screen.width;
		float screenHeight = UnityEngine.Screen.height;

		float scaleFactor = screenHeight / screenWidth;     //높이/넓이 비율을 구함
		
		float standardRatio = DEFAULT_SCREEN_HEIGHT/DEFAULT_SCREEN_WIDTH;		//960/640이니까 1.5임
		
		// Example: 640x1136 gives 1.775, over 1.5 about 1.18, applied only when isSizeUp is set.
		float fRatio = scaleFactor / standardRatio;
		
		if((fRatio > 1 && isSizeUp == false) || (fRatio < 1 && isSizeDown == false))
		{
			m_fixedScale = DefaultScale;
			return;
		}
		
		m_fixedScale = DefaultScale * fRatio;
	}
	
	
	private Vector3 DefaultScale
	{
		get 
		{
			if (m_defaultScale == Vector3.zero)
			{
				m_defaultScale = _transform.localScale;
			}
			return m_defaultScale;
		}
	}
}
