/*
 * Animates one reel of icons. Awake shuffles the icon order, and m_position, counted in full turns
 * of the reel, sets where every icon sits each frame. PlayLoop spins the reel at a fixed rate, and
 * StopNow freezes it. Stop picks a landing position that puts the requested icon at the reel
 * origin after six extra turns, then eases to that position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PanelSlotMachineSlotLine : MonoBehaviour
{
    private float iconHeight = 113.0f;
    private float slotSpeed = 15.0f;

    public Transform[] iconTransforms;
    public AudioClip stopAudioClip;
    /// <summary>
    /// Random display order of the icon indexes; Stop looks the requested icon up in this list.
    /// </summary>
    private List<int> m_listOrder = new List<int>();

    private float m_position;
    private bool m_isLoop;

    private int m_iconCount;
    private float m_totalHeight;
    private void Awake()
    {
        List<int> listIconTransforms = new List<int>();
        int count = iconTransforms.Length;
        for( int i = 0 ; i < count ; i++ )
            listIconTransforms.Add(i);

        for (int i = 0; i < count; i++)
        {
            // Drawing without replacement yields a random permutation of all the indexes.
            int id = listIconTransforms[UnityEngine.Random.Range(0, listIconTransforms.Count)];
            m_listOrder.Add(id);
            listIconTransforms.Remove(id);
        }
        m_iconCount = count;
        m_totalHeight = iconHeight * count;

        UpdatePosition();
    }

    void Update()
    {
        if (m_isLoop == true)
            m_position += slotSpeed * TimeHelper.updateDeltaTime;
        UpdatePosition();
    }

    public void PlayLoop()
    {
        m_isLoop = true;
    }

    public void Stop(int id, float time)
    {
        m_isLoop = false;
        // An id that is not in the order falls back to index 0.
        int selectIndex = 0;
        for (int i = 0; i < m_iconCount; i++)
            if (m_listOrder[i] == id)
            {
                selectIndex = i;
                break;
            }

        int startOrder = GetStartOrder();
        // A trace with 5 icons, m_position 0.3 and the icon at index 2: the start order is 1 and
        // destOrder is 4+5+2 = 11. prevIndex is 0.3 mod 0.2 = 0.1, and nextIndex is 2.2 - 0.1 =
        // 2.1, so the end is 0.3 + 2.1 + 6 = 8.4. At 8.4 the start order is 42 mod 5 = 2 and the
        // offset is 0.
        int destOrder = (m_iconCount - startOrder) + m_iconCount + selectIndex;

        float prevIndex = m_position % (1.0f / m_iconCount);
        float nextIndex = (float)destOrder / (float)m_iconCount - prevIndex;

        StartCoroutine(StopAnim(m_position, m_position + nextIndex + 6.0f, time));
    }

    public void StopNow()
    {
        m_isLoop = false;
        StopAllCoroutines();
    }

    private void UpdatePosition()
    {
        int index = 0;
        foreach(int id in m_listOrder)
        {
            iconTransforms[id].localPosition = GetPosition(index);
            index++;
        }
    }

    private Vector3 GetPosition(int order)
    {
        Vector3 startPos = GetStartPosition();
        int startOrder = GetStartOrder();
        // Shifts each icon by the current start order. The icon that would come last wraps to -1,
        // so it sits one slot below the origin.
        int newOrder = ((order + (m_iconCount - startOrder)) % m_iconCount);
        if (newOrder == m_iconCount - 1)
            newOrder = -1;
        return startPos + new Vector3(0.0f, iconHeight * newOrder, 0.0f);
    }

    private Vector3 GetStartPosition()
    {
        float prevPos = m_position % 1.0f;
        // Offset within one icon height. With 5 icons of height 113, a position of 0.3 gives 169.5
        // mod 113 = 56.5, so the icons sit 56.5 lower.
        float height = -(m_totalHeight * prevPos) % iconHeight;
        return new Vector3(0.0f, height, 0.0f);
    }

    private int GetStartOrder()
    {
        return (int)(m_position / (1.0f / m_iconCount)) % m_iconCount;
    }

    private IEnumerator StopAnim(float start, float end, float time)
    {
        float startTime = TimeHelper.time;
        float endTime = TimeHelper.time + time;
        while (TimeHelper.time < endTime)
        {
            // easeOutBack overshoots a little before settling; at 80 percent of the time it is
            // about 0.8 percent past the end.
            m_position = easeOutBack(start, end, (TimeHelper.time - startTime) / time);
            yield return 0;
        }
        // Snaps to the exact end, since the last eased frame can fall short of it.
        m_position = end;

        AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);
    }

    private float easeOutSine(float start, float end, float value)
    {
        end -= start;
        return end * Mathf.Sin(value / 1.0f * (Mathf.PI / 2.0f)) + start;
    }

    private float easeOutQuad(float start, float end, float value) {
        end -= start;
        return -end * value * (value - 2.0f) + start;
    }

    private float spring(float start, float end, float value)
    {
        value = Mathf.Clamp01(value);
        value = (Mathf.Sin(value * Mathf.PI * (0.2f + 2.5f * value * value * value)) * Mathf.Pow(1.0f - value, 2.2f) + value) * (1.0f + (1.2f * (1.0f - value)));
        return start + (end - start) * value;
    }

    private float easeOutBack(float start, float end, float value)
    {
        float s = 0.5f;
        end -= start;
        value = value / 1.0f - 1.0f;
        return end * (value * value * ((s + 1.0f) * value + s) + 1.0f) + start;
    }
}
