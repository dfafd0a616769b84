/*
 * Tracks the question boxes for one game. StartGame maps each frame number to a QuestionBoxInfo
 * looked up in QuestionBoxInfoManager. PlayFrame shows or stops the box for a frame.
 * PlayQuestionBoxItem reports a pickup, records it and plays a sound chosen by type.
 * QuestionBoxInfoManager.Load has to run before StartGame, or every frame maps to null. The
 * instance is the component whose Awake runs, or one that Instance creates on a new GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestionBoxManager : MonoBehaviour
{
    public AudioClip chipAudioClip;
    public AudioClip cashAudioClip;
    public AudioClip ticketAudioClip;
    public AudioClip ingameItemAudioClip;
    public AudioClip tiltReverseAudioClip;

    Dictionary<int, QuestionBoxInfo> m_dictFrameQuestionBoxInfo = new Dictionary<int, QuestionBoxInfo>();

    // Current Game Play Items
    private List<QuestionBoxInfo> m_listCurrentGamePlayItem = new List<QuestionBoxInfo>();

    private static QuestionBoxManager s_instance = null;

    public static QuestionBoxManager Instance
    {
        get
        {
            if (null == s_instance)
            {
                s_instance = new GameObject("QuestionBoxManager").AddComponent<QuestionBoxManager>();
            }

            return s_instance;
        }
    }

    public BowlingQuestionBox bowlingQuestionBox
    {
        get { return PrefabManager.Instance.bowlingQuestionBox; }
    }

    void Awake()
    {
        s_instance = this;

        m_dictFrameQuestionBoxInfo.Clear();

        bowlingQuestionBox.SetActive(false);
    }

    public void ReadyGame()
    {
        // Only the frame map is cleared here. The picked-up list survives until the next
        // StartGame, so GetCurrentGamePlayQuestionBoxInfos still reports the last game's pickups.
        m_dictFrameQuestionBoxInfo.Clear();
        bowlingQuestionBox.Stop();
    }

    public void StartGame(Dictionary<byte, int> dictInfo)
    {
        m_dictFrameQuestionBoxInfo.Clear();
        m_listCurrentGamePlayItem.Clear();

        bowlingQuestionBox.Stop();

        foreach (KeyValuePair<byte, int> pair in dictInfo)
        {
            SetFrameInfo(pair.Key, pair.Value);
        }
    }

    public void PlayFrame(int frame, bool isMine)
    {
        QuestionBoxInfo info = GetQuestionBoxInfo(frame);

        // The box appears only on the local player's frames and only while the chip balance is
        // above zero. A frame with no entry, or with a null entry, stops it.
        if (info != null && isMine && AccountManager.Instance.Chip > 0)
        {
            bowlingQuestionBox.Play(info);
        }
        else
        {
            bowlingQuestionBox.Stop();
        }
    }

    public void PlayQuestionBoxItem(QuestionBoxInfo info)
    {
        SelroTo.Instance.NotifyPickupQuestionBox(info.id);

        m_listCurrentGamePlayItem.Add(info);

        AudioClip clip = null;

        // Any type other than these five, such as Invalid, leaves clip null. TiltReverse also
        // calls TiltReverse on the current player.
        switch (info.type)
        {
            case CommonDefine.QuestionBoxType.Cash:
                clip = cashAudioClip;
                break;
            case CommonDefine.QuestionBoxType.Chip:
                clip = chipAudioClip;
                break;
            case CommonDefine.QuestionBoxType.Ticket:
                clip = ticketAudioClip;
                break;
            case CommonDefine.QuestionBoxType.InGameItem:
                clip = ingameItemAudioClip;
                break;
            case CommonDefine.QuestionBoxType.TiltReverse:
                BowlingPlayerManager.Instance.CurrentPlayer.TiltReverse();
                clip = tiltReverseAudioClip;
                break;
        }

        StartCoroutine(WaitAndPlayAudioClip(clip));
    }

    public QuestionBoxInfo GetQuestionBoxInfo(int frame)
    {
        QuestionBoxInfo info = null;
        m_dictFrameQuestionBoxInfo.TryGetValue(frame, out info);
        return info;
    }

    public QuestionBoxInfo[] GetCurrentGamePlayQuestionBoxInfos()
    {
        // ToArray returns a copy, so callers can't change the recorded list.
        return m_listCurrentGamePlayItem.ToArray();
    }

    void SetFrameInfo(int frame, int questionBoxId)
    {
        // An unknown id yields null, which is stored anyway; PlayFrame then treats that frame as
        // having no box.
        QuestionBoxInfo info = QuestionBoxInfoManager.Instance.GetQuestionBoxItemInfo(questionBoxId);

        if (m_dictFrameQuestionBoxInfo.ContainsKey(frame))
        {
            m_dictFrameQuestionBoxInfo[frame] = info;
        }
        else
        {
            m_dictFrameQuestionBoxInfo.Add(frame, info);
        }
    }

    IEnumerator WaitAndPlayAudioClip(AudioClip clip)
    {
        // WaitForSeconds counts scaled time, so the sound waits longer while Time.timeScale is
        // below 1.
        yield return new WaitForSeconds(1.0f);
        AudioManager.Instance.PlayAudioClip(clip, AudioType.Effect);
    }

    public int CurrentGamePlayItemCount
    {
        get { return m_listCurrentGamePlayItem.Count; }
    }
}
