/*
 * Shows the slot machine's total-winning result panel. Play asks the manager for one of three
 * result tiers based on the ticket count and bonus, and shows only that tier's object. It then
 * restarts that tier's particles, layers several sounds and counts that tier's chip label up in
 * two stages. Play stores an end time from the tier's duration, and Update calls Stop once that
 * time is reached. Stop halts every coroutine, hides the panel and calls the end delegate stored
 * by Play, then clears it.
 */
using UnityEngine;
using System.Collections;

public class PanelSlotMachineTotalWinning : MonoBehaviourObject
{
	/// <summary>
	/// Delays in seconds, measured from Play, that bound the first chip count-up from 0 to the
	/// default chip; the first chip-up sound starts at the same moment.
	/// </summary>
	public const float chipLabelAnimDelayNoBonusStart = 0.0f;
	public const float chipLabelAnimDelayNoBonusEnd = 1.0f;

	/// <summary>
	/// Second count-up window, from the default chip to the final chip, and the start of the second
	/// chip-up sound; it begins half a second after the first window ends.
	/// </summary>
	public const float chipLabelAnimDelayBonusStart	= 1.5f;
	public const float chipLabelAnimDelayBonusEnd	= 2f;

	public GameObject normalResult;
	public GameObject bigwinResult;
	public GameObject megawinResult;

	public ParticleSystem[] normalParticles;
	public ParticleSystem[] bigwinParticles;
	public ParticleSystem[] megawinParticles;

	public UILabel labelChipNormal;
	public UILabel labelChipBigwin;
	public UILabel labelChipMegawin;

	public UILabel labelBonusNormal;
	public UILabel labelBonusBigwin;
	public UILabel labelBonusMegawin;

	/// <summary>
	/// Seconds each tier stays on screen before Update calls Stop.
	/// </summary>
	public float normalTime;
	public float bigwinTime;
	public float megawinTime;

	public AudioClip totalWinningAudioClip;
	public AudioClip chipUpAudioClip;
	/// <summary>
	/// Indexed by the integer value of the result type in Play, as is winAudioClipDelay, so both
	/// arrays need an entry for each result type value used.
	/// </summary>
	public AudioClip[] winAudioClip;
	public float[] winAudioClipDelay;

	public AudioClip normalAudioClip;
	public AudioClip bigWinAudioClip;
	public AudioClip megaWinAudioClip;

	private bool m_isPlay;
	/// <summary>
	/// TimeHelper.time at which the current result ends; only read while m_isPlay is true.
	/// </summary>
	private float m_endTime;
	private EndResultDelegate m_endResultDelegate = null;

	// ------------------------------------------------------------
	// Private Methods.
	// ------------------------------------------------------------
	void Update()
	{
		// Polled every frame; reaching the end time hides the panel and fires the end callback
		// through Stop.
		if(IsPlaying == true && m_endTime <= TimeHelper.time)
		{
			Stop();
		}
	}

