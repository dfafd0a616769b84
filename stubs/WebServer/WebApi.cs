// Stand-in for the game's web API server: the accounts it keeps in memory by uid and one handler per API
// that src/BKApi.cs calls. A plain stand-in, not a rebuilt server: each reply is built from the request
// and the stored account; "Result" is a JSON boolean and "ERR" an eWebErrorCode number. The keys are
// BKPacketKey's short codes, read by PhaseTitle's callbacks (LoginCallback above all) and AccountManager.
using System;
using System.Collections.Generic;
using System.Text.Json;
using BowlingKingWebCommon;

namespace StandIn
{
	public sealed class WebGear
	{
		public int Id;
		public bool Equipped;
		public string Pieces = "";   // a pin's or lane's collected pieces, '1' per piece held
		public bool Active = true;
	}

	public sealed class WebGift
	{
		public int PostId, Type, ItemId, Amount;   // Type is CommonDefine.GiftType
		public string SenderUid, Message;
	}

	// One player. A new account's purse and gear: level 1, the first ball, pin and lane, a few of each in-game item.
	public sealed class WebAccount
	{
		public string Uid, NickName = "", FacebookId = "";
		public int Pid, Token;
		public DateTime RegisterTime = DateTime.Now;
		public int Level = 1, Exp, Ticket = 10, Diamond = 5, Stamina = 5, LadderPoint, DailyInvites, MissionClearCnt;
		public long Cash = 20, Chip = 3000;
		public bool IsADFree;
		public DateTime NextCollect = DateTime.Now, NextStamina = DateTime.Now, NextFreeSlotMachine = DateTime.Now, MissionClearDay;
		public List<WebGear> Balls = new List<WebGear> { new WebGear { Id = CommonDefine.cstDefaultBall, Equipped = true } };
		public List<WebGear> Pins = new List<WebGear> { new WebGear { Id = CommonDefine.cstDefaultPin, Equipped = true } };
		public List<WebGear> Lanes = new List<WebGear> { new WebGear { Id = CommonDefine.cstDefaultLane, Equipped = true } };
		public Dictionary<int, int> Items = new Dictionary<int, int> { { (int)CommonDefine.InGameItem.SizeUp, 3 }, { (int)CommonDefine.InGameItem.NoGutter, 3 }, { (int)CommonDefine.InGameItem.SplitBall, 3 }, { (int)CommonDefine.InGameItem.Rewind, 3 } };
		public Dictionary<string, double> Stats = new Dictionary<string, double>();   // the statistics Login reports, by key
		public List<WebGift> Gifts = new List<WebGift>();
		public List<string> PromotionEvents = new List<string>();
		public Dictionary<int, int> Purchases = new Dictionary<int, int>();   // cash-shop product id -> times bought
		public List<int> OneTimePurchases = new List<int>();                  // the one-time products bought
		public Dictionary<int, string> Options = new Dictionary<int, string>();   // CommonDefine.ActorOptionType -> value, set through the game server
		public List<int> CompleteAchievements = new List<int>();   // achievement ids, the latest first
		public Dictionary<int, WebPeriodic> PeriodicRewards = new Dictionary<int, WebPeriodic>();   // CommonDefine.PeriodicRewardType -> this cycle's rewards

		// The missions cleared on now's day: the count starts over at midnight, as Login tells the client.
		public int MissionClears(DateTime now)
		{
			if (MissionClearDay != now.Date) MissionClearCnt = 0;
			MissionClearDay = now.Date;
			return MissionClearCnt;
		}
	}

	// The periodic rewards of one type given in the current cycle (New_RefPeriodicReward's RewardCycle hours).
	public sealed class WebPeriodic
	{
		public int Count;
		public DateTime CycleEnd;
	}

	public sealed partial class WebServer
	{
		const string UID = "UID", Result = "Result", ERR = "ERR";
		public const int GiftChips = 100;   // what GiftBoxSend puts in the friend's box

