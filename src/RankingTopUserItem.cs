/*
 * Both comparers order ranking entries by total wins, highest first, because each compares y to x;
 * equal totals give 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;
using MelmeRen;


class cRankingScoreComparer : IComparer<CRankingUserData> 
{
	public int Compare(CRankingUserData x, CRankingUserData y)
	{
        return y.TotalWin.CompareTo(x.TotalWin);
	}
}

class cLastRankingScoreComparer : IComparer<CRankingUserHistory> 
{
    public int Compare(CRankingUserHistory x, CRankingUserHistory y)
    {
        return y.i32TotalWin.CompareTo(x.i32TotalWin);
    }
}
