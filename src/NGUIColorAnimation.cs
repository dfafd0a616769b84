/*
 * Copies the public color onto this object's widget every frame, so animating the field drives the
 * widget color; without a widget it does nothing.
 */
using UnityEngine;

[AddComponentMenu("GALNEVEX/UTIL/NGUI Color Animation")]
public class NGUIColorAnimation : MonoBehaviour
{
	private UIWidget m_widget;

	public Color color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    
    void Awake()
    {
        m_widget = gameObject.GetComponent<UIWidget>();
    }
	
	// Update is called once per frame
	void Update ()
	{
		if(null != m_widget)
		{
			m_widget.color = color;
		}
	}
}
