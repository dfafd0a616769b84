/*
 * Shows the prize pot and counts its label up with a coroutine when the versus screen starts the
 * match. OnDisable stops the count when the panel is hidden.
 */
using UnityEngine;

public class PanelVSBettingPrice : MonoBehaviourObject {

    private const float chipAnimStartTime = 1.62f;
    private const float chipAnimEndTime = 2.42f;

    public UILabel labelWinChip;
    void OnDisable()
    {
        StopAllCoroutines();
    }
    public void Play()
    {
        SetActive(true);
        // Coroutines cannot start on an inactive object, so the count starts only if activation
        // worked. It passes both timing constants, 0 and the current win chip.
        if (_activeSelf == true)
        {
            StartCoroutine(UIUtility.ChipLabelAnim(labelWinChip, chipAnimStartTime, chipAnimEndTime, 0, BowlingGameSystem.Instance.CurrentGameWinChip, true));
        }

    }

    public void Stop()
    {
        SetActive(false);
    }
}
