/*
 * Holds one effect table row: id, name, use count, numeric and rate values, execution probability,
 * icon file name, spawn object ID, duration and description.
 */
using UnityEngine;

public class EffectInfo
{
    public int nEffectID;
    public string strName;

    /// <summary>
    /// EffectManager.SetInGameSkillCount overwrites this on per-player copies.
    /// </summary>
    public int nUseCnt;
    public int nNumValue;
    public int nRateValue;
    public int nExecProbRate;
    public string strSpriteIconFileName;
    public int nSpawnObjectID;

    public int nDuration;
    public string strDescription = string.Empty;

    //StageType에따라 다른 값을 적용하기 위해 복사 생성자 추가
    public EffectInfo(EffectInfo _EffectInfo)
    {
        // Copies every field, so a per-player copy made by EffectManager can change without
        // touching the shared table entry held by EffectInfoManager.
        nEffectID = _EffectInfo.nEffectID;
        strName = _EffectInfo.strName;

        nUseCnt = _EffectInfo.nUseCnt;

        nNumValue = _EffectInfo.nNumValue;

        nRateValue = _EffectInfo.nRateValue;

        nExecProbRate = _EffectInfo.nExecProbRate;

        strSpriteIconFileName = _EffectInfo.strSpriteIconFileName;
        nSpawnObjectID = _EffectInfo.nSpawnObjectID;

        nDuration = _EffectInfo.nDuration;

        strDescription = _EffectInfo.strDescription;
    }

    public EffectInfo(int _id, string _name, int _UseCnt, int _NumValue, int _RateValue, int _ExecProbRate, string _SpriteIconFileName, int _SpawnObjectID, int _Duration, string _strDescription)
    {
        nEffectID = _id;
        strName = _name;

        nUseCnt = _UseCnt;

        nNumValue = _NumValue;

        nRateValue = _RateValue;

        nExecProbRate = _ExecProbRate;

        strSpriteIconFileName = _SpriteIconFileName;
        nSpawnObjectID = _SpawnObjectID;

        nDuration = _Duration;

        strDescription = _strDescription;
    }
}
