/*
 * Builds fixed-width guest ID strings and names the short key strings for packet fields.
 * GetGuestID turns an integer into a zero-padded guest ID, and BKPacketKey holds the keys as const
 * strings grouped by a letter prefix, with spelled-out names for array payloads. No instance of
 * either type is needed, and no call order matters.
 */
namespace BowlingKingWebCommon
{
	public static class BKGuestID
	{
		/// <summary>
		/// Target width of a guest ID. A value with more digits than this is returned unpadded, so
		/// the result is longer.
		/// </summary>
		public const int GUESTID_MAXLEN = 9;

		/// <summary>
		/// Left-pads the decimal form of i32GuestID with '0' up to GUESTID_MAXLEN characters. For
		/// example, 42 has 2 digits, so 7 zeros are added to give "000000042".
		/// </summary>
		public static string GetGuestID(int i32GuestID)
		{
			string strGuestID = string.Empty;
			
			int nGuestIDLen = i32GuestID.ToString().Length;
			// This count is negative for 10-digit ints (1000000000 and up), so the loop runs zero
			// times and the number comes back as is. Because the length is taken from the string,
			// a minus sign counts as a character: -5 gives 7 zeros followed by "-5".
			int nCharacterCnt = GUESTID_MAXLEN - nGuestIDLen;
			
			for(int i = 0 ; i < nCharacterCnt; ++i)
			{
				strGuestID += "0";
			}
			strGuestID += i32GuestID.ToString();
			
			return strGuestID;
		}
	}

	/// <summary>
	/// Adds only const key strings to BraveRixPacketKey, and its constructor does nothing, so the
	/// keys are read through the type name.
	/// </summary>
	public class BKPacketKey : BraveRix.BraveRixPacketKey
	{
		/// <summary>
		/// The a keys carry player profile data and play statistics. Their numbering has gaps: a01
		/// and a06 to a09 are not defined in this class.
		/// </summary>
		public const string PID = "a02";
		public const string NickName = "a03";
		public const string FacebookUID = "a04";
		public const string IsADFree = "a05";
		
		public const string ActorLevel = "a10";
		public const string ActorExp = "a11";
		public const string Gold = "a12";
		public const string Chip = "a13";
		public const string LadderPoint = "a14";
		public const string Ticket = "a15";
		public const string Avg_5Frame = "a16";
		public const string Avg_7Frame = "a17";
		public const string Avg_10Frame = "a18";
		public const string WonCount_5Frame = "a19";
		public const string WonCount_7Frame = "a20";
		public const string WonCount_10Frame = "a21";
		public const string TotalCount_5Frame = "a22";
		public const string TotalCount_7Frame = "a23";
		public const string TotalCount_10Frame = "a24";
		public const string WinPercentage = "a25";
		public const string WinStreak = "a26";
		public const string TotalGainChip = "a27";
		public const string CanPlayFreeSlotMachine = "a28";
		public const string RemainCollectTime = "a29";
		public const string StrikeCount = "a30";
		public const string SpareCount = "a31";
		public const string StrikeStreak = "a32";
		public const string PlayTimeMin = "a33";
		public const string PerfectGameCnt = "a34";
		public const string InviteFriends = "a35";
		public const string BestScore_5Frame = "a36";
		public const string BestScore_7Frame = "a37";
		public const string BestScore_10Frame = "a38";
		public const string ReBattleCnt = "a39";
		public const string DefeatCnt = "a40";
		public const string LifeTime = "a41";
		public const string Diamond = "a42";
		public const string Stamina = "a43";
		public const string NextStaminaRemainTime = "a44";
		public const string DailyInviteFriends = "a45";
		public const string NextPlayFreeSlotMachine = "a46";
		
		/// <summary>
		/// The b keys cover purchase results, and the c keys from ProfileURL onward cover account,
		/// token, game server and version data.
		/// </summary>
		public const string RemainCashItemAmount = "b01";
		public const string BuyBallType = "b02";
		public const string RemainBonusAmount = "b03";
		public const string BuyCharType = "b04";
		
		public const string ProfileURL = "c01";
		public const string UserType = "c02";
		public const string PenaltyType = "c04";
		public const string RemainPenaltyTime = "c05";
		public const string Token = "c06";
		public const string GameToken = "c07";
		public const string GameServerIP = "c10";
		public const string GameServerPort = "c11";
		public const string GameServerID = "c12";
		public const string GameServerUserCnt = "c13";
		public const string GameServerIsAlive = "c14";
		public const string MajorV = "c15";
		public const string MinorV = "c16";
		public const string BuildV = "c17";
		public const string RevisionV = "c18";
		public const string SendFramePathDelay = "c19";
		
