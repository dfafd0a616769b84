// The protocol's data classes: public fields, declared in the order CMyMarshaler writes and reads them.
using System;
using System.Collections.Generic;

namespace MelmeRen
{
	/// <summary>
	/// m_btFrame is a single byte, so it carries only values from 0 to 255.
	/// </summary>
	[Marshaler.Marshaler]
	public class CGameRule
	{
		public byte m_btFrame;
	}

	[Marshaler.Marshaler]
	public class CAchievementInProgress
	{
		public int m_i32ID;
		public int m_i32Progress;
	}

	/// <summary>
	/// Gold and chips are 64-bit values, while level, experience, ticket, grade and ladder point
	/// are 32-bit.
	/// </summary>
	[Marshaler.Marshaler]
	public class CActorInfo
	{
		public int m_i32PID;
		public int m_i32Level;
		public string m_strName;
		public string m_strCountryCode;
		public int m_i32Exp;
		public int m_i32CurLevelMaxExp;
		public long m_i64Gold;
		public long m_i64Chip;
		public int m_i32Ticket;
		public int m_i32Grade;
		public int m_i32LadderPoint;
		public int m_i32EquipBallID;
		public int m_i32EquipPinID;
		public bool m_bNationalTeamMember;
		public int m_i32PlayTimeMin;
		public DateTime m_dtRefreshJackpotKingPlayTime;
	}

	/// <summary>
	/// Unlike CActorInfo, this carries the uid and Facebook uid, ranking tier, ranking, score and
	/// league IDs alongside the level and country.
	/// </summary>
	[Marshaler.Marshaler]
	public class CActorInfo_Opponent
	{
		public int m_i32PID;
		public string m_strUID;
		public string m_strFacebookUID;
		public bool m_bIsSwitchAccount;
		public string m_strNickName;
		public int m_i32Level;
		public string m_strCountryCode;
		public int m_i32GameCount_Won;
		public int m_i32GameCount_Total;
		public int m_i32WinPercentage;
		public int m_i32WinStreak;
		public int m_i32LocalWinStreak;
		public long m_i64TotalGainChip;
		public int m_i32Exp;
		public long m_i64Chip;
		public byte m_byteRankingTier;
		public int m_i32Ranking;
		public long m_i64Score;
		public byte m_btActorType;
		public int m_i32EquipPinID;
		public bool m_bNationalTeamMember;
		public int m_i32MainLeagueID;
		public int m_i32SubLeagueID;
	}

	/// <summary>
	/// Every component is a 16-bit short, so only values from -32768 to 32767 fit.
	/// CNewBowlingVector below keeps the three position components and has no rotation.
	/// </summary>
	[Marshaler.Marshaler]
	public class CBowlingVector
	{
		public short fPosX;
		public short fPosY;
		public short fPosZ;
		public short fRotX;
		public short fRotY;
		public short fRotZ;
	}

	[Marshaler.Marshaler]
	public class CNewBowlingVector
	{
		public short fPosX;
		public short fPosY;
		public short fPosZ;
	}

	/// <summary>
	/// The accept and block flags are bytes here, while FriendInfo holds them as bools.
	/// FriendManager looks friends up by uid, and FriendInfo sets isFacebookLogin from whether the
	/// Facebook id it is given is non-empty.
	/// </summary>
	[Marshaler.Marshaler]
	public class CFriendInfo
	{
		public string m_strUID;
		public int m_i32PID;
		public string m_strFacebookUID;
		public BowlingKingCommon.eFriendType m_eFriendType;
		public string m_strCountryCode;
		public byte m_btIsAccept;
		public byte m_btIsBlocked;
		public DateTime m_LastLoginTime;
	}

	/// <summary>
	/// Power, control and speed are single bytes, each 0 to 255.
	/// </summary>
	[Marshaler.Marshaler]
	public class CEquipBallInfo
	{
		public int m_i32BallID;
		public byte m_btPower;
		public byte m_btControl;
		public byte m_btSpeed;
	}

	/// <summary>
	/// CEquipPinInfo and CEquipLaneInfo have the same three fields in the same order but are
	/// separate types.
	/// </summary>
	[Marshaler.Marshaler]
	public class CEquipPinInfo
	{
		public int m_i32ID;
		public string m_strCollection;
		public bool m_bIsActive;
	}

