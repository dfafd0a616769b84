/*
 * Tints widgetColor with checkColor or uncheckColor whenever the UICheckbox changes state; a
 * UICheckbox must be on the same object by Awake.
 */
using UnityEngine;

public class CheckboxColor : MonoBehaviour
{
	private UICheckbox m_checkbox;
	
	public UIWidget widgetColor;
	public Color checkColor;
	public Color uncheckColor;
	
	void Awake()
	{
		m_checkbox = GetComponent<UICheckbox>();
		m_checkbox.onStateChange += OnStateChange;
	}
	
	private void OnStateChange (bool state)
	{
		widgetColor.color = state ? checkColor : uncheckColor;
	}
}