		static readonly string[] s_statKeys =
		{
			BKPacketKey.Avg_5Frame, BKPacketKey.Avg_7Frame, BKPacketKey.Avg_10Frame, BKPacketKey.WonCount_5Frame,
			BKPacketKey.WonCount_7Frame, BKPacketKey.WonCount_10Frame, BKPacketKey.TotalCount_5Frame, BKPacketKey.TotalCount_7Frame,
			BKPacketKey.TotalCount_10Frame, BKPacketKey.WinStreak, BKPacketKey.TotalGainChip, BKPacketKey.StrikeCount,
			BKPacketKey.SpareCount, BKPacketKey.StrikeStreak, BKPacketKey.PlayTimeMin, BKPacketKey.PerfectGameCnt,
			BKPacketKey.InviteFriends, BKPacketKey.BestScore_5Frame, BKPacketKey.BestScore_7Frame, BKPacketKey.BestScore_10Frame,
			BKPacketKey.ReBattleCnt,
		};

		readonly Dictionary<string, WebAccount> m_accounts = new Dictionary<string, WebAccount>();
		readonly List<(int Move, bool ForceView)> m_notices = new List<(int, bool)>();
		readonly List<(string Key, DateTime Begin, DateTime End, string Stores)> m_promotions = new List<(string, DateTime, DateTime, string)>();
		(int Type, int ViewId)? m_mainEvent;
		readonly Dictionary<string, Func<JsonElement, Dictionary<string, object>>> m_handlers;
		readonly Random m_random = new Random();
		int m_nextPostId;

		public WebServer()
		{
			m_handlers = new Dictionary<string, Func<JsonElement, Dictionary<string, object>>>
			{
				{ "VersionCheck", VersionCheck }, { "CheckUserType", CheckUserType }, { "CheckFacebookUserType", CheckFacebookUserType },
				{ "Registration", Registration }, { "Login", Login }, { "LoginFacebook", LinkFacebook }, { "SwitchAccount", LinkFacebook },
				{ "PromotionInfos", PromotionInfos }, { "PromotionEvent", PromotionEvent },
				{ "GiftBoxCheck", GiftBoxCheck }, { "GiftBoxRecv", GiftBoxRecv }, { "GiftBoxSend", GiftBoxSend },
			};
		}

		// For the host and tests: a new account (as Registration makes one), and a change to a stored one.
		public string CreateAccount()
		{
			lock (m_lock) return NewAccount().Uid;
		}

		public bool WithAccount(string uid, Action<WebAccount> change)
		{
			lock (m_lock)
			{
				WebAccount account;
				if (uid == null || !m_accounts.TryGetValue(uid, out account)) return false;
				change(account);
				SaveAccounts();
				return true;
			}
		}

		// The game server's check of the token the last Login handed out.
		public bool CheckToken(string uid, int token)
		{
			lock (m_lock) return uid != null && m_accounts.ContainsKey(uid) && m_accounts[uid].Token == token;
		}

		// A notice the notice list names (move: CommonDefine.NoticeMove); each has its own image URL.
		public void AddNotice(int move, bool forceView)
		{
			lock (m_lock) m_notices.Add((move, forceView));
		}

		// The main event popup Login announces (type: BowlingKingWebCommon.EPOPUP_TYPE; viewId: the shop product it
		// shows), with its own image URL.
		public void SetMainEvent(int type, int viewId)
		{
			lock (m_lock) m_mainEvent = (type, viewId);
		}

		// A cross promotion PromotionInfos hands out; stores is a comma list (android,ios,facebook,amazon).
		// Its ClientToUrl is the link the game opens (this server has no page there).
		public void AddPromotion(string key, DateTime begin, DateTime end, string stores)
		{
			lock (m_lock) m_promotions.Add((key, begin, end, stores));
		}

		WebAccount NewAccount()
		{
			WebAccount account = new WebAccount { Pid = m_accounts.Count + 1 };
			account.Uid = BKGuestID.GetGuestID(account.Pid);
			foreach (string key in s_statKeys) account.Stats[key] = 0;
			m_accounts.Add(account.Uid, account);
			return account;
		}

