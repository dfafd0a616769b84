/*
 * Lazily created singleton that maps frame numbers to preset rows and builds each frame's hurdles.
 * ReadyGame and StartGame both clear the map and load hurdle set 0 at the origin; StartGame then
 * fills the map from the frame-to-preset-id pairs it is given. PlayFrame removes the current
 * hurdle sets and loads one set for each weekly-challenge position of the frame's preset, placed
 * along the rail passed to SetBowlingRail.
 */
using System.Collections.Generic;

using UnityEngine;

using static CommonDefine;


public class HurdleManager
{
    /// <summary>
    /// Must be set through SetBowlingRail before PlayFrame; while it is null, PlayFrame removes the
    /// old sets but places no new ones.
    /// </summary>
    private BowlingRail pBowlingRail = null;
    private static HurdleManager s_instance = null;
    /// <summary>
    /// Position entries for the frame most recently played, replaced on each PlayFrame whose frame
    /// has a row.
    /// </summary>
    List<WeeklyChallengePosInfo> m_ListWeeklyChallengePosInfo = new List<WeeklyChallengePosInfo>();

    private Dictionary<int, HurdleInfo> m_dictFrameHurdleInfo = new Dictionary<int, HurdleInfo>();

    private HurdleManager()
    {
        m_dictFrameHurdleInfo.Clear();
    }

    public static HurdleManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new HurdleManager();
            }

            return s_instance;
        }
    }

    public void ReadyGame()
    {
        m_dictFrameHurdleInfo.Clear();

        HurdleSetManager.Instance.LoadHurdleSet(0, Vector3.zero);
    }

    public void StartGame(Dictionary<byte, int> dictInfo)
    {
        m_dictFrameHurdleInfo.Clear();

        HurdleSetManager.Instance.LoadHurdleSet(0, Vector3.zero);

        foreach (KeyValuePair<byte, int> pair in dictInfo)
        {
            // The byte frame key is widened to int; a preset id unknown to HurdleInfoManager
            // stores null for that frame.
            SetFrameHurdleInfo(pair.Key, pair.Value);
        }
    }

    /// <summary>
    /// A frame with no row, or a null row, leaves the current hurdle sets in place.
    /// </summary>
    public void PlayFrame(int frame)
    {
        HurdleInfo info = GetHurdleInfo(frame);
        if (info != null)
        {
            Vector3 vtPos = Vector3.zero;

            m_ListWeeklyChallengePosInfo = WeeklyChallengePos.Instance.GetWeeklyChallengePos(info.id);

			// Unloading happens before the position list is checked, so a frame whose list is null
			// ends up with no hurdle sets at all.
			HurdleSetManager.Instance.UnloadCurrentHurdleSet();

            if ((null != m_ListWeeklyChallengePosInfo))
            {
                int cnt = m_ListWeeklyChallengePosInfo.Count;
                
                for (int idex = 0; idex < cnt; idex++)
                {
                    int PosIndex = m_ListWeeklyChallengePosInfo[idex].nPosIndex;

                    if (null != pBowlingRail)
                    {
                        // Each entry's position index is turned into a world position by the rail,
                        // and its obstacle preset is loaded there.
                        vtPos = pBowlingRail.GetHurdlePos(PosIndex);
                        HurdleSetManager.Instance.LoadHurdleSet(m_ListWeeklyChallengePosInfo[idex].nObstaclePresetID, vtPos);
                    }
                }

            }
        }
    }

    public HurdleInfo GetHurdleInfo(int frame)
    {
        HurdleInfo info = null;
        m_dictFrameHurdleInfo.TryGetValue(frame, out info);
        return info;
    }

    public void SetBowlingRail(BowlingRail _BowlingRail)
    {
        pBowlingRail = _BowlingRail;
    }

    private void SetFrameHurdleInfo(int frame, int hurdleId)
    {
        HurdleInfo info = HurdleInfoManager.Instance.GetHurdleInfo(hurdleId);

        // Overwrites an earlier entry for the same frame rather than throwing.
        if (m_dictFrameHurdleInfo.ContainsKey(frame))
            m_dictFrameHurdleInfo[frame] = info;
        else
            m_dictFrameHurdleInfo.Add(frame, info);
    }
}
