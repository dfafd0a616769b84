using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs all reels together and reports when the last one has stopped.
/// </summary>
public class PanelSlotMachineSlotLines : MonoBehaviour
{
    public delegate void SlotEndDelegate();

    private const float defalutStopTime = 1.5f;
    private const float stopDelay = 0.3f;

    public PanelSlotMachineSlotLine[] panelSlotMachineSlotLines;
    public AudioClip loopAudioClip;
    public AudioClip stopAudioClip;

    public bool m_isStoping;
    public float m_stopingEndTime;
    public SlotEndDelegate m_endDelegate;

    void Update()
    {
#if UNITY_EDITOR
        // The A and S keys start and stop the reels directly in the editor.
        if(Input.GetKeyDown(KeyCode.A))
            PlayLoop();
        if (Input.GetKeyDown(KeyCode.S) && !m_isStoping)
            Stop(0, null);
#endif

        if(m_isStoping == true)
        {
            if( TimeHelper.time >= m_stopingEndTime)
            {
                m_isStoping = false;
                if (m_endDelegate != null)
                    m_endDelegate();
                m_endDelegate = null;
            }
        }
    }

    public void PlayLoop()
    {
        foreach (PanelSlotMachineSlotLine slotLine in panelSlotMachineSlotLines)
            slotLine.PlayLoop();

        AudioManager.Instance.PlayAudioClip(loopAudioClip, true, AudioType.Effect);
    }

    public void Stop(int id, SlotEndDelegate endDelegate)
    {
        AudioManager.Instance.StopAudioClip(loopAudioClip);
        AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);
        int icon1, icon2, icon3;
        SlotMachineInfoManager.Instance.GetIconInfo(id, out icon1, out icon2, out icon3);

        // The three icons from the result id are dealt to the reels in random order, so each icon
        // lands on exactly one reel. This assumes at most three reels.
        List<int> stopIds = new List<int>(new int[]{icon1, icon2, icon3});

        float stopTime = 0.0f;
        int index = 0;
        foreach (PanelSlotMachineSlotLine slotLine in panelSlotMachineSlotLines)
        {
            int b = UnityEngine.Random.Range(0, stopIds.Count);
            int newA = stopIds[b] - 1;
            stopIds.RemoveAt(b);
            if (newA < 0)
                newA = UnityEngine.Random.Range(0, 5);

            slotLine.Stop(newA, defalutStopTime + stopTime);
            // Each reel stops 0.3 seconds after the previous one. With three reels they take 1.5,
            // 1.8 and 2.1 seconds.
            stopTime += stopDelay;
            index++;
        }

        m_isStoping = true;
        // stopTime has one extra delay added after the loop, so that delay is subtracted. The end
        // time is therefore the last reel's stop time.
        m_stopingEndTime = TimeHelper.time + defalutStopTime + stopTime - stopDelay;
        m_endDelegate = endDelegate;
    }

    public void StopNow()
    {
        foreach (PanelSlotMachineSlotLine slotLine in panelSlotMachineSlotLines)
            slotLine.StopNow();
        AudioManager.Instance.StopAudioClip(loopAudioClip);
    }
}