		WebAccount Find(JsonElement request)
		{
			WebAccount account;
			m_accounts.TryGetValue(Str(request, UID), out account);
			return account;
		}

		WebAccount FindFacebook(string facebookId)
		{
			foreach (WebAccount account in m_accounts.Values)
			{
				if (facebookId != "" && account.FacebookId == facebookId) return account;
			}
			return null;
		}

		static string Str(JsonElement request, string key)
		{
			JsonElement value;
			if (!request.TryGetProperty(key, out value)) return "";
			return value.ValueKind == JsonValueKind.String ? value.GetString() : value.ToString();
		}

		static long Num(JsonElement request, string key)
		{
			long n;
			return long.TryParse(Str(request, key), out n) ? n : 0;
		}

		static Dictionary<string, object> Reply(eWebErrorCode error)
		{
			return new Dictionary<string, object> { { Result, error == eWebErrorCode.eWebErrorCode_Common_Successed }, { ERR, (int)error } };
		}

		static Dictionary<string, object> Ok() { return Reply(eWebErrorCode.eWebErrorCode_Common_Successed); }

		static Dictionary<string, object> NoUser() { return Reply(eWebErrorCode.eWebErrorCode_Failed_NotExistsUser); }

		static List<Dictionary<string, object>> GearList(List<WebGear> gear, bool collections)
		{
			List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
			foreach (WebGear g in gear)
			{
				Dictionary<string, object> item = new Dictionary<string, object> { { BKPacketKey.BallID, g.Id }, { BKPacketKey.IsEquip, g.Equipped } };
				if (collections)
				{
					item[BKPacketKey.PinCollection] = g.Pieces;
					item[BKPacketKey.IsActive] = g.Active;
				}
				list.Add(item);
			}
			return list;
		}

		static List<Dictionary<string, object>> GiftList(WebAccount account)
		{
			List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
			foreach (WebGift gift in account.Gifts)
			{
				list.Add(new Dictionary<string, object>
				{
					{ BKPacketKey.PostID, gift.PostId }, { BKPacketKey.SenderUID, gift.SenderUid }, { BKPacketKey.GiftBoxRewardType, gift.Type },
					{ BKPacketKey.GiftBoxRewardKey, gift.ItemId }, { BKPacketKey.GiftBoxRewardCnt, gift.Amount }, { BKPacketKey.GiftBoxRewardMsg, gift.Message },
				});
			}
			return list;
		}

		static void Purse(Dictionary<string, object> reply, WebAccount account)
		{
			reply[BKPacketKey.Gold] = account.Cash;
			reply[BKPacketKey.Chip] = account.Chip;
			reply[BKPacketKey.Ticket] = account.Ticket;
			reply[BKPacketKey.Diamond] = account.Diamond;
		}

		// Announces this server's table version for the server type it plays (Real); the file list goes
		// with it when the version the client sent for that type is older. The login server is this one.
		Dictionary<string, object> VersionCheck(JsonElement request)
		{
			byte serverType = (byte)BraveRix.eServerType.eServerType_Real;
			long clientVersion = 0;
			JsonElement versions;
			if (request.TryGetProperty("arrresourceversion", out versions) && versions.ValueKind == JsonValueKind.Array)
			{
				foreach (JsonElement v in versions.EnumerateArray())
				{
					if (Num(v, "servertype") == serverType) clientVersion = Num(v, "resourceversion");
				}
			}
			Dictionary<string, object> reply = Ok();
			reply["servertype"] = serverType;
			reply["resourceversion"] = ResourceVersion;
			reply["loginserverurl"] = BaseUrl;
			if (clientVersion < ResourceVersion) reply["arrresourcefileurl"] = XtsUrls();
			return reply;
		}

		// A stored uid is an existing user; any other is new (the client then registers).
		Dictionary<string, object> CheckUserType(JsonElement request)
		{
			Dictionary<string, object> reply = Ok();
			reply[BKPacketKey.UserType] = (int)(Find(request) != null ? eUserType.eUserType_Existing : eUserType.eUserType_New);
			return reply;
		}

