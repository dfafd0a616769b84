/*
 * Copies fillAmount onto a filled sprite every frame, so animating the field drives the fill.
 */
using UnityEngine;

[AddComponentMenu("GALNEVEX/UTIL/NGUI FilledSprite Fill Amount Animation")]
public class NGUIFilledSpriteFillAmountAnimation : MonoBehaviour
{
	private UISprite m_filledSprite;
    
	public float fillAmount = 1.0f;

	void Awake ()
	{
		m_filledSprite = gameObject.GetComponent<UISprite>();
		
		if(null == m_filledSprite)
		{
			m_filledSprite = gameObject.GetComponentInChildren<UISprite>();
		}
		
		// A sprite on this object is preferred over one in its children; one that is not of Filled
		// type is dropped and Update does nothing.
		if((m_filledSprite != null) && (m_filledSprite.type != UISprite.Type.Filled))
		{
			m_filledSprite = null;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(null != m_filledSprite)
		{
			m_filledSprite.fillAmount = fillAmount;
		}
	}
}
