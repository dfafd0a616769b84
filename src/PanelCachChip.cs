/*
 * Shows the account's cash and chips. Cash changes are written at once. Chip changes are animated:
 * the label counts from the old value to the new one, and the chip icon plays an up or down
 * animation before returning to idle. Automatic chip tracking can be paused so a caller can drive
 * the animation through PlayChipAnim with its own timing.
 */
using UnityEngine;

public class PanelCachChip : UIPopupPanel
{
    /// <summary>
    /// Length in seconds of the chip count animation started from OnUpdate.
    /// </summary>
    public const float chipAnimTime = 1.616f;

    public UILabel labelCash;

    public UILabel labelChip;

    public Animation chipAnimationObject;

    public string upAnimationName;

    public string downAnimationName;
	
	public string idleAnimationName;

    bool m_bEnableUpdateChip = false;

    long m_lastCash;

    /// <summary>
    /// Chip value the label was last animated to; OnUpdate compares it with the account to detect
    /// changes.
    /// </summary>
    long m_lastChip;
	
	/// <summary>
	/// While false, OnUpdate leaves chips alone and m_lastChip stays put, so resuming animates the
	/// whole difference built up since the pause.
	/// </summary>
	bool m_isUpdateMoney = true;

    void OnDisable()
    {
		StopAllCoroutines();
    }

    protected override void OnIn(bool isFirstCall)
    {
        m_bEnableUpdateChip = true;
        labelChip.text = Localization.instance.Get("Number", AccountManager.Instance.Chip);
        m_lastChip = AccountManager.Instance.Chip;
        m_lastCash = AccountManager.Instance.Cash;
        labelCash.text = Localization.instance.Get("Number", m_lastCash);
		chipAnimationObject.Play(idleAnimationName);

		StartUpdateMoney();
    }

    protected override void OnUpdate()
    {
        if (m_bEnableUpdateChip)
        {
            if (m_lastCash != AccountManager.Instance.Cash)
            {
                m_lastCash = AccountManager.Instance.Cash;
                labelCash.text = Localization.instance.Get("Number", m_lastCash);
            }
			if( m_isUpdateMoney ){
				if( m_lastChip != AccountManager.Instance.Chip )
				{
					// For chips going from 1000 to 1500, this counts the label up over 1.616
					// seconds and plays the up animation at once.
					StartChipAnim(0, chipAnimTime, m_lastChip, AccountManager.Instance.Chip);
					m_lastChip = AccountManager.Instance.Chip;
				}
			}
        }
    }

    public void PlayChipAnim(float startTime, float endTime, long startChip, long endChip)
    {
        if (m_bEnableUpdateChip)
        {
            StartChipAnim(startTime, endTime, startChip, endChip);
            // Recording endChip keeps OnUpdate from animating the same change a second time.
            m_lastChip = endChip;
        }
    }
	
	public void StartUpdateMoney()
	{
        m_isUpdateMoney = true;
	}

	public void StopUpdateMoney()
	{
        m_isUpdateMoney = false;
	}
	
	void StartChipAnim(float startTime, float endTime, long startChip, long endChip)
	{
        // Stopping first cancels any count or icon animation still running, so the new one starts
        // from startChip and no two coroutines write the label at once.
        StopAllCoroutines();

        if (startChip != endChip)
        {
            string animation = startChip < endChip ? upAnimationName : downAnimationName;
            StartCoroutine(PlayChipAnim(startTime, animation));
        }
        // The label is animated even when start and end are equal; only the icon animation is
        // skipped.
        StartCoroutine(UIUtility.ChipLabelAnim(labelChip, startTime, endTime, startChip, endChip, true, null));
    }

    System.Collections.IEnumerator PlayChipAnim(float delay, string animation)
    {
        yield return new WaitForSeconds(delay);

        chipAnimationObject.Play(animation);
        // Queued after the up or down clip so the icon goes back to idle when that clip ends.
        chipAnimationObject.PlayQueued(idleAnimationName);
    }
}