		// Whether a Facebook id belongs to an account, and whose.
		Dictionary<string, object> CheckFacebookUserType(JsonElement request)
		{
			WebAccount owner = FindFacebook(Str(request, BKPacketKey.FacebookUID));
			Dictionary<string, object> reply = Ok();
			reply[BKPacketKey.UserType] = (int)(owner != null ? eUserType.eUserType_Existing : eUserType.eUserType_New);
			if (owner != null) reply[UID] = owner.Uid;
			return reply;
		}

		Dictionary<string, object> Registration(JsonElement request)
		{
			WebAccount account = NewAccount();
			account.NickName = Str(request, BKPacketKey.NickName);
			Dictionary<string, object> reply = Ok();
			reply[UID] = account.Uid;
			return reply;
		}

		// Every key PhaseTitle.LoginCallback reads, from the account; a fresh token each login.
		Dictionary<string, object> Login(JsonElement request)
		{
			WebAccount account = Find(request);
			if (account == null) return NoUser();
			account.Token = m_random.Next(1, int.MaxValue);

			DateTime now = DateTime.Now, clientTime;
			Dictionary<string, object> reply = Ok();
			reply[BKPacketKey.DailyInviteFriends] = account.DailyInvites;
			// the client's offset from UTC in hours, from the local time it sent
			reply[BKPacketKey.GMT] = DateTime.TryParse(Str(request, BKPacketKey.LocalTime), out clientTime) ? (int)Math.Round((clientTime - DateTime.UtcNow).TotalHours) : 0;
			reply[BKPacketKey.Token] = account.Token;
			reply[BKPacketKey.PID] = account.Pid;
			reply[BKPacketKey.ActorLevel] = account.Level;
			reply[BKPacketKey.ActorExp] = account.Exp;
			Purse(reply, account);
			reply[BKPacketKey.Stamina] = account.Stamina;
			reply[BKPacketKey.NextStaminaRemainTime] = (long)Math.Max(0, (account.NextStamina - now).TotalSeconds);
			reply[BKPacketKey.LadderPoint] = account.LadderPoint;
			reply[BKPacketKey.FacebookUID] = account.FacebookId;
			reply[BKPacketKey.CanPlayFreeSlotMachine] = now >= account.NextFreeSlotMachine;
			reply[BKPacketKey.NextPlayFreeSlotMachine] = account.NextFreeSlotMachine.ToString("s");
			foreach (KeyValuePair<string, double> stat in account.Stats) reply[stat.Key] = stat.Value;
			reply[BKPacketKey.RemainCollectTime] = (long)Math.Max(0, (account.NextCollect - now).TotalMilliseconds);
			reply[BKPacketKey.IsADFree] = account.IsADFree;
			reply[BKPacketKey.LifeTime] = (long)(now - account.RegisterTime).TotalSeconds;

			reply[BKPacketKey.arrBallInvInfo] = GearList(account.Balls, false);
			reply[BKPacketKey.arrPinInvInfo] = GearList(account.Pins, true);
			reply[BKPacketKey.arrLaneInvInfo] = GearList(account.Lanes, true);
			List<Dictionary<string, object>> items = new List<Dictionary<string, object>>();
			foreach (KeyValuePair<int, int> item in account.Items) items.Add(new Dictionary<string, object> { { BKPacketKey.ItemID, item.Key }, { BKPacketKey.ItemCount, item.Value } });
			reply[BKPacketKey.arrConsumeItemInvInfo] = items;
			List<Dictionary<string, object>> periodic = new List<Dictionary<string, object>>();
			foreach (KeyValuePair<int, WebPeriodic> p in account.PeriodicRewards)
			{
				periodic.Add(new Dictionary<string, object> { { BKPacketKey.PeriodicRewardType, p.Key }, { BKPacketKey.PeriodicRewardSeq, now < p.Value.CycleEnd ? p.Value.Count : 0 } });
			}
			reply[BKPacketKey.arrPeriodicRewardInfo] = periodic;
			reply[BKPacketKey.arrCompleteAchievementInfo] = account.CompleteAchievements.ConvertAll(id => new Dictionary<string, object> { { BKPacketKey.CompleteAchievementID, id } });
			// rewards, invites and scheduled products: this stand-in keeps none
			foreach (string key in new[] { BKPacketKey.arrRewardInfo, BKPacketKey.arrInvitedFbFriendsInfo, BKPacketKey.arrScheduledProductInfo })
			{
				reply[key] = new List<object>();
			}
			reply[BKPacketKey.arrOneTimePurchaseInfo] = account.OneTimePurchases.ConvertAll(id => new Dictionary<string, object> { { "ProductID", id } });
			List<Dictionary<string, object>> payments = new List<Dictionary<string, object>>();
			foreach (KeyValuePair<int, int> p in account.Purchases) payments.Add(new Dictionary<string, object> { { "ProductID", p.Key }, { BKPacketKey.PaymentCnt, p.Value } });
			reply[BKPacketKey.arrPaymentHistory] = payments;
			reply[BKPacketKey.arrGiftBoxInfo] = GiftList(account);
			List<Dictionary<string, object>> options = new List<Dictionary<string, object>>();
			foreach (KeyValuePair<int, string> option in account.Options) options.Add(new Dictionary<string, object> { { BKPacketKey.OptionType, option.Key }, { BKPacketKey.OptionValue, option.Value } });
			reply[BKPacketKey.arrOptionInfo] = options;
			if (m_mainEvent != null)
			{
				reply[BKPacketKey.PopUpADInfo] = new Dictionary<string, object> { { BKPacketKey.PopUpType, m_mainEvent.Value.Type }, { BKPacketKey.ViewID, m_mainEvent.Value.ViewId }, { BKPacketKey.PopUpImageURL, BaseUrl + "/image/mainevent.png" } };
			}

			reply[BKPacketKey.GameServerIP] = GameServerHost;
			reply[BKPacketKey.GameServerPort] = GameServerPort;
			reply[BKPacketKey.MissionClearCnt] = account.MissionClears(now);
			reply[BKPacketKey.MissionResetRemainTime] = (long)(now.Date.AddDays(1) - now).TotalSeconds;
			// the ad policy: after the third login, at most two ads a login, one every three games
			reply[BKPacketKey.AdViewOverFirstLoginCnt] = 3;
			reply[BKPacketKey.MaxAdViewCntForOnceLogin] = 2;
			reply[BKPacketKey.AdViewOverPlayCntForOnceLogin] = 3;
			reply[BKPacketKey.AdViewOverPlayCntAfterLastAdView] = 3;
			return reply;
		}