	[Marshaler.Marshaler]
	public class CEquipLaneInfo
	{
		public int m_i32ID;
		public string m_strCollection;
		public bool m_bIsActive;
	}

	/// <summary>
	/// InGameItemType and IngameItemType number in-game items as CommonDefine.InGameItem does, and
	/// their comments describe those numbers as reward keys.
	/// </summary>
	[Marshaler.Marshaler]
	public class CReward
	{
		public RewardType Type;
		public int Key;
		public int Value;
	}

	/// <summary>
	/// Holds two nested CReward values, one for the tier and one for the ranking, alongside the
	/// league IDs and the win counts.
	/// </summary>
	[Marshaler.Marshaler]
	public class CRankingInfo
	{
		public RankingType Type;
		public RankingState State;
		public byte Tier;
		public long Score;
		public int Ranking;
		public CReward TierReward;
		public CReward RankingReward;
		public int i32MainLeagueID;
		public int i32SubLeagueID;
		public DateTime ClearTime;
		public int TotalGame;
		public int TotalWin;
	}

	[Marshaler.Marshaler]
	public class CRankingInfoByAI
	{
		public int PID;
		public byte Tier;
		public long Score;
		public int Ranking;
		public int i32MainLeagueID;
		public int i32SubLeagueID;
	}

	[Marshaler.Marshaler]
	public class CRankingUserData
	{
		public int UserPID;
		public string UserUID;
		public string CountryCode;
		public string Nick;
		public byte Tier;
		public int Ranking;
		public long Score;
		public long Score_Stage1;
		public long Score_Stage2;
		public string FacebookUID;
		public int TotalGame;
		public int TotalWin;
		public int TopWinStreak;
		public short Level;
		public int Exp;
		public DateTime ClearTime;
	}

	[Marshaler.Marshaler]
	public class CRankingUserHistory
	{
		public RankingType Type;
		public int SeasonNumber;
		public int UserPID;
		public string UserUID;
		public int Ranking;
		public long Score;
		public CReward RankingReward;
		public bool Recved;
		public bool IsNationalTeamMember;
		public int i32NationalTeamRanking;
		public int i32LeagueID;
		public int i32LeagueSubID;
		public short i16Level;
		public int i32TotalGame;
		public int i32TotalWin;
		public string CountryCode;
		public string Nick;
		public string FacebookUID;
	}

	[Marshaler.Marshaler]
	public class RankingSeasonInfo
	{
		public RankingType Type;
		public int SeasonNumber;
		public DateTime StartDate;
		public DateTime EndDate;
		public TimeSpan timeSpan;
		public int RewardFreeSet;
		public int RegistUserCount;
	}

	/// <summary>
	/// The sequence and fallen-pin count are single bytes; the ball and pin paths are strings, and
	/// the pin states are a list of bools.
	/// </summary>
	[Marshaler.Marshaler]
	public class AIFrameRecord
	{
		public byte btSequence;
		public byte btCurPinFallCnt;
		public string strBallPath;
		public string strPinPath;
		public List<bool> listPinState;
	}

	[Marshaler.Marshaler]
	public class CSearchPlayerInfo
	{
		public string strUID;
		public int i32PID;
		public string strNickName;
		public string strFacebookUID;
		public string strCountryCode;
	}

	/// <summary>
	/// nPort is an int, while Client.ChangeServer takes its port as a ushort, so only values from 0
	/// to 65535 pass to it unchanged.
	/// </summary>
	[Marshaler.Marshaler]
	public class CUserMatchingInfo
	{
		public string strOpponentUID;
		public int i32OpponentPID;
		public string strOpponentNickName;
		public string strOpponentFBUID;
		public string strOpponentCountryCode;
		public int i32StageID;
		public int i32RemainSec;
		public bool bIsChangeServer;
		public int i32ServerID;
		public string strServerIP;
		public int nPort;
	}

	[Marshaler.Marshaler]
	public class CNationalTeamMemberInfo
	{
		public int SeasonNumber;
		public int Ranking;
		public int PID;
		public string UID;
		public string NickName;
		public long Score;
		public string CountryCode;
	}