		/// <summary>
		/// Some d names share a value: BallID, PinID and LaneID are all "d01". They are therefore
		/// the same key string and compare equal wherever keys are matched.
		/// </summary>
		public const string BallID = "d01";
		public const string IsEquip = "d02";
		public const string Power = "d03";
		public const string Control = "d04";
		public const string Speed = "d05";
		public const string ItemID = "d06";
		public const string ItemCount = "d07";
		public const string RewardType = "d10";
		public const string RewardCnt = "d11";
		public const string CompleteAchievementID = "d12";
		public const string PinID = "d01";
		public const string PeriodicRewardType = "d20";
		public const string PeriodicRewardSeq = "d21";
		public const string PeriodicRemainTime = "d22";
		public const string RemainPeriod = "d23";
		public const string MissionClearCnt = "d24";
		public const string MissionResetRemainTime = "d25";
		public const string OptionType = "d26";
		public const string OptionValue = "d27";
		/// <summary>
		/// Same value as BallID and PinID.
		/// </summary>
		public const string LaneID = "d01";
		public const string PinCollection = "d28";
		/// <summary>
		/// Same value as PinCollection ("d28"), so the two names give the same key.
		/// </summary>
		public const string LaneCollection = "d28";
		public const string IsActive = "d29";
		public const string BuyDirect = "d30";

		public const string PaymentCnt = "e01";

		public const string IsOpenProfile = "i01";

		public const string FreeParam1 = "p01";
		
		/// <summary>
		/// The g keys cover gift box, post, send records, time zone and ad pop-up settings. g24 and
		/// g25 are skipped.
		/// </summary>
		public const string GiftBoxRewardType = "g01";
		public const string GiftBoxRewardKey = "g02";
		public const string GiftBoxRewardCnt = "g03";
		public const string GiftBoxRewardMsg = "g04";
		
		public const string RecvUID = "g05";
		public const string LastGiftBoxSendTime = "g06";
		
		public const string PostID = "g07";
		public const string SenderUID = "g08";
		public const string ExpireTime = "g09";
		public const string Amount = "g10";
		public const string PieceCollection = "g11";
		
		public const string SendUID = "g12";
		public const string SendTime = "g13";

		public const string LocalTime = "g14";
		public const string GMT = "g15";

		public const string AdViewOverFirstLoginCnt = "g16";
		public const string MaxAdViewCntForOnceLogin = "g17";
		public const string AdViewOverPlayCntForOnceLogin = "g18";
		public const string AdViewOverPlayCntAfterLastAdView = "g19";
		public const string PopUpADInfo = "g20";
		public const string PopUpType = "g21";
		public const string ViewID = "g22";
		public const string PopUpImageURL = "g23";

		public const string IsSelectiveUpdate = "g26";

		public const string ServerState = "x01";

		/// <summary>
		/// Array keys use spelled-out names. Most are all lowercase, while the four Post and Pester
		/// keys mix case, so each value must be used exactly as written.
		/// </summary>
		public const string arrBallInvInfo = "arrballinvinfo";
		public const string arrPinInvInfo = "arrpininvinfo";
		public const string arrConsumeItemInvInfo = "arrconsumeinvinfo";
		public const string arrRewardInfo = "arrrewardinfo";
		public const string arrPeriodicRewardInfo = "arrperiodicrewardinfo";
		public const string arrCompleteAchievementInfo = "arrcompleteachievementinfo";
		public const string arrInvitedFbFriendsInfo = "arrinvitedfbfriendsinfo";
		public const string arrOneTimePurchaseInfo = "arronetimepurchaseinfo";
		public const string arrScheduledProductInfo = "arrscheduledprodcutinfo";
		public const string arrPaymentHistory = "arrpaymenthistory";
		public const string arrGiftBoxInfo = "arrgiftboxinfo";
		public const string arrOptionInfo = "arroptioninfo";
		public const string arrLaneInvInfo = "arrlaneinvinfo";
		public const string ArrayPost = "arrPostInfo";
		public const string ArrayPostHistory = "arrPostHistoryInfo";
		public const string ArrayPester = "arrPesterInfo";
		public const string ArrayPesterHistory = "arrPesterHistoryInfo";


		public BKPacketKey()
		{
		}
	}
}