		// LoginFacebook and SwitchAccount: a Facebook id another account holds answers that account's uid
		// (the client switches to it); a free one is joined to the caller's account.
		Dictionary<string, object> LinkFacebook(JsonElement request)
		{
			WebAccount account = Find(request);
			if (account == null) return NoUser();
			string facebookId = Str(request, BKPacketKey.FacebookUID);
			WebAccount owner = FindFacebook(facebookId);
			if (owner == null && facebookId != "")
			{
				account.FacebookId = facebookId;
				account.NickName = Str(request, BKPacketKey.NickName);
				owner = account;
			}
			if (owner == null) return Reply(eWebErrorCode.eWebErrorCode_Failed_NotSwitchedUser);
			Dictionary<string, object> reply = Ok();
			reply[UID] = owner.Uid;
			reply[BKPacketKey.FacebookUID] = owner.FacebookId;
			reply[BKPacketKey.NickName] = owner.NickName;
			return reply;
		}

		// The promotions whose store list is open, with their start and end as seconds from now.
		Dictionary<string, object> PromotionInfos(JsonElement request)
		{
			if (Find(request) == null) return NoUser();
			DateTime now = DateTime.Now;
			List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
			foreach (var p in m_promotions)
			{
				list.Add(new Dictionary<string, object>
				{
					{ "PromotionKey", p.Key }, { "BeginTimeSpan", (long)(p.Begin - now).TotalSeconds }, { "EndTimeSpan", (long)(p.End - now).TotalSeconds },
					{ "ClientToUrl", BaseUrl + "/promotion/" + p.Key }, { "ClientToImageUrl", BaseUrl + "/image/" + p.Key + ".png" }, { "ClientToOpenStores", p.Stores },
				});
			}
			Dictionary<string, object> reply = Ok();
			reply["CPM_PromotionInfo"] = list;
			return reply;
		}

