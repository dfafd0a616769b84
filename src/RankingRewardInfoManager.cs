/*
 * Holds plain ranking data with no logic. MyLeagueInfo stores a league id, a name and a level
 * min/max pair. RankingRewardInfo pairs a min/max condition range and freeset with a reward type,
 * key and value. RankingTierInfo adds a tier number, a name and a condition type string to the
 * same range and reward fields. Each constructor only copies its arguments.
 */
using UnityEngine;
using MelmeRen;

public class MyLeagueInfo 
{
	public int nID;
	public string strName;
	public int nLvMin;
	public int nLvMax;
	
	public MyLeagueInfo(int _nID, string _strName, int _nLvMin, int _nLvMax)
	{
		nID		= _nID		;
		strName	= _strName	;
		nLvMin	= _nLvMin	;
		nLvMax	= _nLvMax	;
	}
}
public class RankingRewardInfo 
{
    public short freeset;
    public long conditionValueMin;
    public long conditionValueMax;
    public RewardType rewardType;
    public int rewardKey;
    public long rewardValue;

    /// <summary>
    /// Leaves every field at zero, including the zero value of RewardType.
    /// </summary>
    public RankingRewardInfo() 
    { 
    }

    public RankingRewardInfo(short _freeset, long _conditionValueMin, long _conditionValueMax, RewardType _rewardType, int _rewardKey, long _rewardValue)
    {
        freeset = _freeset;
        conditionValueMin = _conditionValueMin;
        conditionValueMax = _conditionValueMax;
        rewardType = _rewardType;
        rewardKey = _rewardKey;
        rewardValue = _rewardValue;
    }
}

public class RankingTierInfo 
{
    public short tier;
    public string name;
    public long conditionValueMin;
    public long conditionValueMax;
    public RewardType rewardType;
    public int rewardKey;
    public long rewardValue;
    public string conditionType;

    public RankingTierInfo(short _tier, string _name, long _conditionValueMin, long _conditionValueMax, RewardType _rewardType, int _rewardKey, long _rewardValue, string _conditionType)
    {
        tier = _tier;
        name = _name;
        conditionValueMin = _conditionValueMin;
        conditionValueMax = _conditionValueMax;
        rewardType = _rewardType;
        rewardKey = _rewardKey;
        rewardValue = _rewardValue;
        conditionType = _conditionType;
    }
}