	/// <summary>
	/// The section ID and play step are single bytes, 0 to 255. HighLowManager keys its tables by
	/// the same section ID and play step, and a pair missing from those tables gives 0.
	/// </summary>
	[Marshaler.Marshaler]
	public class CNetHiLowDelearPlayInfo
	{
		public byte btCurSectionID;
		public byte btCurPlayStepNo;
		public int i32DealerCardNo;
	}

	[Marshaler.Marshaler]
	public class CNetHiLowGamblerPlayInfo
	{
		public byte btCurSectionID;
		public byte btCurPlayStepNo;
		public int i32GamblerCardNo;
		public bool bGamblerWin;
	}

	/// <summary>
	/// DicStageTSPresetID is keyed by a byte, so it holds at most 256 entries.
	/// </summary>
	[Marshaler.Marshaler]
	public class CNetWeeklyChallenge
	{
		public int i32ChallengeID;
		public int i32StageID;
		public int i32MissionGroupID;
		public Dictionary<byte, int> DicStageTSPresetID;
	}

	[Marshaler.Marshaler]
	public class CNetWeeklyChallengeState
	{
		public int i32ChallengeID;
		public bool bIsClear;
		public bool bIsRecvReward;
	}

	[Marshaler.Marshaler]
	public class CNetWeeklyChallengeFriendState
	{
		public int i32ChallengeID;
		public int i32PID;
		public string strUID;
	}

	/// <summary>
	/// GiftBoxManager keys its gift boxes by i64GiftIdx. A second box with the same index replaces
	/// the first, and RemoveGiftBox drops a box by that index.
	/// </summary>
	[Marshaler.Marshaler]
	public class CGiftBoxInfo
	{
		public long i64GiftIdx;
		public string strSenderUID;
		public bool bIsPester;
		public RewardType rewardType;
		public int i32ItemID;
		public int i32ItemCnt;
		public string strMessage;
		public bool bCanExpired;
		public DateTime dtExpireDate;
	}

	/// <summary>
	/// GiftBoxManager files each entry by rewardType into its stamina or chip table, keyed by
	/// strFriendUID; other reward types are dropped, and a later entry for the same uid replaces
	/// the earlier one. Sending to or asking that friend is allowed again once dtExpireDate is at
	/// or before SelroTo.ServerTime. For example, an expiry of 12:00 blocks the friend at 11:59
	/// server time and allows them at 12:00.
	/// </summary>
	[Marshaler.Marshaler]
	public class CGiftBoxHistory
	{
		public string strFriendUID;
		public RewardType rewardType;
		public DateTime dtExpireDate;
	}

	/// <summary>
	/// listUserPID lists the players of the league by PID.
	/// </summary>
	[Marshaler.Marshaler]
	public class RankingMyLeague
	{
		public int i32LeagueMainID;
		public int i32LeagueSubID;
		public List<int> listUserPID;
	}

	[Marshaler.Marshaler]
	public class CCashShopEventInfo
	{
		public int i32ProductID;
		public DateTime dtStartTime;
		public DateTime dtEndTime;
	}

	/// <summary>
	/// The _CS statistics classes each carry the stage ID with their play, clear or win counts.
	/// </summary>
	[Marshaler.Marshaler]
	public class CPCStatistics_CS
	{
		public int i32StageID;
	}

	[Marshaler.Marshaler]
	public class CPCWeeklyChallengeStatistics_CS
	{
		public int i32PlayCnt;
		public int i32ClearCnt;
		public int i32StageID;
	}

	[Marshaler.Marshaler]
	public class CPCFriendBattleStatistics_CS
	{
		public int i32PlayCnt;
		public int i32WinCnt;
		public int i32StageID;
	}

	[Marshaler.Marshaler]
	public class CPCNormalBattleStatistics_CS
	{
		public int i32TotalPlayCnt;
		public int i32TotalWinCnt;
		public int i32PlayCntWithAI;
		public int i32WinCntToAI;
		public int i32StageID;
	}

	/// <summary>
	/// Score is 64-bit and level is 16-bit, as in CRankingUserData.
	/// </summary>
	[Marshaler.Marshaler]
	public class CRankingScoreInfo
	{
		public RankingType eType;
		public int i32PID;
		public string strUID;
		public string strCountryCode;
		public string strNickName;
		public long i64Score;
		public string strFacebookUID;
		public short i16Level;
		public int i32Exp;
		public DateTime dtClearTime;
		public bool bViewReward;
	}
}
