/*
 * Field-only records for Jackpot King ranking data, each tagged with the Marshaler attribute. The
 * top-rank and season-history records nest the entity record, either directly or in a list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MelmeRen
{
	[Marshaler.Marshaler]
	public class CJackpotKingTopRankInfo
	{
		public short i16BestScore;
		public short i16PlayCnt;
		public int i32TotalTopRankerCnt;
		public CJackpotKingEntityBaseInfo cTopRanker;
		public long i64TotalPrize;

		public CJackpotKingTopRankInfo()
		{
			// Created up front so that cTopRanker is never null on a new instance.
			cTopRanker = new CJackpotKingEntityBaseInfo();
		}
	}

	[Marshaler.Marshaler]
	public class CJackpotKingEntityBaseInfo
	{
		public int i32PID;
		public string strUID;
		public string strFacebookUID;
		public string strName;
		public short i16Level;
		public string strCountryCode;
		public int i32GameDBID;
	}

	[Marshaler.Marshaler]
	public class CJackpotKingSeasonHistory
	{
		public List<CJackpotKingEntityBaseInfo> listTopRankers;
		public int i32TotalTopRankerCnt;
		public short i16BestScore;
		public short i16PlayCnt;
		public long i64RewardPrize;

		public CJackpotKingSeasonHistory()
		{
			// Starts as an empty list rather than null, so callers can add rankers or loop over it
			// without a null check.
			listTopRankers = new List<CJackpotKingEntityBaseInfo>();
		}
	}

	[Marshaler.Marshaler]
	public class CJackpotKingRecordInfo
	{
		public int i32PID;
		public short i16Score;
		public short i16PlayCnt;
	}

}
