/*
 * When the application is sent to the background, builds notice entries from account timers for
 * collecting, full stamina and the free slot machine, and drops any builder that returns null. The
 * remaining entries are sorted with the shortest delay first and passed to PlayPush with their
 * message and id. MakePush does nothing while the push option is off. Returning to the foreground
 * clears m_isMakePush. Delays are in seconds, and PushInfo carries each entry from its builder to
 * PlayPush.
 */
using UnityEngine;
using System.Collections.Generic;

public class PushManager : MonoBehaviour
{
    public const int pushid_daily = 0;
    public const int pushid_longday = 1;
    public const int pushid_collect = 2;
    public const int pushid_singlerank = 3;
    public const int pushid_oneweek = 4;
    public const int pushid_twoweek = 5;
    public const int pushid_fourweek = 6;
    public const int pushid_limitedshopstart = 7;
    public const int pushid_FullStamina = 8;
    public const int pushid_FreeSlotMachine = 9;

    public const int longday_count = 3;
    public const int oneweekday_count = 7;
    public const int twoweekday_count = 14;
    public const int fourweekday_count = 28;

    /// <summary>
    /// The collect message suffix is drawn from 0 up to but excluding this count, so with 2 the key
    /// ends in _0 or _1.
    /// </summary>
    public const int collectMessageCount = 2;
    public const int dailyMessageCount = 4;
    public const int longDayMessageCount = 2;
    public const int singleRankMessageCount = 2;
    public const int oneWeekMessageCount = 2;
    public const int twoWeekMessageCount = 2;
    public const int fourWeekMessageCount = 2;

    public const int singlepushhour = 1;

    private bool m_isMakePush;
    private bool bIsFirst = true;

    /// <summary>
    /// Unity passes true when the application pauses or goes to the background, and false when it
    /// resumes.
    /// </summary>
    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            Background();
        }
        else
        {
            Return();
        }
    }

    void Background()
    {
        MakePush();
    }

    void Return()
    {
        ClearPush();
    }

    void ClearPush()
    {
        m_isMakePush = false;
    }

    void MakePush()
    {
        if (!OptionManager.Instance.IsPushOn)
        {
            return;
        }

        m_isMakePush = true;

        List<PushInfo> listPush = new List<PushInfo>();

        PushInfo collectPush = MakeCollectPush();
        if (collectPush != null)
        {
            listPush.Add(collectPush);
        }

        PushInfo staminaPush = MakeRemainStamina();
        if (staminaPush != null)
        {
            listPush.Add(staminaPush);
        }

        PushInfo slotMachinePush = MakeFreeSlotMachine();
        if (slotMachinePush != null)
        {
            listPush.Add(slotMachinePush);
        }

        // Ascending by remainTime, so delays of 3600, 300 and 720 seconds reach PlayPush as 300,
        // 720, 3600.
        listPush.Sort(ComparePushTime);

        foreach (PushInfo push in listPush)
        {
            PlayPush(push.remainTime, push.message, push.id);
        }
    }

    PushInfo MakeCollectPush()
    {
        float remainTime = AccountManager.Instance.RemainCollectTime;
        int messageIndex = Random.Range(0, collectMessageCount);
        string message = Localization.instance.Get("LocalPush_Collect_" + messageIndex);

        // The message is picked before this check, but a collect time of zero or less yields no
        // entry.
        if (remainTime <= 0f)
        {
            return null;
        }

        return new PushInfo(remainTime, message, pushid_collect);
    }

    PushInfo MakeFreeSlotMachine()
    {
        // RemainFreeSlotMachineTime is used as a point in time, so subtracting server time gives a
        // TimeSpan whose seconds are positive only while that point is still ahead.
        float remainTime = (float)(AccountManager.Instance.RemainFreeSlotMachineTime - SelroTo.Instance.ServerTime).TotalSeconds;

        if (remainTime > 0f)
        {
            string message = Localization.instance.Get("LocalPush_FreeSlotMachine");
            return new PushInfo(remainTime, message, pushid_FreeSlotMachine);
        }

        return null;
    }

    PushInfo MakeRemainStamina()
    {
        if (AccountManager.Instance.Stamina >= ShardConfigInfo.Instance.MaxStamina)
        {
            return null;
        }

        int lackStamina = ShardConfigInfo.Instance.MaxStamina - AccountManager.Instance.Stamina;
        float remainTime = 0f;

        // The running charge timer covers the first missing point, and each further point adds a
        // full StaminaRecoveryTime times 60. With max 10, stamina 7, a 120 s timer and a recovery
        // time of 5, the delay is 120 + 2 * 5 * 60 = 720 s.
        if (lackStamina > 1)
        {
            int remainCount = lackStamina - 1;
            remainTime = AccountManager.Instance.RemainStaminaChargeTime + remainCount * ShardConfigInfo.Instance.StaminaRecoveryTime * 60f;
        }
        else
        {
            remainTime = AccountManager.Instance.RemainStaminaChargeTime;
        }

        string message = Localization.instance.Get("LocalPush_RemainStamina");
        return new PushInfo(remainTime, message, pushid_FullStamina);
    }

    void PlayPush(float remainTime, string message, int id)
    {
        string title = Localization.instance.Get("GameTitle");
    }

    int ComparePushTime(PushInfo a, PushInfo b)
    {
        return a.remainTime.CompareTo(b.remainTime);
    }

    /// <summary>
    /// Pairs a delay in seconds with localized text and one of the pushid_ constants.
    /// </summary>
    public class PushInfo
    {
        public float remainTime;
        public string message;
        public int id;

        public PushInfo(float _remainTime, string _message, int _id)
        {
            remainTime = _remainTime;
            message = _message;
            id = _id;
        }
    }
}
