/*
 * Ranking tiers from Unranked 0 to GrandMaster 5; Max 6 counts them.
 */
using UnityEngine;


public enum RankingTierSection : int
{
    Unranked = 0,
    Amateur = 1,
    SemiPro = 2,
    Pro = 3,
    Master = 4,
    GrandMaster = 5,
    Max = 6,
}
