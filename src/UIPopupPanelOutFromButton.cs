/*
 * Closes popups without animation a set time after OnClick is called, or delayAutoTime after the
 * object is enabled when bIsDelayAutoOut is set. Update compares TimeHelper.time with the stored
 * deadline. DoOut then calls OutNow on the target panel and on each sub-panel and clears the
 * deadline. An inspector-assigned target is kept; otherwise the nearest parent UIPopupPanel is
 * used.
 */
using UnityEngine;

[AddComponentMenu("GALNEVEX/UI/PopupPanel Out From Button")]
public class UIPopupPanelOutFromButton : MonoBehaviour
{
    public bool bIsDelayAutoOut;			// 탈주 방지를 위해서 자동으로 나갈 수 있는 UI에 대한 처리.
	public UIPopupPanel outPopupPanel;
	public UIPopupPanel[] outSubPopupPanel;
	public float delayAutoTime;
	public float delayTime;
	public bool isFirstOut;

	private float m_fOutTime;

	private void Start()
	{
		if (outPopupPanel == null)
		{
			outPopupPanel = NGUITools.FindInParents<UIPopupPanel>(this.gameObject);
			m_fOutTime = 0;
		}
	}

	private void Update()
	{
		if (m_fOutTime > 0  &&  TimeHelper.time >= m_fOutTime)
		{
			DoOut();
		}
	}

	private void OnEnable()
	{
		if (bIsDelayAutoOut == true)
		{
			float time = TimeHelper.time;

			m_fOutTime = time + this.delayAutoTime;
		}
	}

	private void OnClick()
	{
		float time = TimeHelper.time;

		m_fOutTime = time + this.delayTime;
	}

	private void DoOut()
	{
		if (this.outPopupPanel != null)
		{
			this.outPopupPanel.OutNow();
		}

		foreach (UIPopupPanel subPanel in this.outSubPopupPanel)
		{
			if (subPanel != null)
			{
				subPanel.OutNow();
			}
		}

		this.m_fOutTime = 0;
	}
}
