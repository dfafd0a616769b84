/*
 * Shows the bonus multiplier label: the maximum bonus while ready, a fast cycle through candidate
 * bonuses during the bonus roll, and then the real value with a sound.
 */
using System.Collections;
using UnityEngine;

public class PanelSlotMachineBonus : MonoBehaviour
{
    public UILabel labelBonus;
    public AudioClip xslotAudioClip;
    public AudioClip resultAudioClip;

    public float changeTime = 0.083f;

    public void PlayReady()
    {
        StopAllCoroutines();
        SetText(SlotMachineInfoManager.Instance.MaxBonus);
    }

    public void PlayXSlot(int ticketCount)
    {
        StartCoroutine(BonusAnim(ticketCount));
        AudioManager.Instance.PlayAudioClip(xslotAudioClip, AudioType.Effect);
    }

    public void PlayResult(int bonus)
    {
        StopAllCoroutines();
        SetText(bonus);
        AudioManager.Instance.PlayAudioClip(resultAudioClip, AudioType.Effect);
    }

    private void SetText(int bonus)
    {
        labelBonus.text = Localization.instance.Get("SlotMachineBonus_bonus", bonus);
    }

    private IEnumerator BonusAnim(int ticketCount)
    {
        int[] bonus = SlotMachineInfoManager.Instance.GetBonusList(ticketCount);
        int index = 0;
        float nextTime = TimeHelper.time;
        // The loop runs until StopAllCoroutines in PlayResult or PlayReady ends it.
        while (true)
        {
            if (nextTime <= TimeHelper.time)
            {
                nextTime = TimeHelper.time + changeTime;
                // The index advances before the text is set, so a list of 4 shows indexes 1, 2, 3,
                // 0 and repeats. With changeTime 0.083, that is about 12 changes a second.
                index = (index + 1) % bonus.Length;
                SetText(bonus[index]);
            }
            yield return 0;
        }
    }
}