		// The event is kept on the account whose Facebook id the client sends as UID.
		Dictionary<string, object> PromotionEvent(JsonElement request)
		{
			WebAccount account = FindFacebook(Str(request, UID));
			if (account == null) return NoUser();
			account.PromotionEvents.Add(Str(request, "EventType") + ":" + Num(request, "Value"));
			return Ok();
		}

		Dictionary<string, object> GiftBoxCheck(JsonElement request)
		{
			WebAccount account = Find(request);
			if (account == null) return NoUser();
			Dictionary<string, object> reply = Ok();
			reply[BKPacketKey.ArrayPost] = GiftList(account);
			return reply;
		}

		// Takes the gift out of the box into the purse.
		Dictionary<string, object> GiftBoxRecv(JsonElement request)
		{
			WebAccount account = Find(request);
			if (account == null) return NoUser();
			WebGift gift = account.Gifts.Find(g => g.PostId == Num(request, BKPacketKey.PostID));
			if (gift == null) return Reply(eWebErrorCode.eWebErrorCode_Failed_NotExistItemInMyInven);
			account.Gifts.Remove(gift);
			switch (gift.Type)
			{
				case (int)CommonDefine.GiftType.Gold: account.Cash += gift.Amount; break;
				case (int)CommonDefine.GiftType.Chip: account.Chip += gift.Amount; break;
				case (int)CommonDefine.GiftType.Ticket: account.Ticket += gift.Amount; break;
				case (int)CommonDefine.GiftType.ConsumeItem: account.Items[gift.ItemId] = (account.Items.ContainsKey(gift.ItemId) ? account.Items[gift.ItemId] : 0) + gift.Amount; break;
				case (int)CommonDefine.GiftType.Ball: if (!account.Balls.Exists(b => b.Id == gift.ItemId)) account.Balls.Add(new WebGear { Id = gift.ItemId }); break;
				case (int)CommonDefine.GiftType.Diamond: account.Diamond += gift.Amount; break;
			}
			Dictionary<string, object> reply = Ok();
			reply[BKPacketKey.PostID] = gift.PostId;
			Purse(reply, account);
			return reply;
		}

		// Puts chips in the friend's box.
		Dictionary<string, object> GiftBoxSend(JsonElement request)
		{
			WebAccount account = Find(request);
			if (account == null) return NoUser();
			WebAccount friend;
			if (!m_accounts.TryGetValue(Str(request, "ToUID"), out friend)) return Reply(eWebErrorCode.eWebErrorCode_Failed_NotExistsTargetUser);
			friend.Gifts.Add(new WebGift { PostId = ++m_nextPostId, Type = (int)CommonDefine.GiftType.Chip, Amount = GiftChips, SenderUid = account.Uid, Message = account.NickName });
			Dictionary<string, object> reply = Ok();
			reply[BKPacketKey.RecvUID] = friend.Uid;
			reply[BKPacketKey.LastGiftBoxSendTime] = DateTime.Now.ToString("s");
			return reply;
		}

		// GET /notice/list: what NoticeListCheckCallback parses; the version changes with the list.
		string NoticeList()
		{
			lock (m_lock)
			{
				List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
				for (int i = 0; i < m_notices.Count; i++)
				{
					list.Add(new Dictionary<string, object> { { "url", BaseUrl + "/image/notice" + (i + 1) + ".png" }, { "forceview", m_notices[i].ForceView }, { "move", m_notices[i].Move } });
				}
				return JsonSerializer.Serialize(new Dictionary<string, object> { { "version", m_notices.Count }, { "notice_new", list } });
			}
		}
	}
}
