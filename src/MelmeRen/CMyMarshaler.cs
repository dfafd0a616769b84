using System;
using System.Collections.Generic;


namespace MelmeRen
{
	using Nettention.Proud;
	// 프로토콜 마샬러들
	public class CMyMarshaler : Marshaler
	{
		/// <summary>
		/// CMyMarshaler adds static Read/Write overloads for this protocol's structs, enums and
		/// collections on top of Marshaler. Overload resolution on the value's declared type picks
		/// the encoding. There is no field tag or length between fields, so every Read must consume
		/// exactly what its matching Write produced, field by field and in the same order, or
		/// everything after the first mismatch is misread.
		/// </summary>
		public CMyMarshaler() { }
		// 사용자가 선언한 구조체 Read 함수들
		public static bool Read(Nettention.Proud.Message msg, out CGameRule value)
		{
			// CGameRule has a single field, m_btFrame. The object is created before reading so the
			// out parameter is assigned even when the read stops.
			value = new CGameRule();

			if(!msg.Read(out value.m_btFrame)) { return false; }

			return false;
		}
		public static bool Read(Nettention.Proud.Message msg, out List<CGameRule> values)
		{
			values = new List<CGameRule>();
			int nCount = 0;
			// ReadScalar fills the count. Zero or a negative number makes the loop run no times,
			// giving an empty list, never null.
			msg.ReadScalar(ref nCount);
			// Elements follow one another with no per-element length. Each must consume exactly
			// what the single-value Write produced, or every later element shifts.
			for(int i = 0; i<nCount; i++)
			{
				CGameRule value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		public static void Write(Nettention.Proud.Message msg, CGameRule value)
		{
			// The single field here is what Read expects. Adding a field to CGameRule means adding
			// it to both methods at the same position.
			msg.Write(value.m_btFrame);
		}
		public static void Write(Nettention.Proud.Message msg, List<CGameRule> values)
		{
			// The count comes from the list itself, so a null list throws before anything is
			// written. An empty list writes only the count, 0.
			int nCount = values.Count;
			// Counts are written with WriteScalar and must be read back with ReadScalar. Pairing
			// either with plain Write or Read would misalign everything after the count.
			msg.WriteScalar(nCount);
			foreach(CGameRule value in values)
			{
				// Each element goes through the single-value Write, so this list format changes
				// whenever that struct's fields change.
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CAchievementInProgress가 다음과 같이 선언됨[m_i32ID(i32ID), m_i32Progress(i32Progress)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CAchievementInProgress value)
		{
			// Two fields, ID then progress. A swap on one side only would go unnoticed as long as
			// both fields share a type, because neither read would fail.
			value = new CAchievementInProgress();

			if(!msg.Read(out value.m_i32ID)) { return false; }
			if(!msg.Read(out value.m_i32Progress)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CAchievementInProgress[]가 다음과 같이 선언됨[m_i32ID(i32ID), m_i32Progress(i32Progress)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CAchievementInProgress> values)
		{
			values = new List<CAchievementInProgress>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CAchievementInProgress value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CAchievementInProgress가 다음과 같이 선언됨[m_i32ID(i32ID), m_i32Progress(i32Progress)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CAchievementInProgress value)
		{
			// The order must stay ID then progress to match Read.
			msg.Write(value.m_i32ID);
			msg.Write(value.m_i32Progress);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CAchievementInProgress[]가 다음과 같이 선언됨[m_i32ID(i32ID), m_i32Progress(i32Progress)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CAchievementInProgress> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CAchievementInProgress value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo가 다음과 같이 선언됨[m_i32PID(i32PID), m_i32Level(i32Level), m_strName(strName), m_strCountryCode(strCountryCode), m_i32Exp(i32Exp), m_i32CurLevelMaxExp(i32CurLevelMaxExp), m_i64Gold(i64Gold), m_i64Chip(i64Chip), m_i32Ticket(i32Ticket), m_i32Grade(i32Grade), m_i32LadderPoint(i32LadderPoint), m_i32EquipBallID(i32EquipBallID), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32PlayTimeMin(i32PlayTimeMin), m_dtRefreshJackpotKingPlayTime(RefreshJackpotKingPlayTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CActorInfo value)
		{
			// CActorInfo reads fifteen fields through msg.Read, then one more through an overload
			// of this class chosen by the field's declared type. A failing read returns with the
			// earlier fields filled and the rest left at their defaults.
			value = new CActorInfo();

			if(!msg.Read(out value.m_i32PID)) { return false; }
			if(!msg.Read(out value.m_i32Level)) { return false; }
			// Name and country code are strings between numeric fields. A string encoding mismatch
			// shifts every numeric field after them.
			if(!msg.Read(out value.m_strName)) { return false; }
			if(!msg.Read(out value.m_strCountryCode)) { return false; }
			if(!msg.Read(out value.m_i32Exp)) { return false; }
			if(!msg.Read(out value.m_i32CurLevelMaxExp)) { return false; }
			if(!msg.Read(out value.m_i64Gold)) { return false; }
			if(!msg.Read(out value.m_i64Chip)) { return false; }
			if(!msg.Read(out value.m_i32Ticket)) { return false; }
			if(!msg.Read(out value.m_i32Grade)) { return false; }
			if(!msg.Read(out value.m_i32LadderPoint)) { return false; }
			if(!msg.Read(out value.m_i32EquipBallID)) { return false; }
			if(!msg.Read(out value.m_i32EquipPinID)) { return false; }
			if(!msg.Read(out value.m_bNationalTeamMember)) { return false; }
			if(!msg.Read(out value.m_i32PlayTimeMin)) { return false; }
			// m_dtRefreshJackpotKingPlayTime comes last and goes through a typed overload. Its
			// writer must be the matching overload for the same type.
			Read(msg, out value.m_dtRefreshJackpotKingPlayTime);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo[]가 다음과 같이 선언됨[m_i32PID(i32PID), m_i32Level(i32Level), m_strName(strName), m_strCountryCode(strCountryCode), m_i32Exp(i32Exp), m_i32CurLevelMaxExp(i32CurLevelMaxExp), m_i64Gold(i64Gold), m_i64Chip(i64Chip), m_i32Ticket(i32Ticket), m_i32Grade(i32Grade), m_i32LadderPoint(i32LadderPoint), m_i32EquipBallID(i32EquipBallID), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32PlayTimeMin(i32PlayTimeMin), m_dtRefreshJackpotKingPlayTime(RefreshJackpotKingPlayTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CActorInfo> values)
		{
			values = new List<CActorInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CActorInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo가 다음과 같이 선언됨[m_i32PID(i32PID), m_i32Level(i32Level), m_strName(strName), m_strCountryCode(strCountryCode), m_i32Exp(i32Exp), m_i32CurLevelMaxExp(i32CurLevelMaxExp), m_i64Gold(i64Gold), m_i64Chip(i64Chip), m_i32Ticket(i32Ticket), m_i32Grade(i32Grade), m_i32LadderPoint(i32LadderPoint), m_i32EquipBallID(i32EquipBallID), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32PlayTimeMin(i32PlayTimeMin), m_dtRefreshJackpotKingPlayTime(RefreshJackpotKingPlayTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CActorInfo value)
		{
			// Write mirrors Read field for field. A new field has to go in at the same position in
			// both, and in the list comment above them, or old and new peers disagree from that
			// field on.
			msg.Write(value.m_i32PID);
			msg.Write(value.m_i32Level);
			msg.Write(value.m_strName);
			msg.Write(value.m_strCountryCode);
			msg.Write(value.m_i32Exp);
			msg.Write(value.m_i32CurLevelMaxExp);
			msg.Write(value.m_i64Gold);
			msg.Write(value.m_i64Chip);
			msg.Write(value.m_i32Ticket);
			msg.Write(value.m_i32Grade);
			msg.Write(value.m_i32LadderPoint);
			msg.Write(value.m_i32EquipBallID);
			msg.Write(value.m_i32EquipPinID);
			msg.Write(value.m_bNationalTeamMember);
			msg.Write(value.m_i32PlayTimeMin);
			// The last field is written by the typed overload that pairs with the reader used for
			// it in Read.
			Write(msg, value.m_dtRefreshJackpotKingPlayTime);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo[]가 다음과 같이 선언됨[m_i32PID(i32PID), m_i32Level(i32Level), m_strName(strName), m_strCountryCode(strCountryCode), m_i32Exp(i32Exp), m_i32CurLevelMaxExp(i32CurLevelMaxExp), m_i64Gold(i64Gold), m_i64Chip(i64Chip), m_i32Ticket(i32Ticket), m_i32Grade(i32Grade), m_i32LadderPoint(i32LadderPoint), m_i32EquipBallID(i32EquipBallID), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32PlayTimeMin(i32PlayTimeMin), m_dtRefreshJackpotKingPlayTime(RefreshJackpotKingPlayTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CActorInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CActorInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo_Opponent가 다음과 같이 선언됨[m_i32PID(i32PID), m_strUID(strUID), m_strFacebookUID(strFacebookUID), m_bIsSwitchAccount(bIsSwitchAccount), m_strNickName(strNickName), m_i32Level(i32Level), m_strCountryCode(strCountryCode), m_i32GameCount_Won(i32GameCount_Won), m_i32GameCount_Total(i32GameCount_Total), m_i32WinPercentage(i32WinPercentage), m_i32WinStreak(i32WinStreak), m_i32LocalWinStreak(i32LocalWinStreak), m_i64TotalGainChip(i64TotalGainChip), m_i32Exp(i32Exp), m_i64Chip(i64Chip), m_byteRankingTier(byteRankingTier), m_i32Ranking(i32Ranking), m_i64Score(i64Score), m_btActorType(btActorType), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32MainLeagueID(i32MainLeagueID), m_i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CActorInfo_Opponent value)
		{
			// CActorInfo_Opponent reads 23 fields in a fixed order, all through msg.Read, with no
			// enum validation and no nested types.
			value = new CActorInfo_Opponent();

			if(!msg.Read(out value.m_i32PID)) { return false; }
			// UID and Facebook UID are adjacent strings. Swapping them on one side would not fail;
			// the values would just change places.
			if(!msg.Read(out value.m_strUID)) { return false; }
			if(!msg.Read(out value.m_strFacebookUID)) { return false; }
			if(!msg.Read(out value.m_bIsSwitchAccount)) { return false; }
			if(!msg.Read(out value.m_strNickName)) { return false; }
			if(!msg.Read(out value.m_i32Level)) { return false; }
			if(!msg.Read(out value.m_strCountryCode)) { return false; }
			if(!msg.Read(out value.m_i32GameCount_Won)) { return false; }
			if(!msg.Read(out value.m_i32GameCount_Total)) { return false; }
			// m_i32WinPercentage is taken as sent. Nothing here derives it from the won and total
			// counts, so the sender decides its scale.
			if(!msg.Read(out value.m_i32WinPercentage)) { return false; }
			if(!msg.Read(out value.m_i32WinStreak)) { return false; }
			if(!msg.Read(out value.m_i32LocalWinStreak)) { return false; }
			if(!msg.Read(out value.m_i64TotalGainChip)) { return false; }
			if(!msg.Read(out value.m_i32Exp)) { return false; }
			if(!msg.Read(out value.m_i64Chip)) { return false; }
			if(!msg.Read(out value.m_byteRankingTier)) { return false; }
			if(!msg.Read(out value.m_i32Ranking)) { return false; }
			if(!msg.Read(out value.m_i64Score)) { return false; }
			if(!msg.Read(out value.m_btActorType)) { return false; }
			if(!msg.Read(out value.m_i32EquipPinID)) { return false; }
			if(!msg.Read(out value.m_bNationalTeamMember)) { return false; }
			if(!msg.Read(out value.m_i32MainLeagueID)) { return false; }
			if(!msg.Read(out value.m_i32SubLeagueID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo_Opponent[]가 다음과 같이 선언됨[m_i32PID(i32PID), m_strUID(strUID), m_strFacebookUID(strFacebookUID), m_bIsSwitchAccount(bIsSwitchAccount), m_strNickName(strNickName), m_i32Level(i32Level), m_strCountryCode(strCountryCode), m_i32GameCount_Won(i32GameCount_Won), m_i32GameCount_Total(i32GameCount_Total), m_i32WinPercentage(i32WinPercentage), m_i32WinStreak(i32WinStreak), m_i32LocalWinStreak(i32LocalWinStreak), m_i64TotalGainChip(i64TotalGainChip), m_i32Exp(i32Exp), m_i64Chip(i64Chip), m_byteRankingTier(byteRankingTier), m_i32Ranking(i32Ranking), m_i64Score(i64Score), m_btActorType(btActorType), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32MainLeagueID(i32MainLeagueID), m_i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CActorInfo_Opponent> values)
		{
			values = new List<CActorInfo_Opponent>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CActorInfo_Opponent value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo_Opponent가 다음과 같이 선언됨[m_i32PID(i32PID), m_strUID(strUID), m_strFacebookUID(strFacebookUID), m_bIsSwitchAccount(bIsSwitchAccount), m_strNickName(strNickName), m_i32Level(i32Level), m_strCountryCode(strCountryCode), m_i32GameCount_Won(i32GameCount_Won), m_i32GameCount_Total(i32GameCount_Total), m_i32WinPercentage(i32WinPercentage), m_i32WinStreak(i32WinStreak), m_i32LocalWinStreak(i32LocalWinStreak), m_i64TotalGainChip(i64TotalGainChip), m_i32Exp(i32Exp), m_i64Chip(i64Chip), m_byteRankingTier(byteRankingTier), m_i32Ranking(i32Ranking), m_i64Score(i64Score), m_btActorType(btActorType), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32MainLeagueID(i32MainLeagueID), m_i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CActorInfo_Opponent value)
		{
			// The writer order must match the 23 reads in Read exactly.
			msg.Write(value.m_i32PID);
			msg.Write(value.m_strUID);
			msg.Write(value.m_strFacebookUID);
			msg.Write(value.m_bIsSwitchAccount);
			msg.Write(value.m_strNickName);
			msg.Write(value.m_i32Level);
			msg.Write(value.m_strCountryCode);
			msg.Write(value.m_i32GameCount_Won);
			msg.Write(value.m_i32GameCount_Total);
			msg.Write(value.m_i32WinPercentage);
			msg.Write(value.m_i32WinStreak);
			msg.Write(value.m_i32LocalWinStreak);
			msg.Write(value.m_i64TotalGainChip);
			msg.Write(value.m_i32Exp);
			msg.Write(value.m_i64Chip);
			msg.Write(value.m_byteRankingTier);
			msg.Write(value.m_i32Ranking);
			msg.Write(value.m_i64Score);
			msg.Write(value.m_btActorType);
			msg.Write(value.m_i32EquipPinID);
			msg.Write(value.m_bNationalTeamMember);
			msg.Write(value.m_i32MainLeagueID);
			msg.Write(value.m_i32SubLeagueID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CActorInfo_Opponent[]가 다음과 같이 선언됨[m_i32PID(i32PID), m_strUID(strUID), m_strFacebookUID(strFacebookUID), m_bIsSwitchAccount(bIsSwitchAccount), m_strNickName(strNickName), m_i32Level(i32Level), m_strCountryCode(strCountryCode), m_i32GameCount_Won(i32GameCount_Won), m_i32GameCount_Total(i32GameCount_Total), m_i32WinPercentage(i32WinPercentage), m_i32WinStreak(i32WinStreak), m_i32LocalWinStreak(i32LocalWinStreak), m_i64TotalGainChip(i64TotalGainChip), m_i32Exp(i32Exp), m_i64Chip(i64Chip), m_byteRankingTier(byteRankingTier), m_i32Ranking(i32Ranking), m_i64Score(i64Score), m_btActorType(btActorType), m_i32EquipPinID(i32EquipPinID), m_bNationalTeamMember(bNationalTeamMember), m_i32MainLeagueID(i32MainLeagueID), m_i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CActorInfo_Opponent> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CActorInfo_Opponent value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CBowlingVector가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ), fRotX(fRotX), fRotY(fRotY), fRotZ(fRotZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CBowlingVector value)
		{
			// CBowlingVector carries six fields: position X, Y, Z, then rotation X, Y, Z.
			value = new CBowlingVector();

			if(!msg.Read(out value.fPosX)) { return false; }
			if(!msg.Read(out value.fPosY)) { return false; }
			if(!msg.Read(out value.fPosZ)) { return false; }
			if(!msg.Read(out value.fRotX)) { return false; }
			if(!msg.Read(out value.fRotY)) { return false; }
			if(!msg.Read(out value.fRotZ)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CBowlingVector[]가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ), fRotX(fRotX), fRotY(fRotY), fRotZ(fRotZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CBowlingVector> values)
		{
			values = new List<CBowlingVector>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CBowlingVector value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CBowlingVector가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ), fRotX(fRotX), fRotY(fRotY), fRotZ(fRotZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CBowlingVector value)
		{
			// Position goes out before rotation, matching Read.
			msg.Write(value.fPosX);
			msg.Write(value.fPosY);
			msg.Write(value.fPosZ);
			msg.Write(value.fRotX);
			msg.Write(value.fRotY);
			msg.Write(value.fRotZ);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CBowlingVector[]가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ), fRotX(fRotX), fRotY(fRotY), fRotZ(fRotZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CBowlingVector> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CBowlingVector value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNewBowlingVector가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNewBowlingVector value)
		{
			// CNewBowlingVector carries only the three position fields. A CBowlingVector stream
			// read as this type would take the first three values and leave the three rotation
			// values unread.
			value = new CNewBowlingVector();

			if(!msg.Read(out value.fPosX)) { return false; }
			if(!msg.Read(out value.fPosY)) { return false; }
			if(!msg.Read(out value.fPosZ)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNewBowlingVector[]가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNewBowlingVector> values)
		{
			values = new List<CNewBowlingVector>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNewBowlingVector value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNewBowlingVector가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNewBowlingVector value)
		{
			// Three values only. This layout is not interchangeable with CBowlingVector's six.
			msg.Write(value.fPosX);
			msg.Write(value.fPosY);
			msg.Write(value.fPosZ);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNewBowlingVector[]가 다음과 같이 선언됨[fPosX(fPosX), fPosY(fPosY), fPosZ(fPosZ)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNewBowlingVector> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNewBowlingVector value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CFriendInfo가 다음과 같이 선언됨[m_strUID(strUID), m_i32PID(i32PID), m_strFacebookUID(strFacebookUID), m_eFriendType(eFriendType), m_strCountryCode(strCountryCode), m_btIsAccept(btIsAccept), m_btIsBlocked(btIsBlocked), m_LastLoginTime(LastLoginTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CFriendInfo value)
		{
			// CFriendInfo has eight fields. Only the friend type is range-checked, and the last
			// field goes through a typed overload.
			value = new CFriendInfo();

			if(!msg.Read(out value.m_strUID)) { return false; }
			if(!msg.Read(out value.m_i32PID)) { return false; }
			if(!msg.Read(out value.m_strFacebookUID)) { return false; }
			int eFriendType_out = 0;
			// The enum travels as an int. IsDefined rejects numbers that name no member of
			// eFriendType; the read then stops with m_eFriendType at its default, and the country
			// code and the fields after it are never read.
			if(!msg.Read(out eFriendType_out) || !Enum.IsDefined(typeof(BowlingKingCommon.eFriendType), eFriendType_out)) { return false; }
			// The cast happens only after the IsDefined check, so m_eFriendType never holds an
			// undeclared value coming from the wire.
			value.m_eFriendType = (BowlingKingCommon.eFriendType)eFriendType_out;
			if(!msg.Read(out value.m_strCountryCode)) { return false; }
			if(!msg.Read(out value.m_btIsAccept)) { return false; }
			if(!msg.Read(out value.m_btIsBlocked)) { return false; }
			// m_LastLoginTime comes last, read by the overload that matches its declared type.
			Read(msg, out value.m_LastLoginTime);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CFriendInfo[]가 다음과 같이 선언됨[m_strUID(strUID), m_i32PID(i32PID), m_strFacebookUID(strFacebookUID), m_eFriendType(eFriendType), m_strCountryCode(strCountryCode), m_btIsAccept(btIsAccept), m_btIsBlocked(btIsBlocked), m_LastLoginTime(LastLoginTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CFriendInfo> values)
		{
			values = new List<CFriendInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CFriendInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CFriendInfo가 다음과 같이 선언됨[m_strUID(strUID), m_i32PID(i32PID), m_strFacebookUID(strFacebookUID), m_eFriendType(eFriendType), m_strCountryCode(strCountryCode), m_btIsAccept(btIsAccept), m_btIsBlocked(btIsBlocked), m_LastLoginTime(LastLoginTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CFriendInfo value)
		{
			msg.Write(value.m_strUID);
			msg.Write(value.m_i32PID);
			msg.Write(value.m_strFacebookUID);
			// Only the member's number is sent. Renumbering or reordering eFriendType changes what
			// peers decode even if the names stay the same.
			msg.Write((int)value.m_eFriendType);
			msg.Write(value.m_strCountryCode);
			msg.Write(value.m_btIsAccept);
			msg.Write(value.m_btIsBlocked);
			// The last field must be written by the typed overload that pairs with the one in
			// Read.
			Write(msg, value.m_LastLoginTime);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CFriendInfo[]가 다음과 같이 선언됨[m_strUID(strUID), m_i32PID(i32PID), m_strFacebookUID(strFacebookUID), m_eFriendType(eFriendType), m_strCountryCode(strCountryCode), m_btIsAccept(btIsAccept), m_btIsBlocked(btIsBlocked), m_LastLoginTime(LastLoginTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CFriendInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CFriendInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipBallInfo가 다음과 같이 선언됨[m_i32BallID(BallID), m_btPower(btPower), m_btControl(btControl), m_btSpeed(btSpeed)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CEquipBallInfo value)
		{
			// CEquipBallInfo: ball ID followed by three stat fields, power, control and speed, in
			// that order.
			value = new CEquipBallInfo();

			if(!msg.Read(out value.m_i32BallID)) { return false; }
			if(!msg.Read(out value.m_btPower)) { return false; }
			if(!msg.Read(out value.m_btControl)) { return false; }
			if(!msg.Read(out value.m_btSpeed)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipBallInfo[]가 다음과 같이 선언됨[m_i32BallID(BallID), m_btPower(btPower), m_btControl(btControl), m_btSpeed(btSpeed)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CEquipBallInfo> values)
		{
			values = new List<CEquipBallInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CEquipBallInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipBallInfo가 다음과 같이 선언됨[m_i32BallID(BallID), m_btPower(btPower), m_btControl(btControl), m_btSpeed(btSpeed)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CEquipBallInfo value)
		{
			// Stats are written in the same power, control, speed order Read expects. A reorder
			// swaps stats without any read failing.
			msg.Write(value.m_i32BallID);
			msg.Write(value.m_btPower);
			msg.Write(value.m_btControl);
			msg.Write(value.m_btSpeed);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipBallInfo[]가 다음과 같이 선언됨[m_i32BallID(BallID), m_btPower(btPower), m_btControl(btControl), m_btSpeed(btSpeed)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CEquipBallInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CEquipBallInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipPinInfo가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CEquipPinInfo value)
		{
			// CEquipPinInfo has the same three-field layout as CEquipLaneInfo: ID, collection
			// string, active flag. The two encode identically, and only the declared type decides
			// which one a stream is read as.
			value = new CEquipPinInfo();

			if(!msg.Read(out value.m_i32ID)) { return false; }
			if(!msg.Read(out value.m_strCollection)) { return false; }
			if(!msg.Read(out value.m_bIsActive)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipPinInfo[]가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CEquipPinInfo> values)
		{
			values = new List<CEquipPinInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CEquipPinInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipPinInfo가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CEquipPinInfo value)
		{
			msg.Write(value.m_i32ID);
			msg.Write(value.m_strCollection);
			msg.Write(value.m_bIsActive);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipPinInfo[]가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CEquipPinInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CEquipPinInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipLaneInfo가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CEquipLaneInfo value)
		{
			// Same layout as CEquipPinInfo. A change to one does not change the other, so the two
			// can drift apart.
			value = new CEquipLaneInfo();

			if(!msg.Read(out value.m_i32ID)) { return false; }
			if(!msg.Read(out value.m_strCollection)) { return false; }
			if(!msg.Read(out value.m_bIsActive)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipLaneInfo[]가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CEquipLaneInfo> values)
		{
			values = new List<CEquipLaneInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CEquipLaneInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipLaneInfo가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CEquipLaneInfo value)
		{
			msg.Write(value.m_i32ID);
			msg.Write(value.m_strCollection);
			msg.Write(value.m_bIsActive);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CEquipLaneInfo[]가 다음과 같이 선언됨[m_i32ID(i32ID), m_strCollection(strCollection), m_bIsActive(bIsActive)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CEquipLaneInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CEquipLaneInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 열거자 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RankingType가 다음과 같이 선언됨[Single, Couple, TIER_SIZE]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RankingType value)
		{
			// The out parameter must be assigned on every path. Single is what callers get when
			// the int is missing or names no declared member.
			value = RankingType.Single;
			int value_out = 0;
			// IsDefined checks against the members declared in this build. A peer built with a
			// longer member list can send a number that stops this read.
			if(!msg.Read(out value_out) || !Enum.IsDefined(typeof(RankingType), value_out)) { return false; }
			value = (RankingType)value_out;

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RankingType[]가 다음과 같이 선언됨[Single, Couple, TIER_SIZE]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RankingType> values)
		{
			values = new List<RankingType>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RankingType value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 열거자 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RankingType가 다음과 같이 선언됨[Single, Couple, TIER_SIZE]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RankingType value)
		{
			// The int cast puts the member's number on the wire, not its name, so both peers must
			// agree on the numbering.
			msg.Write((int)value);
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RankingType[]가 다음과 같이 선언됨[Single, Couple, TIER_SIZE]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RankingType> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RankingType value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 열거자 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RankingStageType가 다음과 같이 선언됨[Normal, ScrambleCard, Lunacy]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RankingStageType value)
		{
			// Normal is the value left in place when the read stops early, so callers cannot tell
			// a failed read from a real Normal by the value alone.
			value = RankingStageType.Normal;
			int value_out = 0;
			// A number outside the declared members of RankingStageType stops the read here.
			if(!msg.Read(out value_out) || !Enum.IsDefined(typeof(RankingStageType), value_out)) { return false; }
			value = (RankingStageType)value_out;

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RankingStageType[]가 다음과 같이 선언됨[Normal, ScrambleCard, Lunacy]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RankingStageType> values)
		{
			values = new List<RankingStageType>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RankingStageType value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 열거자 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RankingStageType가 다음과 같이 선언됨[Normal, ScrambleCard, Lunacy]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RankingStageType value)
		{
			// The member's number goes on the wire. Inserting a member ahead of existing ones
			// shifts the numbers of those after it unless they have explicit values.
			msg.Write((int)value);
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RankingStageType[]가 다음과 같이 선언됨[Normal, ScrambleCard, Lunacy]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RankingStageType> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RankingStageType value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 열거자 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RewardType가 다음과 같이 선언됨[None, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RewardType value)
		{
			// None is the fallback value when the int is missing or undefined.
			value = RewardType.None;
			int value_out = 0;
			// An undefined RewardType number stops the read. The struct readers for CReward,
			// CGiftBoxInfo and CGiftBoxHistory apply the same check to their reward type fields.
			if(!msg.Read(out value_out) || !Enum.IsDefined(typeof(RewardType), value_out)) { return false; }
			value = (RewardType)value_out;

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RewardType[]가 다음과 같이 선언됨[None, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RewardType> values)
		{
			values = new List<RewardType>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RewardType value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 열거자 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RewardType가 다음과 같이 선언됨[None, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RewardType value)
		{
			// RewardType is sent as its number. CReward and the gift box structs also cast it to
			// int inline, so a change to the numbering affects all of them at once.
			msg.Write((int)value);
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RewardType[]가 다음과 같이 선언됨[None, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RewardType> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RewardType value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CReward가 다음과 같이 선언됨[Type(enum RewardType), Key(int), Value(int)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CReward value)
		{
			// CReward: Type, which is enum-checked, then Key and Value. What Key and Value mean
			// depends on Type, and this reader does not check that pairing.
			value = new CReward();

			int Type_out = 0;
			// Type is checked before Key and Value are read. An undefined reward type leaves Key
			// and Value at their defaults.
			if(!msg.Read(out Type_out) || !Enum.IsDefined(typeof(RewardType), Type_out)) { return false; }
			value.Type = (RewardType)Type_out;
			if(!msg.Read(out value.Key)) { return false; }
			if(!msg.Read(out value.Value)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CReward[]가 다음과 같이 선언됨[Type(enum RewardType), Key(int), Value(int)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CReward> values)
		{
			values = new List<CReward>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CReward value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CReward가 다음과 같이 선언됨[Type(enum RewardType), Key(int), Value(int)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CReward value)
		{
			// Type goes out as its int number, the form the validated read in Read expects.
			msg.Write((int)value.Type);
			msg.Write(value.Key);
			msg.Write(value.Value);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CReward[]가 다음과 같이 선언됨[Type(enum RewardType), Key(int), Value(int)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CReward> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CReward value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfo가 다음과 같이 선언됨[Type(enum RankingType), State(enum RankingState), Tier(uint8), Score(int64), Ranking(int), TierReward(CReward), RankingReward(CReward), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID), ClearTime(ClearTime), TotalGame(i32TotalGame), TotalWin(i32TotalWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CRankingInfo value)
		{
			// CRankingInfo has twelve fields, two enum-checked and three read through typed
			// overloads (two CReward and ClearTime).
			value = new CRankingInfo();

			int Type_out = 0;
			// Type and State are both validated against their declared members. A failure on
			// either stops the read before Tier.
			if(!msg.Read(out Type_out) || !Enum.IsDefined(typeof(RankingType), Type_out)) { return false; }
			value.Type = (RankingType)Type_out;
			int State_out = 0;
			// State is read as an int and checked with IsDefined against RankingState, just as
			// Type is checked against RankingType.
			if(!msg.Read(out State_out) || !Enum.IsDefined(typeof(RankingState), State_out)) { return false; }
			value.State = (RankingState)State_out;
			if(!msg.Read(out value.Tier)) { return false; }
			if(!msg.Read(out value.Score)) { return false; }
			if(!msg.Read(out value.Ranking)) { return false; }
			// TierReward and RankingReward are CReward values written inline, with no length or
			// presence marker. CReward's three-field layout is therefore part of CRankingInfo's
			// layout, and a change to CReward changes every CRankingInfo stream too.
			Read(msg, out value.TierReward);
			Read(msg, out value.RankingReward);
			if(!msg.Read(out value.i32MainLeagueID)) { return false; }
			if(!msg.Read(out value.i32SubLeagueID)) { return false; }
			// ClearTime sits between the league IDs and the game totals. TotalGame and TotalWin
			// land correctly only if its typed reader consumes exactly what its writer produced.
			Read(msg, out value.ClearTime);
			if(!msg.Read(out value.TotalGame)) { return false; }
			if(!msg.Read(out value.TotalWin)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfo[]가 다음과 같이 선언됨[Type(enum RankingType), State(enum RankingState), Tier(uint8), Score(int64), Ranking(int), TierReward(CReward), RankingReward(CReward), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID), ClearTime(ClearTime), TotalGame(i32TotalGame), TotalWin(i32TotalWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CRankingInfo> values)
		{
			values = new List<CRankingInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CRankingInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfo가 다음과 같이 선언됨[Type(enum RankingType), State(enum RankingState), Tier(uint8), Score(int64), Ranking(int), TierReward(CReward), RankingReward(CReward), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID), ClearTime(ClearTime), TotalGame(i32TotalGame), TotalWin(i32TotalWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CRankingInfo value)
		{
			// Type and State go out as ints, which is what the validated int reads in Read expect.
			msg.Write((int)value.Type);
			msg.Write((int)value.State);
			msg.Write(value.Tier);
			msg.Write(value.Score);
			msg.Write(value.Ranking);
			// The two rewards are written in the same order Read consumes them, TierReward first.
			// Swapping them on one side would not fail, because both have the same layout; the
			// values would just trade places.
			Write(msg, value.TierReward);
			Write(msg, value.RankingReward);
			msg.Write(value.i32MainLeagueID);
			msg.Write(value.i32SubLeagueID);
			// ClearTime's writer must be the overload that pairs with its reader in Read.
			Write(msg, value.ClearTime);
			msg.Write(value.TotalGame);
			msg.Write(value.TotalWin);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfo[]가 다음과 같이 선언됨[Type(enum RankingType), State(enum RankingState), Tier(uint8), Score(int64), Ranking(int), TierReward(CReward), RankingReward(CReward), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID), ClearTime(ClearTime), TotalGame(i32TotalGame), TotalWin(i32TotalWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CRankingInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CRankingInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfoByAI가 다음과 같이 선언됨[PID(i32PID), Tier(uint8), Score(int64), Ranking(int), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CRankingInfoByAI value)
		{
			// CRankingInfoByAI: six plain fields with no enum and no nested type.
			value = new CRankingInfoByAI();

			if(!msg.Read(out value.PID)) { return false; }
			if(!msg.Read(out value.Tier)) { return false; }
			if(!msg.Read(out value.Score)) { return false; }
			if(!msg.Read(out value.Ranking)) { return false; }
			if(!msg.Read(out value.i32MainLeagueID)) { return false; }
			if(!msg.Read(out value.i32SubLeagueID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfoByAI[]가 다음과 같이 선언됨[PID(i32PID), Tier(uint8), Score(int64), Ranking(int), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CRankingInfoByAI> values)
		{
			values = new List<CRankingInfoByAI>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CRankingInfoByAI value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfoByAI가 다음과 같이 선언됨[PID(i32PID), Tier(uint8), Score(int64), Ranking(int), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CRankingInfoByAI value)
		{
			msg.Write(value.PID);
			msg.Write(value.Tier);
			msg.Write(value.Score);
			msg.Write(value.Ranking);
			msg.Write(value.i32MainLeagueID);
			msg.Write(value.i32SubLeagueID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingInfoByAI[]가 다음과 같이 선언됨[PID(i32PID), Tier(uint8), Score(int64), Ranking(int), i32MainLeagueID(i32MainLeagueID), i32SubLeagueID(i32SubLeagueID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CRankingInfoByAI> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CRankingInfoByAI value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 열거자 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RankingListResultType가 다음과 같이 선언됨[None, MyLeague, MyRival, nMaxSendType]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RankingListResultType value)
		{
			// None is the fallback when the read stops early.
			value = RankingListResultType.None;
			int value_out = 0;
			if(!msg.Read(out value_out) || !Enum.IsDefined(typeof(RankingListResultType), value_out)) { return false; }
			value = (RankingListResultType)value_out;

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RankingListResultType[]가 다음과 같이 선언됨[None, MyLeague, MyRival, nMaxSendType]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RankingListResultType> values)
		{
			values = new List<RankingListResultType>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RankingListResultType value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 열거자 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RankingListResultType가 다음과 같이 선언됨[None, MyLeague, MyRival, nMaxSendType]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RankingListResultType value)
		{
			// Sent as the member's number, like every enum in this class.
			msg.Write((int)value);
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RankingListResultType[]가 다음과 같이 선언됨[None, MyLeague, MyRival, nMaxSendType]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RankingListResultType> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RankingListResultType value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserData가 다음과 같이 선언됨[UserPID(UserPID), UserUID(UserUID), CountryCode(CountryCode), Nick(Nick), Tier(uint8), Ranking(int), Score(int64), Score_Stage1(Score_Stage1), Score_Stage2(Score_Stage2), FacebookUID(FacebookUID), TotalGame(TotalGame), TotalWin(TotalWin), TopWinStreak(TopWinStreak), Level(Level), Exp(Exp), ClearTime(ClearTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CRankingUserData value)
		{
			// CRankingUserData reads fifteen fields through msg.Read, then ClearTime through a
			// typed overload.
			value = new CRankingUserData();

			if(!msg.Read(out value.UserPID)) { return false; }
			if(!msg.Read(out value.UserUID)) { return false; }
			if(!msg.Read(out value.CountryCode)) { return false; }
			if(!msg.Read(out value.Nick)) { return false; }
			if(!msg.Read(out value.Tier)) { return false; }
			if(!msg.Read(out value.Ranking)) { return false; }
			if(!msg.Read(out value.Score)) { return false; }
			// Score, then the two stage scores, in that order. A reorder would not fail, only swap
			// values.
			if(!msg.Read(out value.Score_Stage1)) { return false; }
			if(!msg.Read(out value.Score_Stage2)) { return false; }
			if(!msg.Read(out value.FacebookUID)) { return false; }
			if(!msg.Read(out value.TotalGame)) { return false; }
			if(!msg.Read(out value.TotalWin)) { return false; }
			if(!msg.Read(out value.TopWinStreak)) { return false; }
			if(!msg.Read(out value.Level)) { return false; }
			if(!msg.Read(out value.Exp)) { return false; }
			// ClearTime is last here, unlike in CRankingInfo, so the two structs cannot be read as
			// each other.
			Read(msg, out value.ClearTime);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserData[]가 다음과 같이 선언됨[UserPID(UserPID), UserUID(UserUID), CountryCode(CountryCode), Nick(Nick), Tier(uint8), Ranking(int), Score(int64), Score_Stage1(Score_Stage1), Score_Stage2(Score_Stage2), FacebookUID(FacebookUID), TotalGame(TotalGame), TotalWin(TotalWin), TopWinStreak(TopWinStreak), Level(Level), Exp(Exp), ClearTime(ClearTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CRankingUserData> values)
		{
			values = new List<CRankingUserData>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CRankingUserData value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserData가 다음과 같이 선언됨[UserPID(UserPID), UserUID(UserUID), CountryCode(CountryCode), Nick(Nick), Tier(uint8), Ranking(int), Score(int64), Score_Stage1(Score_Stage1), Score_Stage2(Score_Stage2), FacebookUID(FacebookUID), TotalGame(TotalGame), TotalWin(TotalWin), TopWinStreak(TopWinStreak), Level(Level), Exp(Exp), ClearTime(ClearTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CRankingUserData value)
		{
			msg.Write(value.UserPID);
			msg.Write(value.UserUID);
			msg.Write(value.CountryCode);
			msg.Write(value.Nick);
			msg.Write(value.Tier);
			msg.Write(value.Ranking);
			msg.Write(value.Score);
			msg.Write(value.Score_Stage1);
			msg.Write(value.Score_Stage2);
			msg.Write(value.FacebookUID);
			msg.Write(value.TotalGame);
			msg.Write(value.TotalWin);
			msg.Write(value.TopWinStreak);
			msg.Write(value.Level);
			msg.Write(value.Exp);
			Write(msg, value.ClearTime);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserData[]가 다음과 같이 선언됨[UserPID(UserPID), UserUID(UserUID), CountryCode(CountryCode), Nick(Nick), Tier(uint8), Ranking(int), Score(int64), Score_Stage1(Score_Stage1), Score_Stage2(Score_Stage2), FacebookUID(FacebookUID), TotalGame(TotalGame), TotalWin(TotalWin), TopWinStreak(TopWinStreak), Level(Level), Exp(Exp), ClearTime(ClearTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CRankingUserData> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CRankingUserData value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserHistory가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), UserPID(UserPID), UserUID(UserUID), Ranking(Ranking), Score(Score), RankingReward(RankingReward), Recved(Recved), IsNationalTeamMember(IsNationalTeamMember), i32NationalTeamRanking(i32NationalTeamRanking), i32LeagueID(i32LeagueID), i32LeagueSubID(i32LeagueSubID), i16Level(i16Level), i32TotalGame(i32TotalGame), i32TotalWin(i32TotalWin), CountryCode(CountryCode), Nick(Nick), FacebookUID(FacebookUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CRankingUserHistory value)
		{
			// CRankingUserHistory has eighteen fields: an enum-checked Type, one inline CReward,
			// and the rest through msg.Read.
			value = new CRankingUserHistory();

			int Type_out = 0;
			// Type is the first field, so an undefined number stops the read with every other
			// field at its default.
			if(!msg.Read(out Type_out) || !Enum.IsDefined(typeof(RankingType), Type_out)) { return false; }
			value.Type = (RankingType)Type_out;
			if(!msg.Read(out value.SeasonNumber)) { return false; }
			if(!msg.Read(out value.UserPID)) { return false; }
			if(!msg.Read(out value.UserUID)) { return false; }
			if(!msg.Read(out value.Ranking)) { return false; }
			if(!msg.Read(out value.Score)) { return false; }
			// RankingReward is an inline CReward here as well, so this struct's layout depends on
			// CReward's in the same way as CRankingInfo's does.
			Read(msg, out value.RankingReward);
			if(!msg.Read(out value.Recved)) { return false; }
			if(!msg.Read(out value.IsNationalTeamMember)) { return false; }
			if(!msg.Read(out value.i32NationalTeamRanking)) { return false; }
			if(!msg.Read(out value.i32LeagueID)) { return false; }
			if(!msg.Read(out value.i32LeagueSubID)) { return false; }
			if(!msg.Read(out value.i16Level)) { return false; }
			if(!msg.Read(out value.i32TotalGame)) { return false; }
			if(!msg.Read(out value.i32TotalWin)) { return false; }
			if(!msg.Read(out value.CountryCode)) { return false; }
			if(!msg.Read(out value.Nick)) { return false; }
			if(!msg.Read(out value.FacebookUID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserHistory[]가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), UserPID(UserPID), UserUID(UserUID), Ranking(Ranking), Score(Score), RankingReward(RankingReward), Recved(Recved), IsNationalTeamMember(IsNationalTeamMember), i32NationalTeamRanking(i32NationalTeamRanking), i32LeagueID(i32LeagueID), i32LeagueSubID(i32LeagueSubID), i16Level(i16Level), i32TotalGame(i32TotalGame), i32TotalWin(i32TotalWin), CountryCode(CountryCode), Nick(Nick), FacebookUID(FacebookUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CRankingUserHistory> values)
		{
			values = new List<CRankingUserHistory>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CRankingUserHistory value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserHistory가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), UserPID(UserPID), UserUID(UserUID), Ranking(Ranking), Score(Score), RankingReward(RankingReward), Recved(Recved), IsNationalTeamMember(IsNationalTeamMember), i32NationalTeamRanking(i32NationalTeamRanking), i32LeagueID(i32LeagueID), i32LeagueSubID(i32LeagueSubID), i16Level(i16Level), i32TotalGame(i32TotalGame), i32TotalWin(i32TotalWin), CountryCode(CountryCode), Nick(Nick), FacebookUID(FacebookUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CRankingUserHistory value)
		{
			// The write order mirrors the eighteen reads, with RankingReward inline after Score.
			msg.Write((int)value.Type);
			msg.Write(value.SeasonNumber);
			msg.Write(value.UserPID);
			msg.Write(value.UserUID);
			msg.Write(value.Ranking);
			msg.Write(value.Score);
			Write(msg, value.RankingReward);
			msg.Write(value.Recved);
			msg.Write(value.IsNationalTeamMember);
			msg.Write(value.i32NationalTeamRanking);
			msg.Write(value.i32LeagueID);
			msg.Write(value.i32LeagueSubID);
			msg.Write(value.i16Level);
			msg.Write(value.i32TotalGame);
			msg.Write(value.i32TotalWin);
			msg.Write(value.CountryCode);
			msg.Write(value.Nick);
			msg.Write(value.FacebookUID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingUserHistory[]가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), UserPID(UserPID), UserUID(UserUID), Ranking(Ranking), Score(Score), RankingReward(RankingReward), Recved(Recved), IsNationalTeamMember(IsNationalTeamMember), i32NationalTeamRanking(i32NationalTeamRanking), i32LeagueID(i32LeagueID), i32LeagueSubID(i32LeagueSubID), i16Level(i16Level), i32TotalGame(i32TotalGame), i32TotalWin(i32TotalWin), CountryCode(CountryCode), Nick(Nick), FacebookUID(FacebookUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CRankingUserHistory> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CRankingUserHistory value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct RankingSeasonInfo가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), StartDate(StartDate), EndDate(EndDate), timeSpan(twoWeekHistory), RewardFreeSet(RewardFreeSet), RegistUserCount(RegistUserCount)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RankingSeasonInfo value)
		{
			// RankingSeasonInfo has seven fields; StartDate, EndDate and timeSpan go through typed
			// overloads.
			value = new RankingSeasonInfo();

			int Type_out = 0;
			// An undefined RankingType stops the read before SeasonNumber and the dates.
			if(!msg.Read(out Type_out) || !Enum.IsDefined(typeof(RankingType), Type_out)) { return false; }
			value.Type = (RankingType)Type_out;
			if(!msg.Read(out value.SeasonNumber)) { return false; }
			Read(msg, out value.StartDate);
			Read(msg, out value.EndDate);
			// Three typed values sit between SeasonNumber and RewardFreeSet. The two counters
			// after them land correctly only if each typed reader consumes exactly what its writer
			// produced.
			Read(msg, out value.timeSpan);
			if(!msg.Read(out value.RewardFreeSet)) { return false; }
			if(!msg.Read(out value.RegistUserCount)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct RankingSeasonInfo[]가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), StartDate(StartDate), EndDate(EndDate), timeSpan(twoWeekHistory), RewardFreeSet(RewardFreeSet), RegistUserCount(RegistUserCount)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RankingSeasonInfo> values)
		{
			values = new List<RankingSeasonInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RankingSeasonInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct RankingSeasonInfo가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), StartDate(StartDate), EndDate(EndDate), timeSpan(twoWeekHistory), RewardFreeSet(RewardFreeSet), RegistUserCount(RegistUserCount)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RankingSeasonInfo value)
		{
			msg.Write((int)value.Type);
			msg.Write(value.SeasonNumber);
			Write(msg, value.StartDate);
			Write(msg, value.EndDate);
			// timeSpan's writer must be the overload matching its declared type, like the two
			// dates before it.
			Write(msg, value.timeSpan);
			msg.Write(value.RewardFreeSet);
			msg.Write(value.RegistUserCount);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct RankingSeasonInfo[]가 다음과 같이 선언됨[Type(enum RankingType), SeasonNumber(SeasonNumber), StartDate(StartDate), EndDate(EndDate), timeSpan(twoWeekHistory), RewardFreeSet(RewardFreeSet), RegistUserCount(RegistUserCount)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RankingSeasonInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RankingSeasonInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct AIFrameRecord가 다음과 같이 선언됨[btSequence(btSequence), btCurPinFallCnt(btCurPinFallCnt), strBallPath(strBallPath), strPinPath(strPinPath), listPinState(listPinState)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out AIFrameRecord value)
		{
			// AIFrameRecord has five fields. The last one, listPinState, is a counted collection.
			value = new AIFrameRecord();

			if(!msg.Read(out value.btSequence)) { return false; }
			if(!msg.Read(out value.btCurPinFallCnt)) { return false; }
			if(!msg.Read(out value.strBallPath)) { return false; }
			if(!msg.Read(out value.strPinPath)) { return false; }
			// listPinState carries its own count, so records can hold different numbers of pin
			// states. In a list of records, the next record starts right after the last element of
			// this one.
			Read(msg, out value.listPinState);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct AIFrameRecord[]가 다음과 같이 선언됨[btSequence(btSequence), btCurPinFallCnt(btCurPinFallCnt), strBallPath(strBallPath), strPinPath(strPinPath), listPinState(listPinState)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<AIFrameRecord> values)
		{
			values = new List<AIFrameRecord>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				AIFrameRecord value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct AIFrameRecord가 다음과 같이 선언됨[btSequence(btSequence), btCurPinFallCnt(btCurPinFallCnt), strBallPath(strBallPath), strPinPath(strPinPath), listPinState(listPinState)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, AIFrameRecord value)
		{
			msg.Write(value.btSequence);
			msg.Write(value.btCurPinFallCnt);
			msg.Write(value.strBallPath);
			msg.Write(value.strPinPath);
			// The nested list writes its count first, then its elements, through the collection
			// overload for its declared type.
			Write(msg, value.listPinState);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct AIFrameRecord[]가 다음과 같이 선언됨[btSequence(btSequence), btCurPinFallCnt(btCurPinFallCnt), strBallPath(strBallPath), strPinPath(strPinPath), listPinState(listPinState)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<AIFrameRecord> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(AIFrameRecord value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 열거자 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RouletteResultType가 다음과 같이 선언됨[None, NotAssignedReward, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RouletteResultType value)
		{
			// None is the fallback when the int is missing or names no declared member.
			value = RouletteResultType.None;
			int value_out = 0;
			if(!msg.Read(out value_out) || !Enum.IsDefined(typeof(RouletteResultType), value_out)) { return false; }
			value = (RouletteResultType)value_out;

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RouletteResultType[]가 다음과 같이 선언됨[None, NotAssignedReward, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RouletteResultType> values)
		{
			values = new List<RouletteResultType>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RouletteResultType value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 열거자 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Enum RouletteResultType가 다음과 같이 선언됨[None, NotAssignedReward, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RouletteResultType value)
		{
			// Sent as the member's number. The two result enums in this class keep separate
			// numberings, so a value of one must not be cast to the other.
			msg.Write((int)value);
		}
		// ---- [[[ 사용자에 의해 다음이 Enum RouletteResultType[]가 다음과 같이 선언됨[None, NotAssignedReward, Gold, Chip, Ticket, EquipBall, EquipPin, EquipLane, Special]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RouletteResultType> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RouletteResultType value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CSearchPlayerInfo가 다음과 같이 선언됨[strUID(strUID), i32PID(i32PID), strNickName(strNickName), strFacebookUID(strFacebookUID), strCountryCode(strCountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CSearchPlayerInfo value)
		{
			// CSearchPlayerInfo: five fields, UID, PID, nickname, Facebook UID, country code.
			value = new CSearchPlayerInfo();

			if(!msg.Read(out value.strUID)) { return false; }
			if(!msg.Read(out value.i32PID)) { return false; }
			if(!msg.Read(out value.strNickName)) { return false; }
			if(!msg.Read(out value.strFacebookUID)) { return false; }
			if(!msg.Read(out value.strCountryCode)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CSearchPlayerInfo[]가 다음과 같이 선언됨[strUID(strUID), i32PID(i32PID), strNickName(strNickName), strFacebookUID(strFacebookUID), strCountryCode(strCountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CSearchPlayerInfo> values)
		{
			values = new List<CSearchPlayerInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CSearchPlayerInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CSearchPlayerInfo가 다음과 같이 선언됨[strUID(strUID), i32PID(i32PID), strNickName(strNickName), strFacebookUID(strFacebookUID), strCountryCode(strCountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CSearchPlayerInfo value)
		{
			msg.Write(value.strUID);
			msg.Write(value.i32PID);
			msg.Write(value.strNickName);
			msg.Write(value.strFacebookUID);
			msg.Write(value.strCountryCode);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CSearchPlayerInfo[]가 다음과 같이 선언됨[strUID(strUID), i32PID(i32PID), strNickName(strNickName), strFacebookUID(strFacebookUID), strCountryCode(strCountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CSearchPlayerInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CSearchPlayerInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CUserMatchingInfo가 다음과 같이 선언됨[strOpponentUID(strOpponentUID), i32OpponentPID(i32OpponentPID), strOpponentNickName(strOpponentNickName), strOpponentFBUID(strOpponentFBUID), strOpponentCountryCode(strOpponentCountryCode), i32StageID(i32StageID), i32RemainSec(i32RemainSec), bIsChangeServer(bIsChangeServer), i32ServerID(i32ServerID), strServerIP(strServerIP), nPort(nPort)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CUserMatchingInfo value)
		{
			// CUserMatchingInfo has eleven fields. The server ID, address and port are sent even
			// when bIsChangeServer is false; this code never skips them.
			value = new CUserMatchingInfo();

			if(!msg.Read(out value.strOpponentUID)) { return false; }
			if(!msg.Read(out value.i32OpponentPID)) { return false; }
			if(!msg.Read(out value.strOpponentNickName)) { return false; }
			if(!msg.Read(out value.strOpponentFBUID)) { return false; }
			if(!msg.Read(out value.strOpponentCountryCode)) { return false; }
			if(!msg.Read(out value.i32StageID)) { return false; }
			if(!msg.Read(out value.i32RemainSec)) { return false; }
			if(!msg.Read(out value.bIsChangeServer)) { return false; }
			if(!msg.Read(out value.i32ServerID)) { return false; }
			if(!msg.Read(out value.strServerIP)) { return false; }
			if(!msg.Read(out value.nPort)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CUserMatchingInfo[]가 다음과 같이 선언됨[strOpponentUID(strOpponentUID), i32OpponentPID(i32OpponentPID), strOpponentNickName(strOpponentNickName), strOpponentFBUID(strOpponentFBUID), strOpponentCountryCode(strOpponentCountryCode), i32StageID(i32StageID), i32RemainSec(i32RemainSec), bIsChangeServer(bIsChangeServer), i32ServerID(i32ServerID), strServerIP(strServerIP), nPort(nPort)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CUserMatchingInfo> values)
		{
			values = new List<CUserMatchingInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CUserMatchingInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CUserMatchingInfo가 다음과 같이 선언됨[strOpponentUID(strOpponentUID), i32OpponentPID(i32OpponentPID), strOpponentNickName(strOpponentNickName), strOpponentFBUID(strOpponentFBUID), strOpponentCountryCode(strOpponentCountryCode), i32StageID(i32StageID), i32RemainSec(i32RemainSec), bIsChangeServer(bIsChangeServer), i32ServerID(i32ServerID), strServerIP(strServerIP), nPort(nPort)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CUserMatchingInfo value)
		{
			msg.Write(value.strOpponentUID);
			msg.Write(value.i32OpponentPID);
			msg.Write(value.strOpponentNickName);
			msg.Write(value.strOpponentFBUID);
			msg.Write(value.strOpponentCountryCode);
			msg.Write(value.i32StageID);
			msg.Write(value.i32RemainSec);
			// The flag is written in the middle, and the server fields after it are written
			// unconditionally, matching Read.
			msg.Write(value.bIsChangeServer);
			msg.Write(value.i32ServerID);
			msg.Write(value.strServerIP);
			msg.Write(value.nPort);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CUserMatchingInfo[]가 다음과 같이 선언됨[strOpponentUID(strOpponentUID), i32OpponentPID(i32OpponentPID), strOpponentNickName(strOpponentNickName), strOpponentFBUID(strOpponentFBUID), strOpponentCountryCode(strOpponentCountryCode), i32StageID(i32StageID), i32RemainSec(i32RemainSec), bIsChangeServer(bIsChangeServer), i32ServerID(i32ServerID), strServerIP(strServerIP), nPort(nPort)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CUserMatchingInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CUserMatchingInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNationalTeamMemberInfo가 다음과 같이 선언됨[SeasonNumber(SeasonNumber), Ranking(Ranking), PID(PID), UID(UID), NickName(NickName), Score(Score), CountryCode(CountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNationalTeamMemberInfo value)
		{
			// CNationalTeamMemberInfo: seven plain fields, starting with the season number.
			value = new CNationalTeamMemberInfo();

			if(!msg.Read(out value.SeasonNumber)) { return false; }
			if(!msg.Read(out value.Ranking)) { return false; }
			if(!msg.Read(out value.PID)) { return false; }
			if(!msg.Read(out value.UID)) { return false; }
			if(!msg.Read(out value.NickName)) { return false; }
			if(!msg.Read(out value.Score)) { return false; }
			if(!msg.Read(out value.CountryCode)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNationalTeamMemberInfo[]가 다음과 같이 선언됨[SeasonNumber(SeasonNumber), Ranking(Ranking), PID(PID), UID(UID), NickName(NickName), Score(Score), CountryCode(CountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNationalTeamMemberInfo> values)
		{
			values = new List<CNationalTeamMemberInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNationalTeamMemberInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNationalTeamMemberInfo가 다음과 같이 선언됨[SeasonNumber(SeasonNumber), Ranking(Ranking), PID(PID), UID(UID), NickName(NickName), Score(Score), CountryCode(CountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNationalTeamMemberInfo value)
		{
			msg.Write(value.SeasonNumber);
			msg.Write(value.Ranking);
			msg.Write(value.PID);
			msg.Write(value.UID);
			msg.Write(value.NickName);
			msg.Write(value.Score);
			msg.Write(value.CountryCode);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNationalTeamMemberInfo[]가 다음과 같이 선언됨[SeasonNumber(SeasonNumber), Ranking(Ranking), PID(PID), UID(UID), NickName(NickName), Score(Score), CountryCode(CountryCode)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNationalTeamMemberInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNationalTeamMemberInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowDelearPlayInfo가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32DealerCardNo(i32DealerCardNo)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNetHiLowDelearPlayInfo value)
		{
			// Section ID, step number, dealer card number. CNetHiLowGamblerPlayInfo uses the same
			// first two fields and then adds its own.
			value = new CNetHiLowDelearPlayInfo();

			if(!msg.Read(out value.btCurSectionID)) { return false; }
			if(!msg.Read(out value.btCurPlayStepNo)) { return false; }
			if(!msg.Read(out value.i32DealerCardNo)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowDelearPlayInfo[]가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32DealerCardNo(i32DealerCardNo)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNetHiLowDelearPlayInfo> values)
		{
			values = new List<CNetHiLowDelearPlayInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNetHiLowDelearPlayInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowDelearPlayInfo가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32DealerCardNo(i32DealerCardNo)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNetHiLowDelearPlayInfo value)
		{
			msg.Write(value.btCurSectionID);
			msg.Write(value.btCurPlayStepNo);
			msg.Write(value.i32DealerCardNo);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowDelearPlayInfo[]가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32DealerCardNo(i32DealerCardNo)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNetHiLowDelearPlayInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNetHiLowDelearPlayInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowGamblerPlayInfo가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32GamblerCardNo(i32GamblerCardNo), bGamblerWin(bGamblerWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNetHiLowGamblerPlayInfo value)
		{
			// This is the dealer layout with a different card field, plus bGamblerWin at the end.
			// Reading a dealer stream as this type would consume one value past its end.
			value = new CNetHiLowGamblerPlayInfo();

			if(!msg.Read(out value.btCurSectionID)) { return false; }
			if(!msg.Read(out value.btCurPlayStepNo)) { return false; }
			if(!msg.Read(out value.i32GamblerCardNo)) { return false; }
			if(!msg.Read(out value.bGamblerWin)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowGamblerPlayInfo[]가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32GamblerCardNo(i32GamblerCardNo), bGamblerWin(bGamblerWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNetHiLowGamblerPlayInfo> values)
		{
			values = new List<CNetHiLowGamblerPlayInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNetHiLowGamblerPlayInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowGamblerPlayInfo가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32GamblerCardNo(i32GamblerCardNo), bGamblerWin(bGamblerWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNetHiLowGamblerPlayInfo value)
		{
			msg.Write(value.btCurSectionID);
			msg.Write(value.btCurPlayStepNo);
			msg.Write(value.i32GamblerCardNo);
			msg.Write(value.bGamblerWin);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetHiLowGamblerPlayInfo[]가 다음과 같이 선언됨[btCurSectionID(btCurSectionID), btCurPlayStepNo(btCurPlayStepNo), i32GamblerCardNo(i32GamblerCardNo), bGamblerWin(bGamblerWin)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNetHiLowGamblerPlayInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNetHiLowGamblerPlayInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallenge가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32StageID(i32StageID), i32MissionGroupID(i32MissionGroupID), DicStageTSPresetID(DicStageTSPresetID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNetWeeklyChallenge value)
		{
			// CNetWeeklyChallenge has four fields. DicStageTSPresetID goes through the collection
			// overload chosen by its declared type.
			value = new CNetWeeklyChallenge();

			if(!msg.Read(out value.i32ChallengeID)) { return false; }
			if(!msg.Read(out value.i32StageID)) { return false; }
			if(!msg.Read(out value.i32MissionGroupID)) { return false; }
			// DicStageTSPresetID carries its own count, so its length varies per challenge. Any
			// element after this one in a list starts right after its last entry.
			Read(msg, out value.DicStageTSPresetID);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallenge[]가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32StageID(i32StageID), i32MissionGroupID(i32MissionGroupID), DicStageTSPresetID(DicStageTSPresetID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNetWeeklyChallenge> values)
		{
			values = new List<CNetWeeklyChallenge>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNetWeeklyChallenge value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallenge가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32StageID(i32StageID), i32MissionGroupID(i32MissionGroupID), DicStageTSPresetID(DicStageTSPresetID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNetWeeklyChallenge value)
		{
			msg.Write(value.i32ChallengeID);
			msg.Write(value.i32StageID);
			msg.Write(value.i32MissionGroupID);
			// The collection writer used here must be the one that pairs with the reader in Read.
			Write(msg, value.DicStageTSPresetID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallenge[]가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32StageID(i32StageID), i32MissionGroupID(i32MissionGroupID), DicStageTSPresetID(DicStageTSPresetID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNetWeeklyChallenge> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNetWeeklyChallenge value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeState가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), bIsClear(bIsClear), bIsRecvReward(bIsRecvReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNetWeeklyChallengeState value)
		{
			// CNetWeeklyChallengeState: challenge ID, then the clear and reward-received flags.
			value = new CNetWeeklyChallengeState();

			if(!msg.Read(out value.i32ChallengeID)) { return false; }
			if(!msg.Read(out value.bIsClear)) { return false; }
			if(!msg.Read(out value.bIsRecvReward)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeState[]가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), bIsClear(bIsClear), bIsRecvReward(bIsRecvReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNetWeeklyChallengeState> values)
		{
			values = new List<CNetWeeklyChallengeState>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNetWeeklyChallengeState value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeState가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), bIsClear(bIsClear), bIsRecvReward(bIsRecvReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNetWeeklyChallengeState value)
		{
			msg.Write(value.i32ChallengeID);
			msg.Write(value.bIsClear);
			msg.Write(value.bIsRecvReward);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeState[]가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), bIsClear(bIsClear), bIsRecvReward(bIsRecvReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNetWeeklyChallengeState> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNetWeeklyChallengeState value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeFriendState가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32PID(i32PID), strUID(strUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CNetWeeklyChallengeFriendState value)
		{
			// CNetWeeklyChallengeFriendState: challenge ID, PID, UID.
			value = new CNetWeeklyChallengeFriendState();

			if(!msg.Read(out value.i32ChallengeID)) { return false; }
			if(!msg.Read(out value.i32PID)) { return false; }
			if(!msg.Read(out value.strUID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeFriendState[]가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32PID(i32PID), strUID(strUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CNetWeeklyChallengeFriendState> values)
		{
			values = new List<CNetWeeklyChallengeFriendState>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CNetWeeklyChallengeFriendState value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeFriendState가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32PID(i32PID), strUID(strUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CNetWeeklyChallengeFriendState value)
		{
			msg.Write(value.i32ChallengeID);
			msg.Write(value.i32PID);
			msg.Write(value.strUID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CNetWeeklyChallengeFriendState[]가 다음과 같이 선언됨[i32ChallengeID(i32ChallengeID), i32PID(i32PID), strUID(strUID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CNetWeeklyChallengeFriendState> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CNetWeeklyChallengeFriendState value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxInfo가 다음과 같이 선언됨[i64GiftIdx(i64GiftIdx), strSenderUID(strSenderUID), bIsPester(bIsPester), rewardType(RewardType), i32ItemID(i32ItemID), i32ItemCnt(i32ItemCnt), strMessage(strMessage), bCanExpired(bCanExpired), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CGiftBoxInfo value)
		{
			// CGiftBoxInfo has nine fields. rewardType is enum-checked and dtExpireDate goes
			// through a typed overload.
			value = new CGiftBoxInfo();

			if(!msg.Read(out value.i64GiftIdx)) { return false; }
			if(!msg.Read(out value.strSenderUID)) { return false; }
			if(!msg.Read(out value.bIsPester)) { return false; }
			int rewardType_out = 0;
			// rewardType sits in the middle of the struct. If it is undefined, the item ID, count,
			// message, expiry flag and date all stay at their defaults.
			if(!msg.Read(out rewardType_out) || !Enum.IsDefined(typeof(RewardType), rewardType_out)) { return false; }
			value.rewardType = (RewardType)rewardType_out;
			if(!msg.Read(out value.i32ItemID)) { return false; }
			if(!msg.Read(out value.i32ItemCnt)) { return false; }
			if(!msg.Read(out value.strMessage)) { return false; }
			if(!msg.Read(out value.bCanExpired)) { return false; }
			// dtExpireDate is read whether or not bCanExpired is set. The writer always sends it,
			// so the field count per entry stays fixed.
			Read(msg, out value.dtExpireDate);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxInfo[]가 다음과 같이 선언됨[i64GiftIdx(i64GiftIdx), strSenderUID(strSenderUID), bIsPester(bIsPester), rewardType(RewardType), i32ItemID(i32ItemID), i32ItemCnt(i32ItemCnt), strMessage(strMessage), bCanExpired(bCanExpired), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CGiftBoxInfo> values)
		{
			values = new List<CGiftBoxInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CGiftBoxInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxInfo가 다음과 같이 선언됨[i64GiftIdx(i64GiftIdx), strSenderUID(strSenderUID), bIsPester(bIsPester), rewardType(RewardType), i32ItemID(i32ItemID), i32ItemCnt(i32ItemCnt), strMessage(strMessage), bCanExpired(bCanExpired), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CGiftBoxInfo value)
		{
			msg.Write(value.i64GiftIdx);
			msg.Write(value.strSenderUID);
			msg.Write(value.bIsPester);
			msg.Write((int)value.rewardType);
			msg.Write(value.i32ItemID);
			msg.Write(value.i32ItemCnt);
			msg.Write(value.strMessage);
			msg.Write(value.bCanExpired);
			// The date is always written, even when bCanExpired is false, so that Read stays
			// aligned.
			Write(msg, value.dtExpireDate);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxInfo[]가 다음과 같이 선언됨[i64GiftIdx(i64GiftIdx), strSenderUID(strSenderUID), bIsPester(bIsPester), rewardType(RewardType), i32ItemID(i32ItemID), i32ItemCnt(i32ItemCnt), strMessage(strMessage), bCanExpired(bCanExpired), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CGiftBoxInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CGiftBoxInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxHistory가 다음과 같이 선언됨[strFriendUID(strFriendUID), rewardType(RewardType), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CGiftBoxHistory value)
		{
			// CGiftBoxHistory has three fields: friend UID, checked reward type, expiry date.
			value = new CGiftBoxHistory();

			if(!msg.Read(out value.strFriendUID)) { return false; }
			int rewardType_out = 0;
			// An undefined reward type stops the read before dtExpireDate.
			if(!msg.Read(out rewardType_out) || !Enum.IsDefined(typeof(RewardType), rewardType_out)) { return false; }
			value.rewardType = (RewardType)rewardType_out;
			Read(msg, out value.dtExpireDate);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxHistory[]가 다음과 같이 선언됨[strFriendUID(strFriendUID), rewardType(RewardType), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CGiftBoxHistory> values)
		{
			values = new List<CGiftBoxHistory>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CGiftBoxHistory value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxHistory가 다음과 같이 선언됨[strFriendUID(strFriendUID), rewardType(RewardType), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CGiftBoxHistory value)
		{
			msg.Write(value.strFriendUID);
			msg.Write((int)value.rewardType);
			Write(msg, value.dtExpireDate);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CGiftBoxHistory[]가 다음과 같이 선언됨[strFriendUID(strFriendUID), rewardType(RewardType), dtExpireDate(dtExpireDate)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CGiftBoxHistory> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CGiftBoxHistory value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct RankingMyLeague가 다음과 같이 선언됨[i32LeagueMainID(i32LeagueMainID), i32LeagueSubID(i32LeagueSubID), listUserPID(listUserPID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out RankingMyLeague value)
		{
			value = new RankingMyLeague();

			if(!msg.Read(out value.i32LeagueMainID)) { return false; }
			if(!msg.Read(out value.i32LeagueSubID)) { return false; }
			// listUserPID carries its own count, so a league entry's size depends on how many PIDs
			// it holds.
			Read(msg, out value.listUserPID);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct RankingMyLeague[]가 다음과 같이 선언됨[i32LeagueMainID(i32LeagueMainID), i32LeagueSubID(i32LeagueSubID), listUserPID(listUserPID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<RankingMyLeague> values)
		{
			values = new List<RankingMyLeague>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				RankingMyLeague value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct RankingMyLeague가 다음과 같이 선언됨[i32LeagueMainID(i32LeagueMainID), i32LeagueSubID(i32LeagueSubID), listUserPID(listUserPID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, RankingMyLeague value)
		{
			msg.Write(value.i32LeagueMainID);
			msg.Write(value.i32LeagueSubID);
			// The nested list is written through the collection overload for its declared type,
			// which pairs with the reader in Read.
			Write(msg, value.listUserPID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct RankingMyLeague[]가 다음과 같이 선언됨[i32LeagueMainID(i32LeagueMainID), i32LeagueSubID(i32LeagueSubID), listUserPID(listUserPID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<RankingMyLeague> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(RankingMyLeague value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CCashShopEventInfo가 다음과 같이 선언됨[i32ProductID(i32ProductID), dtStartTime(dtStartTime), dtEndTime(dtEndTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CCashShopEventInfo value)
		{
			// CCashShopEventInfo: product ID, then start and end times through typed overloads.
			value = new CCashShopEventInfo();

			if(!msg.Read(out value.i32ProductID)) { return false; }
			Read(msg, out value.dtStartTime);
			// End time follows start time. A one-sided swap would not fail and would reverse the
			// window.
			Read(msg, out value.dtEndTime);

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CCashShopEventInfo[]가 다음과 같이 선언됨[i32ProductID(i32ProductID), dtStartTime(dtStartTime), dtEndTime(dtEndTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CCashShopEventInfo> values)
		{
			values = new List<CCashShopEventInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CCashShopEventInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CCashShopEventInfo가 다음과 같이 선언됨[i32ProductID(i32ProductID), dtStartTime(dtStartTime), dtEndTime(dtEndTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CCashShopEventInfo value)
		{
			msg.Write(value.i32ProductID);
			Write(msg, value.dtStartTime);
			Write(msg, value.dtEndTime);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CCashShopEventInfo[]가 다음과 같이 선언됨[i32ProductID(i32ProductID), dtStartTime(dtStartTime), dtEndTime(dtEndTime)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CCashShopEventInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CCashShopEventInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCStatistics_CS가 다음과 같이 선언됨[i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CPCStatistics_CS value)
		{
			// CPCStatistics_CS holds only the stage ID.
			value = new CPCStatistics_CS();

			if(!msg.Read(out value.i32StageID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCStatistics_CS[]가 다음과 같이 선언됨[i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CPCStatistics_CS> values)
		{
			values = new List<CPCStatistics_CS>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CPCStatistics_CS value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCStatistics_CS가 다음과 같이 선언됨[i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CPCStatistics_CS value)
		{
			msg.Write(value.i32StageID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCStatistics_CS[]가 다음과 같이 선언됨[i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CPCStatistics_CS> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CPCStatistics_CS value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCWeeklyChallengeStatistics_CS가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32ClearCnt(i32ClearCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CPCWeeklyChallengeStatistics_CS value)
		{
			// The play and clear counts come before the stage ID. The same field order, counts
			// first and stage ID last, is used by the friend and normal battle statistics structs.
			value = new CPCWeeklyChallengeStatistics_CS();

			if(!msg.Read(out value.i32PlayCnt)) { return false; }
			if(!msg.Read(out value.i32ClearCnt)) { return false; }
			if(!msg.Read(out value.i32StageID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCWeeklyChallengeStatistics_CS[]가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32ClearCnt(i32ClearCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CPCWeeklyChallengeStatistics_CS> values)
		{
			values = new List<CPCWeeklyChallengeStatistics_CS>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CPCWeeklyChallengeStatistics_CS value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCWeeklyChallengeStatistics_CS가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32ClearCnt(i32ClearCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CPCWeeklyChallengeStatistics_CS value)
		{
			msg.Write(value.i32PlayCnt);
			msg.Write(value.i32ClearCnt);
			msg.Write(value.i32StageID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCWeeklyChallengeStatistics_CS[]가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32ClearCnt(i32ClearCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CPCWeeklyChallengeStatistics_CS> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CPCWeeklyChallengeStatistics_CS value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCFriendBattleStatistics_CS가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32WinCnt(i32WinCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CPCFriendBattleStatistics_CS value)
		{
			// The play and win counts come before the stage ID.
			value = new CPCFriendBattleStatistics_CS();

			if(!msg.Read(out value.i32PlayCnt)) { return false; }
			if(!msg.Read(out value.i32WinCnt)) { return false; }
			if(!msg.Read(out value.i32StageID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCFriendBattleStatistics_CS[]가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32WinCnt(i32WinCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CPCFriendBattleStatistics_CS> values)
		{
			values = new List<CPCFriendBattleStatistics_CS>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CPCFriendBattleStatistics_CS value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCFriendBattleStatistics_CS가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32WinCnt(i32WinCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CPCFriendBattleStatistics_CS value)
		{
			msg.Write(value.i32PlayCnt);
			msg.Write(value.i32WinCnt);
			msg.Write(value.i32StageID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCFriendBattleStatistics_CS[]가 다음과 같이 선언됨[i32PlayCnt(i32PlayCnt), i32WinCnt(i32WinCnt), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CPCFriendBattleStatistics_CS> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CPCFriendBattleStatistics_CS value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCNormalBattleStatistics_CS가 다음과 같이 선언됨[i32TotalPlayCnt(i32TotalPlayCnt), i32TotalWinCnt(i32TotalWinCnt), i32PlayCntWithAI(i32PlayCntWithAI), i32WinCntToAI(i32WinCntToAI), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CPCNormalBattleStatistics_CS value)
		{
			// Four counters, then the stage ID. The order of the two AI counters must match Write.
			value = new CPCNormalBattleStatistics_CS();

			if(!msg.Read(out value.i32TotalPlayCnt)) { return false; }
			if(!msg.Read(out value.i32TotalWinCnt)) { return false; }
			if(!msg.Read(out value.i32PlayCntWithAI)) { return false; }
			if(!msg.Read(out value.i32WinCntToAI)) { return false; }
			if(!msg.Read(out value.i32StageID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCNormalBattleStatistics_CS[]가 다음과 같이 선언됨[i32TotalPlayCnt(i32TotalPlayCnt), i32TotalWinCnt(i32TotalWinCnt), i32PlayCntWithAI(i32PlayCntWithAI), i32WinCntToAI(i32WinCntToAI), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CPCNormalBattleStatistics_CS> values)
		{
			values = new List<CPCNormalBattleStatistics_CS>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CPCNormalBattleStatistics_CS value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CPCNormalBattleStatistics_CS가 다음과 같이 선언됨[i32TotalPlayCnt(i32TotalPlayCnt), i32TotalWinCnt(i32TotalWinCnt), i32PlayCntWithAI(i32PlayCntWithAI), i32WinCntToAI(i32WinCntToAI), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CPCNormalBattleStatistics_CS value)
		{
			msg.Write(value.i32TotalPlayCnt);
			msg.Write(value.i32TotalWinCnt);
			msg.Write(value.i32PlayCntWithAI);
			msg.Write(value.i32WinCntToAI);
			msg.Write(value.i32StageID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CPCNormalBattleStatistics_CS[]가 다음과 같이 선언됨[i32TotalPlayCnt(i32TotalPlayCnt), i32TotalWinCnt(i32TotalWinCnt), i32PlayCntWithAI(i32PlayCntWithAI), i32WinCntToAI(i32WinCntToAI), i32StageID(i32StageID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CPCNormalBattleStatistics_CS> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CPCNormalBattleStatistics_CS value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingScoreInfo가 다음과 같이 선언됨[eType(eType), i32PID(i32PID), strUID(strUID), strCountryCode(strCountryCode), strNickName(strNickName), i64Score(i64Score), strFacebookUID(strFacebookUID), i16Level(i16Level), i32Exp(i32Exp), dtClearTime(dtClearTime), bViewReward(bViewReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CRankingScoreInfo value)
		{
			// CRankingScoreInfo has eleven fields. eType is validated and dtClearTime goes through
			// a typed overload before bViewReward.
			value = new CRankingScoreInfo();

			int eType_out = 0;
			// eType is the first field and is checked against RankingType, so an undefined number
			// leaves the whole entry at its defaults.
			if(!msg.Read(out eType_out) || !Enum.IsDefined(typeof(RankingType), eType_out)) { return false; }
			value.eType = (RankingType)eType_out;
			if(!msg.Read(out value.i32PID)) { return false; }
			if(!msg.Read(out value.strUID)) { return false; }
			if(!msg.Read(out value.strCountryCode)) { return false; }
			if(!msg.Read(out value.strNickName)) { return false; }
			if(!msg.Read(out value.i64Score)) { return false; }
			if(!msg.Read(out value.strFacebookUID)) { return false; }
			if(!msg.Read(out value.i16Level)) { return false; }
			if(!msg.Read(out value.i32Exp)) { return false; }
			// bViewReward follows dtClearTime, so it is read correctly only if the typed reader
			// consumes exactly what its writer produced.
			Read(msg, out value.dtClearTime);
			if(!msg.Read(out value.bViewReward)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingScoreInfo[]가 다음과 같이 선언됨[eType(eType), i32PID(i32PID), strUID(strUID), strCountryCode(strCountryCode), strNickName(strNickName), i64Score(i64Score), strFacebookUID(strFacebookUID), i16Level(i16Level), i32Exp(i32Exp), dtClearTime(dtClearTime), bViewReward(bViewReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CRankingScoreInfo> values)
		{
			values = new List<CRankingScoreInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CRankingScoreInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingScoreInfo가 다음과 같이 선언됨[eType(eType), i32PID(i32PID), strUID(strUID), strCountryCode(strCountryCode), strNickName(strNickName), i64Score(i64Score), strFacebookUID(strFacebookUID), i16Level(i16Level), i32Exp(i32Exp), dtClearTime(dtClearTime), bViewReward(bViewReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CRankingScoreInfo value)
		{
			msg.Write((int)value.eType);
			msg.Write(value.i32PID);
			msg.Write(value.strUID);
			msg.Write(value.strCountryCode);
			msg.Write(value.strNickName);
			msg.Write(value.i64Score);
			msg.Write(value.strFacebookUID);
			msg.Write(value.i16Level);
			msg.Write(value.i32Exp);
			Write(msg, value.dtClearTime);
			msg.Write(value.bViewReward);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CRankingScoreInfo[]가 다음과 같이 선언됨[eType(eType), i32PID(i32PID), strUID(strUID), strCountryCode(strCountryCode), strNickName(strNickName), i64Score(i64Score), strFacebookUID(strFacebookUID), i16Level(i16Level), i32Exp(i32Exp), dtClearTime(dtClearTime), bViewReward(bViewReward)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CRankingScoreInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CRankingScoreInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingTopRankInfo가 다음과 같이 선언됨[i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i32TotalTopRankerCnt(i32TotalTopRankerCnt), cTopRanker(cTopRanker), i64TotalPrize(i64TotalPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CJackpotKingTopRankInfo value)
		{
			// CJackpotKingTopRankInfo has five fields, with cTopRanker nested in the middle.
			value = new CJackpotKingTopRankInfo();

			if(!msg.Read(out value.i16BestScore)) { return false; }
			if(!msg.Read(out value.i16PlayCnt)) { return false; }
			if(!msg.Read(out value.i32TotalTopRankerCnt)) { return false; }
			// cTopRanker is read inline through the overload for its declared type. i64TotalPrize
			// lands correctly only if that nested value reads back exactly as written.
			Read(msg, out value.cTopRanker);
			if(!msg.Read(out value.i64TotalPrize)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingTopRankInfo[]가 다음과 같이 선언됨[i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i32TotalTopRankerCnt(i32TotalTopRankerCnt), cTopRanker(cTopRanker), i64TotalPrize(i64TotalPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CJackpotKingTopRankInfo> values)
		{
			values = new List<CJackpotKingTopRankInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CJackpotKingTopRankInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingTopRankInfo가 다음과 같이 선언됨[i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i32TotalTopRankerCnt(i32TotalTopRankerCnt), cTopRanker(cTopRanker), i64TotalPrize(i64TotalPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CJackpotKingTopRankInfo value)
		{
			msg.Write(value.i16BestScore);
			msg.Write(value.i16PlayCnt);
			msg.Write(value.i32TotalTopRankerCnt);
			// The nested value is written in the same position Read expects, before the total
			// prize.
			Write(msg, value.cTopRanker);
			msg.Write(value.i64TotalPrize);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingTopRankInfo[]가 다음과 같이 선언됨[i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i32TotalTopRankerCnt(i32TotalTopRankerCnt), cTopRanker(cTopRanker), i64TotalPrize(i64TotalPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CJackpotKingTopRankInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CJackpotKingTopRankInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingEntityBaseInfo가 다음과 같이 선언됨[i32PID(i32PID), strUID(strUID), strFacebookUID(strFacebookUID), strName(strName), i16Level(i16Level), strCountryCode(strCountryCode), i32GameDBID(i32GameDBID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CJackpotKingEntityBaseInfo value)
		{
			// CJackpotKingEntityBaseInfo: seven plain fields, ending with the game DB ID.
			value = new CJackpotKingEntityBaseInfo();

			if(!msg.Read(out value.i32PID)) { return false; }
			if(!msg.Read(out value.strUID)) { return false; }
			if(!msg.Read(out value.strFacebookUID)) { return false; }
			if(!msg.Read(out value.strName)) { return false; }
			if(!msg.Read(out value.i16Level)) { return false; }
			if(!msg.Read(out value.strCountryCode)) { return false; }
			if(!msg.Read(out value.i32GameDBID)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingEntityBaseInfo[]가 다음과 같이 선언됨[i32PID(i32PID), strUID(strUID), strFacebookUID(strFacebookUID), strName(strName), i16Level(i16Level), strCountryCode(strCountryCode), i32GameDBID(i32GameDBID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CJackpotKingEntityBaseInfo> values)
		{
			values = new List<CJackpotKingEntityBaseInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CJackpotKingEntityBaseInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingEntityBaseInfo가 다음과 같이 선언됨[i32PID(i32PID), strUID(strUID), strFacebookUID(strFacebookUID), strName(strName), i16Level(i16Level), strCountryCode(strCountryCode), i32GameDBID(i32GameDBID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CJackpotKingEntityBaseInfo value)
		{
			msg.Write(value.i32PID);
			msg.Write(value.strUID);
			msg.Write(value.strFacebookUID);
			msg.Write(value.strName);
			msg.Write(value.i16Level);
			msg.Write(value.strCountryCode);
			msg.Write(value.i32GameDBID);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingEntityBaseInfo[]가 다음과 같이 선언됨[i32PID(i32PID), strUID(strUID), strFacebookUID(strFacebookUID), strName(strName), i16Level(i16Level), strCountryCode(strCountryCode), i32GameDBID(i32GameDBID)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CJackpotKingEntityBaseInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CJackpotKingEntityBaseInfo value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingSeasonHistory가 다음과 같이 선언됨[listTopRankers(listTopRankers), i32TotalTopRankerCnt(i32TotalTopRankerCnt), i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i64RewardPrize(i64RewardPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CJackpotKingSeasonHistory value)
		{
			// CJackpotKingSeasonHistory starts with a counted list, so the position of every later
			// field depends on that list's length.
			value = new CJackpotKingSeasonHistory();

			// listTopRankers is read first through the collection overload for its declared type.
			// Its count decides where the total ranker count begins.
			Read(msg, out value.listTopRankers);
			if(!msg.Read(out value.i32TotalTopRankerCnt)) { return false; }
			if(!msg.Read(out value.i16BestScore)) { return false; }
			if(!msg.Read(out value.i16PlayCnt)) { return false; }
			if(!msg.Read(out value.i64RewardPrize)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingSeasonHistory[]가 다음과 같이 선언됨[listTopRankers(listTopRankers), i32TotalTopRankerCnt(i32TotalTopRankerCnt), i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i64RewardPrize(i64RewardPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CJackpotKingSeasonHistory> values)
		{
			values = new List<CJackpotKingSeasonHistory>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CJackpotKingSeasonHistory value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingSeasonHistory가 다음과 같이 선언됨[listTopRankers(listTopRankers), i32TotalTopRankerCnt(i32TotalTopRankerCnt), i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i64RewardPrize(i64RewardPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CJackpotKingSeasonHistory value)
		{
			// The list goes first, with its count, matching Read.
			Write(msg, value.listTopRankers);
			msg.Write(value.i32TotalTopRankerCnt);
			msg.Write(value.i16BestScore);
			msg.Write(value.i16PlayCnt);
			msg.Write(value.i64RewardPrize);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingSeasonHistory[]가 다음과 같이 선언됨[listTopRankers(listTopRankers), i32TotalTopRankerCnt(i32TotalTopRankerCnt), i16BestScore(i16BestScore), i16PlayCnt(i16PlayCnt), i64RewardPrize(i64RewardPrize)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CJackpotKingSeasonHistory> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CJackpotKingSeasonHistory value in values)
			{
				Write(msg, value);
			}
		}
		// 사용자가 선언한 구조체 Read 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingRecordInfo가 다음과 같이 선언됨[i32PID(i32PID), i16Score(i16Score), i16PlayCnt(i16PlayCnt)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out CJackpotKingRecordInfo value)
		{
			// CJackpotKingRecordInfo: PID, score, play count.
			value = new CJackpotKingRecordInfo();

			if(!msg.Read(out value.i32PID)) { return false; }
			if(!msg.Read(out value.i16Score)) { return false; }
			if(!msg.Read(out value.i16PlayCnt)) { return false; }

			return false;
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingRecordInfo[]가 다음과 같이 선언됨[i32PID(i32PID), i16Score(i16Score), i16PlayCnt(i16PlayCnt)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static bool Read(Nettention.Proud.Message msg, out List<CJackpotKingRecordInfo> values)
		{
			values = new List<CJackpotKingRecordInfo>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i = 0; i<nCount; i++)
			{
				CJackpotKingRecordInfo value;
				Read(msg, out value);
				values.Add(value);
			}
			return false;
		}
		// 사용자가 정의한 구조체 Write 함수들
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingRecordInfo가 다음과 같이 선언됨[i32PID(i32PID), i16Score(i16Score), i16PlayCnt(i16PlayCnt)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, CJackpotKingRecordInfo value)
		{
			msg.Write(value.i32PID);
			msg.Write(value.i16Score);
			msg.Write(value.i16PlayCnt);
		}
		// ---- [[[ 사용자에 의해 다음이 Struct CJackpotKingRecordInfo[]가 다음과 같이 선언됨[i32PID(i32PID), i16Score(i16Score), i16PlayCnt(i16PlayCnt)]. 이 전체 메시지 선언문이  %BK%\s2c_and_s2s.txt 에 붙여넣어짐 []
		public static void Write(Nettention.Proud.Message msg, List<CJackpotKingRecordInfo> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach(CJackpotKingRecordInfo value in values)
			{
				Write(msg, value);
			}
		}
		// do unmarshaling for TimeSpan
		public static void Read(Nettention.Proud.Message msg, out System.TimeSpan value)
		  {
			System.Int64 usedValue = 0;
			msg.Read( out usedValue );

			// The Int64 is a tick count in 100-nanosecond units: 10,000,000 is one second and
			// 36,000,000,000 is one hour. A negative count gives a negative span.
			value = new System.TimeSpan( usedValue );
		 }
		// do marshaling for TimeSpan
		public static void Write(Nettention.Proud.Message msg, System.TimeSpan value)
		  {
			// Ticks keeps the full precision of the span. If this switches to seconds or
			// milliseconds, Read has to divide back by the same unit.
			msg.Write( value.Ticks );
		}
		// do unmarshaling for DateTime
		public static void Read(Nettention.Proud.Message msg, out System.DateTime value)
		  {
			// A DateTime takes one Int64 on the wire, the same width as a TimeSpan. Only the
			// declared field type decides which of the two readers is used, so changing a field's
			// type on one side goes undetected and yields a wrong value, not a failed read.
			System.Int64 usedValue = 0;
			msg.Read( out usedValue );

			// FromBinary undoes the ToBinary used on the sending side, including the DateTime Kind
			// packed into the 64-bit value. A Local time is stored relative to UTC and comes back
			// in the reading machine's local zone, so peers in different zones get the same
			// instant with different wall-clock fields. Utc and Unspecified values come back with
			// the same ticks and Kind.
			value = System.DateTime.FromBinary( usedValue );
		 }
		// do marshaling for DateTime
		public static void Write(Nettention.Proud.Message msg, System.DateTime value)
		  {
			// ToBinary is written instead of Ticks so that Kind survives the trip. Read must stay
			// on FromBinary, because passing this number to the DateTime(long) constructor would
			// treat the Kind bits as ticks.
			msg.Write( value.ToBinary() );
		}
		// do unmarshaling for List(T)
		public static void Read(Nettention.Proud.Message msg, out List<System.Int32> value)
		  {
			value = new List<System.Int32>();
			int nSize = 0;
			// The count comes first. Zero or a negative number yields an empty list.
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.Int32 usedValue = 0;
				msg.Read( out usedValue );
				value.Add( usedValue );
			}
		 }
		// do marshaling for List(T)
		public static void Write(Nettention.Proud.Message msg, List<System.Int32> value)
		  {
			// A null list throws on Count. An empty list writes only the count.
			int nSize = value.Count;
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				msg.Write( iter );
			}
		}
		// do unmarshaling for List(T)
		public static void Read(Nettention.Proud.Message msg, out List<System.String> value)
		  {
			value = new List<System.String>();
			int nSize = 0;
			// The count comes first, then one string per element.
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.String usedValue = string.Empty;
				msg.Read( out usedValue );
				value.Add( usedValue );
			}
		 }
		// do marshaling for List(T)
		public static void Write(Nettention.Proud.Message msg, List<System.String> value)
		  {
			int nSize = value.Count;
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				msg.Write( iter );
			}
		}
		// do unmarshaling for List(T)
		public static void Read(Nettention.Proud.Message msg, out List<System.Boolean> value)
		  {
			value = new List<System.Boolean>();
			int nSize = 0;
			// The count comes first, then one bool per element.
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.Boolean usedValue = false;
				msg.Read( out usedValue );
				value.Add( usedValue );
			}
		 }
		// do marshaling for List(T)
		public static void Write(Nettention.Proud.Message msg, List<System.Boolean> value)
		  {
			int nSize = value.Count;
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				msg.Write( iter );
			}
		}
		// do unmarshaling for List(T)
		public static void Read(Nettention.Proud.Message msg, out List<System.Byte> value)
		  {
			value = new List<System.Byte>();
			int nSize = 0;
			// The count comes first, then one byte per element, each through its own msg.Read
			// call.
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.Byte usedValue = 0;
				msg.Read( out usedValue );
				value.Add( usedValue );
			}
		 }
		// do marshaling for List(T)
		public static void Write(Nettention.Proud.Message msg, List<System.Byte> value)
		  {
			int nSize = value.Count;
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				msg.Write( iter );
			}
		}
		// do unmarshaling for Dictionary(K,V)
		public static void Read(Nettention.Proud.Message msg, out Dictionary<System.Int32, System.Single> value)
		  {
			value = new Dictionary<System.Int32, System.Single>();
			int nSize = 0;
			// The count is the number of key/value pairs, not the number of values written.
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.Int32 key = 0;
				System.Single val = 0;
				// Per entry the key is read before the value, matching Write's key-then-value
				// order. Swapping these two reads would pair every key with the next entry's data.
				msg.Read( out key );
				msg.Read( out val );
				// Add throws ArgumentException when the stream repeats a key, so a duplicate key
				// ends the read instead of overwriting the earlier value. The Write below
				// enumerates a Dictionary, so it never emits a duplicate itself.
				value.Add( key, val );
			}
		 }
		// do marshaling for Dictionary(K,V)
		public static void Write(Nettention.Proud.Message msg, Dictionary<System.Int32, System.Single> value)
		  {
			int nSize = value.Count;
			// The count written is the number of entries. Each entry contributes two values, key
			// and value.
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				// Entries go out in the dictionary's enumeration order. The reader rebuilds by
				// key, so that order means nothing to the receiver and must not be relied on.
				msg.Write( iter.Key );
				msg.Write( iter.Value );
			}
		}
		// do unmarshaling for Dictionary(K,V)
		public static void Read(Nettention.Proud.Message msg, out Dictionary<System.Int32, System.Int32> value)
		  {
			value = new Dictionary<System.Int32, System.Int32>();
			int nSize = 0;
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.Int32 key = 0;
				System.Int32 val = 0;
				msg.Read( out key );
				msg.Read( out val );
				// As in the Int32-to-Single map, a repeated key makes Add throw and ends the read.
				value.Add( key, val );
			}
		 }
		// do marshaling for Dictionary(K,V)
		public static void Write(Nettention.Proud.Message msg, Dictionary<System.Int32, System.Int32> value)
		  {
			int nSize = value.Count;
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				msg.Write( iter.Key );
				msg.Write( iter.Value );
			}
		}
		// do unmarshaling for Dictionary(K,V)
		public static void Read(Nettention.Proud.Message msg, out Dictionary<System.String, System.Int32> value)
		  {
			value = new Dictionary<System.String, System.Int32>();
			int nSize = 0;
			msg.ReadScalar(ref nSize);
			for(int i=0; i<nSize; i++)
			{
				System.String key = string.Empty;
				System.Int32 val = 0;
				msg.Read( out key );
				msg.Read( out val );
				// A repeated string key makes Add throw, and so does a key that reads back as
				// null, which Dictionary does not accept.
				value.Add( key, val );
			}
		 }
		// do marshaling for Dictionary(K,V)
		public static void Write(Nettention.Proud.Message msg, Dictionary<System.String, System.Int32> value)
		  {
			int nSize = value.Count;
			msg.WriteScalar(nSize);
			foreach (var iter in value)
			{
				msg.Write( iter.Key );
				msg.Write( iter.Value );
			}
		}
		// do unmarshaling for Dictionary(K,V)
		public static bool Read(Nettention.Proud.Message msg, out Dictionary<System.Byte, System.Byte> values)
		{
			values = new Dictionary<System.Byte, System.Byte>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i=0; i<nCount; i++)
			{
				// Bytes go through the base Marshaler overloads instead of msg.Read, so their
				// encoding is whatever Marshaler defines. The matching Write must keep using
				// Marshaler for both key and value.
				System.Byte key = 0; Marshaler.Read(msg, out key);
				System.Byte value; Marshaler.Read(msg, out value);
				// A repeated byte key makes Add throw. There are at most 256 distinct keys, so a
				// count above 256 can never complete.
				values.Add(key, value);
			}
			return false;
		}
		// do marshaling for Dictionary(K,V)
		public static void Write(Nettention.Proud.Message msg, Dictionary<System.Byte, System.Byte> values)
		{
			int nCount = values.Count;
			// The count is the number of entries. Keys and values both go through Marshaler, as in
			// Read.
			msg.WriteScalar(nCount);
			foreach (var iter in values)
			{
				Marshaler.Write(msg, iter.Key);
				Marshaler.Write(msg, iter.Value);
			}
		}
		// do unmarshaling for Dictionary(K,V)
		public static bool Read(Nettention.Proud.Message msg, out Dictionary<System.Byte, System.Int32> values)
		{
			values = new Dictionary<System.Byte, System.Int32>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i=0; i<nCount; i++)
			{
				System.Byte key = 0; Marshaler.Read(msg, out key);
				System.Int32 value; Marshaler.Read(msg, out value);
				// A repeated byte key makes Add throw, which caps a complete map at 256 entries.
				values.Add(key, value);
			}
			return false;
		}
		// do marshaling for Dictionary(K,V)
		public static void Write(Nettention.Proud.Message msg, Dictionary<System.Byte, System.Int32> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach (var iter in values)
			{
				Marshaler.Write(msg, iter.Key);
				Marshaler.Write(msg, iter.Value);
			}
		}
		// do unmarshaling for Dictionary(K,V)
		public static bool Read(Nettention.Proud.Message msg, out Dictionary<System.String, System.DateTime> values)
		{
			values = new Dictionary<System.String, System.DateTime>();
			int nCount = 0;
			msg.ReadScalar(ref nCount);
			for(int i=0; i<nCount; i++)
			{
				System.String key = string.Empty; Marshaler.Read(msg, out key);
				// The key uses the base Marshaler string reader, while the value uses this class's
				// FromBinary DateTime reader. Write must pair the same two choices, or the Int64
				// and the string will misalign.
				System.DateTime value; Read(msg, out value);
				// A repeated string key makes Add throw and ends the read.
				values.Add(key, value);
			}
			return false;
		}
		// do marshaling for Dictionary(K,V)
		public static void Write(Nettention.Proud.Message msg, Dictionary<System.String, System.DateTime> values)
		{
			int nCount = values.Count;
			msg.WriteScalar(nCount);
			foreach (var iter in values)
			{
				Marshaler.Write(msg, iter.Key);
				// The value goes through this class's ToBinary writer, not a Marshaler overload,
				// so it stays symmetric with the DateTime reader above.
				Write(msg, iter.Value);
			}
		}
	}
}
