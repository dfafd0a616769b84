/*
 * Shows the strike text that matches a combo count, plays its strike and bravo sounds, and brings
 * the panel in.
 */
using UnityEngine;

public class PanelStrike : UIPopupPanel
{
    public GameObject[] strikeTexts;
    public AudioClip[] strikeAudioClips;

    public AudioClip[] bravoAudioClips;

    public void Play(int strikeComboCount)
    {
        // The combo count maps to a zero-based index capped at the last text; with 3 texts, a
        // combo of 1 gives 0 and a combo of 5 gives 2.
        int index = Mathf.Min(strikeTexts.Length - 1, strikeComboCount - 1);
        for (int i = 0, icount = strikeTexts.Length; i < icount; ++i )
        {
            // Only the text at that index stays active; all the others are hidden.
            strikeTexts[i].SetActive(i == index);
        }

        // A sound plays only if its array is long enough for the index, so a shorter array leaves
        // high combos without sound.
        if (strikeAudioClips != null && index < strikeAudioClips.Length)
        {
            AudioManager.Instance.PlayAudioClip(strikeAudioClips[index], AudioType.Effect);
        }

        if (bravoAudioClips != null && index < bravoAudioClips.Length)
        {
            AudioManager.Instance.PlayAudioClip(bravoAudioClips[index], AudioType.Effect);
        }
        In();
    }
}