	// ------------------------------------------------------------
	// Public Methods.
	// ------------------------------------------------------------
	public void Play(int defaultChip, int finalChip, int ticketCount, int bonus, EndResultDelegate endResultDelegate)
	{
		m_isPlay = true;

		m_endResultDelegate = endResultDelegate;

		SetActive(true);

		// The tier comes from the manager, not from the chip amounts, and at most one of the three
		// result objects stays active.
		CommonDefine.SlotMachineResultType type = SlotMachineInfoManager.Instance.GetResultType(ticketCount, bonus); 
		normalResult.SetActive(type == CommonDefine.SlotMachineResultType.Normal);
		bigwinResult .SetActive(type == CommonDefine.SlotMachineResultType.BigWin);
		megawinResult.SetActive(type == CommonDefine.SlotMachineResultType.MegaWin);
		ParticleSystem[] resultParticles = null;
		
		float resultTime = 0.0f;
		UILabel chipLabel = null;
		UILabel bonusLabel = null;
		AudioClip winAudioClip = null;

		// Each case picks the tier's particles, duration, chip and bonus labels and win sound;
		// every later step works only through these locals.
		switch(type)
		{
		case CommonDefine.SlotMachineResultType.Normal:
			resultParticles = normalParticles;
			resultTime = normalTime;
			chipLabel = labelChipNormal;
			bonusLabel = labelBonusNormal;
			winAudioClip = normalAudioClip;
			break;
		case CommonDefine.SlotMachineResultType.BigWin:
			resultParticles = bigwinParticles;
			resultTime = bigwinTime;
			chipLabel = labelChipBigwin;
			bonusLabel = labelBonusBigwin;
			winAudioClip = bigWinAudioClip;
			break;
		case CommonDefine.SlotMachineResultType.MegaWin:
			resultParticles = megawinParticles;
			resultTime = megawinTime;
			chipLabel = labelChipMegawin;
			bonusLabel = labelBonusMegawin;
			winAudioClip = megaWinAudioClip;
			break;
		}

		AudioManager.Instance.PlayAudioClip(winAudioClip, AudioType.Effect);
		// The end time counts from now, e.g. a bigwinTime of 4 ends the panel 4 seconds after
		// Play, cutting off any coroutine still waiting.
		m_endTime = TimeHelper.time + resultTime;

		foreach(ParticleSystem particles in resultParticles)
		{
			// Clear before Play restarts each effect from empty, so particles from an earlier
			// result don't linger.
			particles.Clear();
			particles.Play();
		}

		// The tier clip has already played; now the total-winning clip plays, the per-type clip
		// follows after its own delay, and chip-up sounds play at 0 and 1.5 seconds to match the
		// two label count-ups.
		AudioManager.Instance.PlayAudioClip(totalWinningAudioClip, AudioType.Effect);
		StartCoroutine(PlayAudioClip(this.winAudioClip[(int)type], winAudioClipDelay[(int)type]));
		StartCoroutine(PlayAudioClip(chipUpAudioClip, chipLabelAnimDelayNoBonusStart));
		StartCoroutine(PlayAudioClip(chipUpAudioClip, chipLabelAnimDelayBonusStart));
		// Two-stage count: 0 to defaultChip over 0 to 1 s, then defaultChip to finalChip over 1.5
		// to 2 s; e.g. 100 and 150 show 0 to 100, a pause, then 100 to 150.
		StartCoroutine(UIUtility.ChipLabelAnim(chipLabel, chipLabelAnimDelayNoBonusStart, chipLabelAnimDelayNoBonusEnd, 0, defaultChip, true));
		StartCoroutine(UIUtility.ChipLabelAnim(chipLabel, chipLabelAnimDelayBonusStart, chipLabelAnimDelayBonusEnd, defaultChip, finalChip, false));

		bonusLabel.text = Localization.instance.Get("SlotMachineTotalWinning_Bonus", bonus);
	}

	public void Stop()
	{
		// Ends pending sound delays and chip count-ups, including any still waiting when the end
		// time arrives.
		StopAllCoroutines();
		m_isPlay = false;

		SetActive(false);

		// The delegate is cleared after the call, so a second Stop does not fire it again.
		if(m_endResultDelegate != null)
		{
			m_endResultDelegate();
		}
		m_endResultDelegate = null;
	}

	/// <summary>
	/// Waits the given seconds of scaled game time, then plays the clip as an effect; Stop's
	/// StopAllCoroutines drops any clip not yet played.
	/// </summary>
	IEnumerator PlayAudioClip(AudioClip audioClip, float delay)
	{
		yield return new WaitForSeconds(delay);
		AudioManager.Instance.PlayAudioClip(audioClip, AudioType.Effect);
	}

	// ------------------------------------------------------------
	// Public Property.
	// ------------------------------------------------------------
	public bool IsPlaying { get { return m_isPlay; } }

	// ------------------------------------------------------------
	// Delegate.
	// ------------------------------------------------------------
	public delegate void EndResultDelegate();
}
