/*
 * Ranking, reward and roulette enums. Five of the seven carry the Marshaler attribute;
 * RankingState and RewardCategory do not. RankingType.Max 5 and RankingStageType.Cnt 1 count the
 * members from 0 upward.
 */
namespace MelmeRen {
    [Marshaler.Marshaler]
    public enum RankingListResultType {
        /// <summary>
        /// Success is 1, not 0, so a zero default reads as None.
        /// </summary>
        None                    = 0,
        Successed               = 1,
        NotFoundRankingServer   = 2,
        RangeOver               = 3,
        WillNotStarted          = 4,
        ZeroRows                = 5,
    }

    [Marshaler.Marshaler]
    public enum RankingStageType {
        Invalid = -1,
        Normal  = 0,
        Cnt     = 1,
    }

    public enum RankingState {
        None            = 0,
        Started         = 1,
        Unregistered    = 2,
        EndOf           = 3,
        End             = 4,
        Preparation     = 5,
    }

    [Marshaler.Marshaler]
    public enum RankingType {
        None    = -1,
        Single  = 0,
        Friend  = 1,
        Global  = 2,
        Country = 3,
        League  = 4,
        Max     = 5,
    }

    public enum RewardCategory {
        None            = 0,
        Ranking         = 1,
        Roulette        = 2,
        WeeklyChallenge = 3,
        GiftBox         = 4,
    }

    [Marshaler.Marshaler]
    public enum RewardType {
        /// <summary>
        /// Null -1 and None 0 are separate members. default(RewardType) is None, so Null appears
        /// only when set explicitly.
        /// </summary>
        Null    = -1,
        None    = 0,
        Chip    = 1,
        Ticket  = 2,
        Cash    = 3,
        Ball    = 4,
        Item    = 5,
        Diamond = 6,
        Stamina = 7,
        Gift    = 8,
    }

    [Marshaler.Marshaler]
    public enum RouletteResultType {
        None                            = 0,
        Successed                       = 1,
        NotFound_SubtractingTheCount    = 2,
        LackOfCount                     = 3,
        NotFound_RewardInfo             = 4,
        Inability_Sbtraction            = 5,
        Payment_Failure                 = 6,
    }
}
