/*
 * Sets up an offline single-player game without a server. OnEnter loads the offline data sets and
 * grants and equips the ball, pin and lane items 1001, 2001 and 3001. It then registers the local
 * player with those same ids and readies the hurdles, question boxes and rail. Half a second later
 * it hands control to the OfflineGame phase.
 */
using UnityEngine;
using System.Collections.Generic;
using BowlingKingCommon;
using GALNEVEX;

public class PhaseOfflineGameReady : PhaseBase
{
    #region RefComps
    /// <summary>
    /// These properties look up PrefabManager on every access rather than caching, so they follow
    /// whatever instance PrefabManager currently holds.
    /// </summary>
    public BowlingRail bowlingRail { get { return PrefabManager.Instance.bowlingRail; } }
    public BowlingNetworkObjects bowlingNetworkObjects { get { return PrefabManager.Instance.bowlingNetworkObjects; } }
    #endregion

    protected override void OnInit()
    {
    }

    protected override void OnEnter()
    {
        AccountInfoManager.Instance.LoadDefaultProfile();
        StageInfoManager.Instance.LoadOffLine();
        EquipmentInfoManager.Instance.LoadOffLine();
        WeeklyChallengeScore.Instance.LoadOffLine();
        HurdleInfoManager.Instance.LoadOffLine();

        BowlingPinAssetManager.Instance.Init();

        bowlingNetworkObjects.Init();

        AccountManager.Instance.SetDefaultPID();
        // The three items are added to the equipment first, then selected below with ChangeBall,
        // ChangePin and ChangeLane. The same ids 1001, 2001 and 3001 are passed to SetPlayerInfo
        // further down, so all of these must change together.
        EquipmentManager.Instance.AddBall(1001);
        EquipmentManager.Instance.AddPin(2001);
        EquipmentManager.Instance.AddLane(3001);
        EquipmentManager.Instance.SetActiveCollectEquipment(2001, true);
        EquipmentManager.Instance.SetActiveCollectEquipment(3001, true);
        AccountManager.Instance.SetProfileTexture(AccountInfoManager.Instance.GetDefaultProfileTexture());
        EquipmentManager.Instance.ChangeBall(1001);
        EquipmentManager.Instance.ChangePin(2001);
        EquipmentManager.Instance.ChangeLane(3001);

        BowlingPlayerManager.Instance.Clear();

        HurdleManager.Instance.SetBowlingRail(bowlingRail);
        HurdleManager.Instance.ReadyGame();
        QuestionBoxManager.Instance.ReadyGame();

        // 자신 넣기
        BowlingPlayerManager.Instance.SetPlayerInfo(false, string.Empty, AccountManager.Instance.PID, 0, 0, string.Empty, 0, string.Empty
            , 1001, 2001, 3001, 0, 0, 0, 0, 0, false, string.Empty, 0, 0, 0, false, 0, 0);

        bowlingRail.ReadyGame();

        BowlingPlayerManager.Instance.PlayGame(true, 0);
        BowlingGameSystem.Instance.SetCurrentGameChip(0, 0, 0);

        // Five entries, keyed 1 to 5, each with rank 0, are the only other-player data
        // HurdleManager.StartGame receives here.
        Dictionary<byte, int> otherPlayerRanks = new Dictionary<byte, int>();
        otherPlayerRanks.Add(1, 0);
        otherPlayerRanks.Add(2, 0);
        otherPlayerRanks.Add(3, 0);
        otherPlayerRanks.Add(4, 0);
        otherPlayerRanks.Add(5, 0);
        HurdleManager.Instance.StartGame(otherPlayerRanks);

        // Invoke takes the method name as a string, so renaming PlayGame stops the phase change
        // without a compile error.
        Invoke("PlayGame", 0.5f);
    }

    protected override void OnLeave()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void PlayGame()
    {
        PhaseManager.Instance.ChangePhase(CommonDefine.Phase.OfflineGame);
    }
}
