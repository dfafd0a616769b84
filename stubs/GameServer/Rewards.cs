// Stand-in game server, rewards and progress: free chips (CollectChipReq, the New_RefShardConfig
// Collecting_* values), periodic rewards (PeriodicRewardReq, New_RefPeriodicReward), achievements
// (NotifyAchievement, New_RefAchievement and its Def table) and rankings (RequestRankingList,
// RequestRankingReward; New_RefRankingConfig, New_RefRankingReward, New_RefMyLeague). The purse, the
// collect time, the periodic counts and the completed achievements are the web account's; achievement
// progress, this season's ranked play and the seasons are kept here in memory.
using System;
using System.Collections.Generic;
using BowlingKingCommon;
using MelmeRen;
using Nettention.Proud;

namespace StandIn
{
	public partial class GameServer
	{
		public partial class Player
		{
			// This season's ranked one-on-one play (chips won, games, wins; the match adds to them) and the
			// best single-stage score. A player with none is unranked.
			public long seasonWinning;
			public int seasonGames;
			public int seasonWins;
			public long singleScore;
			// The last season's result of each ranking type, its reward paid once.
			public readonly Dictionary<RankingType, CRankingUserHistory> lastSeason = new Dictionary<RankingType, CRankingUserHistory>();
		}

		class Season
		{
			public int number = 1;
			public DateTime start, end;
			// The last season's standings, every ranked player's.
			public List<CRankingUserHistory> last = new List<CRankingUserHistory>();
		}

		// Setting: how long a ranking season lasts. Every ranking type's season starts and ends together.
		public static TimeSpan SeasonLength = TimeSpan.FromDays(7);

		readonly Dictionary<RankingType, Season> m_seasons = new Dictionary<RankingType, Season>();
		const int TierCount = 20;

		partial void RegisterRewards()
		{
			m_stub.CollectChipReq = OnCollectChipReq;
			m_stub.PeriodicRewardReq = OnPeriodicRewardReq;
			m_stub.NotifyAchievement = OnNotifyAchievement;
			m_stub.RequestRankingList = OnRequestRankingList;
			m_stub.RequestRankingReward = OnRequestRankingReward;
		}

		// ---- free chips and periodic rewards ----

		// After the cooldown: the collecting reward. Before it: the reward for cutting it short, for its cost.
		bool OnCollectChipReq(HostID remote, RmiContext rmiContext, byte btCollectType)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			CommonDefine.CollectType type = (CommonDefine.CollectType)btCollectType;
			long coolTime = Xts.Config("Collecting_CoolTime", 0);
			long reward = Xts.Config(type == CommonDefine.CollectType.After_CoolTime ? "Collecting_Reward" : "Collecting_CoolTimeReset_Reward", 0);
			CommonDefine.CostType costType = (CommonDefine.CostType)Xts.Config("Collecting_CoolTimeReset_CostType", 0);
			long cost = Xts.Config("Collecting_CoolTimeReset_Cost", 0);
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_SUCCESS;
			Account(player, a =>
			{
				DateTime now = DateTime.Now;
				if (type == CommonDefine.CollectType.After_CoolTime)
				{
					if (now < a.NextCollect) error = COMMON_ERROR_CODE.ERROR_COLLECT_CHIP_NOT_ENOUGH_COOLTIME;
				}
				else if (type != CommonDefine.CollectType.Befor_CoolTime)
				{
					error = COMMON_ERROR_CODE.ERROR_COLLECT_CHIP_INVALID_COLLECTTYPE;
				}
				else
				{
					long purse = costType == CommonDefine.CostType.Cash ? a.Cash : costType == CommonDefine.CostType.Chip ? a.Chip : -1;
					if (purse < 0) error = COMMON_ERROR_CODE.ERROR_COLLECT_CHIP_INVALID_COSTTYPE;
					else if (purse < cost) error = COMMON_ERROR_CODE.ERROR_COLLECT_CHIP_NOT_ENOUGH_COST;
					else if (costType == CommonDefine.CostType.Cash) a.Cash -= cost;
					else a.Chip -= cost;
				}
				if (error != COMMON_ERROR_CODE.ERROR_SUCCESS) return;
				a.Chip += reward;
				a.NextCollect = now.AddMilliseconds(coolTime);
			});
			if (error != COMMON_ERROR_CODE.ERROR_SUCCESS)
			{
				m_proxy.CollectChipAck(remote, RmiContext.SecureReliableSend, false, (int)error);
				return true;
			}
			if (type == CommonDefine.CollectType.Befor_CoolTime) SendPurse(player, CommonDefine.RewardCostType.Gold, 0);
			SendPurse(player, CommonDefine.RewardCostType.Chip, 0);
			m_proxy.CollectChipAck(remote, RmiContext.SecureReliableSend, true, (int)error);
			Achieve(player, type == CommonDefine.CollectType.After_CoolTime ? eAchievementdef.eAchievementdef_CollectChip : eAchievementdef.eAchievementdef_CollectChipBeforeCoolTime, 1);
			return true;
		}

		// The type's next row of New_RefPeriodicReward in this cycle (RewardCycle hours from the first).
		bool OnPeriodicRewardReq(HostID remote, RmiContext rmiContext, byte btPeriodicRewardType)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			List<Dictionary<string, string>> rows = Xts.Rows("New_RefPeriodicReward.xts").FindAll(r => r.Int("RewardType") == btPeriodicRewardType);
			Dictionary<string, string> row = null;
			int sequence = 0, remainTime = 0;
			Account(player, a =>
			{
				DateTime now = DateTime.Now;
				WebPeriodic given;
				if (!a.PeriodicRewards.TryGetValue(btPeriodicRewardType, out given) || now >= given.CycleEnd)
				{
					given = new WebPeriodic { CycleEnd = now.AddHours(rows.Count > 0 ? rows[0].Int("RewardCycle") : 0) };
				}
				row = rows.Find(r => r.Int("RewardSequence") == given.Count + 1);
				if (row == null) return;
				given.Count++;
				a.PeriodicRewards[btPeriodicRewardType] = given;
				Give(a, (CommonDefine.RewardCostType)row.Int("RewardCostType"), row.Int("RewardItemID"), row.Int("RewardCost"));
				sequence = given.Count;
				remainTime = (int)(given.CycleEnd - now).TotalSeconds;
			});
			if (row == null)
			{
				m_proxy.NotifyPayPeriodicReward(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_PERIODIC_REWARD_ALREADY_RECEIVED_ALL_REWARD, btPeriodicRewardType, 0, 0, 0, 0, 0);
				return true;
			}
			CommonDefine.RewardCostType costType = (CommonDefine.RewardCostType)row.Int("RewardCostType");
			SendPurse(player, costType, row.Int("RewardItemID"));
			m_proxy.NotifyPayPeriodicReward(remote, RmiContext.SecureReliableSend, true, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, btPeriodicRewardType,
				(byte)costType, row.Int("RewardItemID"), row.Int("RewardCost"), (byte)sequence, remainTime);
			return true;
		}

		// Adds a reward to the stored account (inside Web.WithAccount).
		static void Give(WebAccount a, CommonDefine.RewardCostType type, int itemId, long amount)
		{
			switch (type)
			{
				case CommonDefine.RewardCostType.Gold: a.Cash += amount; break;
				case CommonDefine.RewardCostType.Chip: a.Chip += amount; break;
				case CommonDefine.RewardCostType.Ticket: a.Ticket += (int)amount; break;
				case CommonDefine.RewardCostType.Diamond: a.Diamond += (int)amount; break;
				case CommonDefine.RewardCostType.ConsumeItem: a.Items[itemId] = (a.Items.ContainsKey(itemId) ? a.Items[itemId] : 0) + (int)amount; break;
				case CommonDefine.RewardCostType.Ball: if (!a.Balls.Exists(b => b.Id == itemId)) a.Balls.Add(new WebGear { Id = itemId }); break;
			}
		}

		// Reads or changes the player's stored account (none without the web server).
		bool Account(Player player, Action<WebAccount> change)
		{
			return Web != null && Web.WithAccount(player.uid, change);
		}

		// Tells the client the purse value a reward of this type changed (a ball the client adds itself).
		void SendPurse(Player player, CommonDefine.RewardCostType type, int itemId)
		{
			WebAccount account = null;
			if (!Account(player, a => account = a)) return;
			switch (type)
			{
				case CommonDefine.RewardCostType.Gold: m_proxy.NotifyChangeGold(player.host, RmiContext.SecureReliableSend, account.Cash); break;
				case CommonDefine.RewardCostType.Chip: m_proxy.NotifyChangeChip(player.host, RmiContext.SecureReliableSend, account.Chip); break;
				case CommonDefine.RewardCostType.Ticket: m_proxy.NotifyChangeTicket(player.host, RmiContext.SecureReliableSend, account.Ticket); break;
				case CommonDefine.RewardCostType.Diamond: m_proxy.NotifyChangeDiamond(player.host, RmiContext.SecureReliableSend, account.Diamond); break;
				case CommonDefine.RewardCostType.ConsumeItem:
					m_proxy.NotifyChangeConsumeItem(player.host, RmiContext.SecureReliableSend, itemId, (short)(account.Items.ContainsKey(itemId) ? account.Items[itemId] : 0));
					break;
			}
		}

		// ---- achievements ----

		// Every achievement of the table the player has not completed is under way (from 0 when new).
		void StartAchievements(Player player)
		{
			List<int> completed = new List<int>();
			Account(player, a => completed.AddRange(a.CompleteAchievements));
			foreach (Dictionary<string, string> row in Xts.Rows("New_RefAchievement.xts"))
			{
				int id = row.Int("ID");
				if (!completed.Contains(id) && !player.achievements.ContainsKey(id)) player.achievements.Add(id, 0);
			}
		}

		bool OnNotifyAchievement(HostID remote, RmiContext rmiContext, byte btAchievementType)
		{
			Player player;
			if (m_online.TryGetValue(remote, out player)) Achieve(player, (eAchievementdef)btAchievementType, 1);
			return true;
		}

		// Adds to the progress of the player's achievements of this kind; one that reaches its target is
		// completed: its reward paid, the client told. The match and the shop count theirs through here.
		void Achieve(Player player, eAchievementdef kind, int count)
		{
			foreach (Dictionary<string, string> row in Xts.Rows("New_RefAchievement.xts"))
			{
				int id = row.Int("ID");
				Dictionary<string, string> def = Xts.Row("New_RefAchievementDef.xts", "ID", row.Text("DefineID"));
				if (!player.achievements.ContainsKey(id) || def == null || def.Int("TypeID") != (int)kind) continue;
				player.achievements[id] += count;
				if (player.achievements[id] < row.Int("TargetValue")) continue;
				player.achievements.Remove(id);
				CommonDefine.RewardCostType reward = (CommonDefine.RewardCostType)row.Int("RewardType");
				Account(player, a =>
				{
					a.CompleteAchievements.Insert(0, id);
					Give(a, reward, row.Int("RewardItemID"), row.Int("RewardAmount"));
				});
				SendPurse(player, reward, row.Int("RewardItemID"));
				m_proxy.NotifyAchievementComplete(player.host, RmiContext.SecureReliableSend, id);
			}
		}

		// ---- rankings ----

		// The season of a ranking type; one whose end has passed gives way to the next.
		Season SeasonOf(RankingType type)
		{
			Season season;
			if (!m_seasons.TryGetValue(type, out season))
			{
				season = new Season { start = DateTime.Now, end = DateTime.Now + SeasonLength };
				m_seasons.Add(type, season);
			}
			if (DateTime.Now >= season.end) EndSeason();
			return m_seasons[type];
		}

		// Ends every ranking type's season now: each ranked player's result becomes their last season
		// (with its reward from New_RefRankingReward), ranked play starts over, and the players online are
		// told of the new season.
		public void EndSeason()
		{
			lock (m_net.SyncRoot)
			{
				for (RankingType type = RankingType.Single; type < RankingType.Max; type++)
				{
					Season old = m_seasons.ContainsKey(type) ? m_seasons[type] : new Season();
					Season next = new Season { number = old.number + 1, start = DateTime.Now, end = DateTime.Now + SeasonLength };
					foreach (Player player in m_players.Values)
					{
						player.lastSeason.Remove(type);
						CRankingUserData data = Standings(type, player).Find(d => d.UserPID == player.pid);
						if (data == null) continue;
						CRankingUserHistory history = new CRankingUserHistory
						{
							Type = type, SeasonNumber = old.number, UserPID = player.pid, UserUID = player.uid, Ranking = data.Ranking,
							Score = data.Score, RankingReward = RankReward(type, LeagueOf(player), data.Ranking), i32LeagueID = LeagueOf(player),
							i32LeagueSubID = 1, i16Level = data.Level, i32TotalGame = data.TotalGame, i32TotalWin = data.TotalWin,
							CountryCode = player.countryCode, Nick = player.name, FacebookUID = player.facebookUID,
						};
						player.lastSeason[type] = history;
						next.last.Add(history);
					}
					next.last.Sort((a, b) => a.Ranking.CompareTo(b.Ranking));
					m_seasons[type] = next;
				}
				foreach (Player player in m_players.Values)
				{
					player.seasonWinning = player.singleScore = 0;
					player.seasonGames = player.seasonWins = 0;
					if (player.host != HostID.HostID_None) SendRankings(player);
				}
			}
		}

		// Each ranking type's season, the player's place in it and the last season's result.
		void SendRankings(Player player)
		{
			for (RankingType type = RankingType.Single; type < RankingType.Max; type++)
			{
				SendRanking(player, type);
			}
		}

		List<CRankingUserData> SendRanking(Player player, RankingType type)
		{
			Season season = SeasonOf(type);
			List<CRankingUserData> standings = Standings(type, player);
			m_proxy.NotifyRankingSeasonInfoAck(player.host, RmiContext.SecureReliableSend, new RankingSeasonInfo
			{
				Type = type, SeasonNumber = season.number, StartDate = season.start, EndDate = season.end, timeSpan = season.end - DateTime.Now,
				RewardFreeSet = FreeSetOf(type), RegistUserCount = standings.Count,
			});
			CRankingUserData mine = standings.Find(d => d.UserPID == player.pid);
			m_proxy.NotifyPlayerRankingInfoAck(player.host, RmiContext.SecureReliableSend, new CRankingInfo
			{
				Type = type, State = mine != null ? RankingState.Started : RankingState.Unregistered, Tier = mine != null ? mine.Tier : (byte)0,
				Score = mine != null ? mine.Score : 0, Ranking = mine != null ? mine.Ranking : 0, TierReward = new CReward(),
				RankingReward = mine != null ? RankReward(type, LeagueOf(player), mine.Ranking) : new CReward(),
				i32MainLeagueID = LeagueOf(player), i32SubLeagueID = 1, TotalGame = player.seasonGames, TotalWin = player.seasonWins,
			});
			CRankingUserHistory last;
			if (player.lastSeason.TryGetValue(type, out last))
			{
				List<CRankingUserHistory> top = season.last.FindAll(h => type == RankingType.League ? h.i32LeagueID == last.i32LeagueID : Sees(type, player, m_players[h.UserUID]));
				m_proxy.NotifyPlayerRankingHistoryAck(player.host, RmiContext.SecureReliableSend, last, top);
			}
			return standings;
		}

		bool OnRequestRankingList(HostID remote, RmiContext rmiContext, RankingType rankingType, int startIndex, int endIndex)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player) || rankingType <= RankingType.None || rankingType >= RankingType.Max) return true;
			List<CRankingUserData> standings = SendRanking(player, rankingType);
			int first = Math.Max(startIndex, 1) - 1;
			List<CRankingUserData> page = first < standings.Count ? standings.GetRange(first, Math.Max(0, Math.Min(endIndex - first, standings.Count - first))) : new List<CRankingUserData>();
			RankingListResultType result = page.Count > 0 ? RankingListResultType.Successed : standings.Count == 0 ? RankingListResultType.ZeroRows : RankingListResultType.RangeOver;
			m_proxy.NotifyRankingList(remote, RmiContext.SecureReliableSend, rankingType, result, page);
			return true;
		}

		// Pays each last-season reward not yet paid.
		bool OnRequestRankingReward(HostID remote, RmiContext rmiContext)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			foreach (CRankingUserHistory history in player.lastSeason.Values)
			{
				if (history.Recved || history.RankingReward.Value <= 0) continue;
				history.Recved = true;
				CommonDefine.RewardCostType type = CostTypeOf(history.RankingReward.Type);
				Award(player, type, history.RankingReward.Key, history.RankingReward.Value);
				// a ranking reward is none of CommonDefine.RewardType's kinds
				m_proxy.NotifyPayReward(remote, RmiContext.SecureReliableSend, true, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, (byte)CommonDefine.RewardType.MaxNum,
					(byte)type, history.RankingReward.Key, history.RankingReward.Value);
			}
			return true;
		}

		// Whether a type's standings the viewer sees hold this player: everyone (Global, Single), the viewer's
		// country (Country), the viewer and friends (Friend), the viewer's league (League).
		bool Sees(RankingType type, Player viewer, Player p)
		{
			switch (type)
			{
				case RankingType.Country: return p.countryCode == viewer.countryCode;
				case RankingType.League: return LeagueOf(p) == LeagueOf(viewer);
				case RankingType.Friend: return p == viewer || (viewer.friends.ContainsKey(p.uid) && viewer.friends[p.uid].accepted);
				default: return true;
			}
		}

		// The ranked players the viewer sees for a type, best first, with their ranking and tier; Single by the
		// single-stage score, the others by this season's chips won.
		List<CRankingUserData> Standings(RankingType type, Player viewer)
		{
			List<CRankingUserData> list = new List<CRankingUserData>();
			foreach (Player p in m_players.Values)
			{
				long score = type == RankingType.Single ? p.singleScore : p.seasonWinning;
				if ((type == RankingType.Single ? p.singleScore <= 0 : p.seasonGames <= 0) || !Sees(type, viewer, p)) continue;
				list.Add(new CRankingUserData
				{
					UserPID = p.pid, UserUID = p.uid, CountryCode = p.countryCode, Nick = p.name, Score = score, FacebookUID = p.facebookUID,
					TotalGame = p.seasonGames, TotalWin = p.seasonWins, Level = (short)LevelOf(p),
				});
			}
			list.Sort((a, b) => a.Score != b.Score ? b.Score.CompareTo(a.Score) : a.UserPID.CompareTo(b.UserPID));
			for (int i = 0; i < list.Count; i++)
			{
				list[i].Ranking = i + 1;
				list[i].Tier = (byte)(1 + i * TierCount / list.Count);
			}
			return list;
		}

		int LevelOf(Player player)
		{
			int level = player.level;
			Account(player, a => level = a.Level);
			return level;
		}

		// The New_RefMyLeague row whose levels hold the player's; 0 for none.
		int LeagueOf(Player player)
		{
			int level = LevelOf(player);
			Dictionary<string, string> row = Xts.Rows("New_RefMyLeague.xts").Find(r => r.Int("LvMin") <= level && level <= r.Int("LvMax"));
			return row == null ? 0 : row.Int("ID");
		}

		// New_RefRankingConfig's SeasonRwdFreeSet value for the type.
		static int FreeSetOf(RankingType type)
		{
			Dictionary<string, string> row = Xts.Rows("New_RefRankingConfig.xts").Find(r => r.Text("ConfigName").Contains("SeasonRwdFreeSet") && r.Text("ConfigName").Contains(type.ToString()));
			return row == null ? -1 : row.Int("Value");
		}

		// The New_RefRankingReward row of the type's free set (and the league, for League) whose ranks hold
		// this one; an empty reward for none.
		static CReward RankReward(RankingType type, int league, int ranking)
		{
			int freeSet = FreeSetOf(type);
			Dictionary<string, string> row = Xts.Rows("New_RefRankingReward.xts").Find(r => r.Int("FreeSet") == freeSet
				&& r.Int("FreeParam1") == (type == RankingType.League ? league : 0) && r.Int("ConditionValueByMin") <= ranking && ranking <= r.Int("ConditionValueByMax"));
			RewardType rewardType;
			if (row == null || !Enum.TryParse(row.Text("RewardType"), out rewardType)) return new CReward { Type = RewardType.None };
			return new CReward { Type = rewardType, Key = row.Int("RewardKey"), Value = row.Int("RewardValue") };
		}

		static CommonDefine.RewardCostType CostTypeOf(RewardType type)
		{
			switch (type)
			{
				case RewardType.Cash: return CommonDefine.RewardCostType.Gold;
				case RewardType.Ticket: return CommonDefine.RewardCostType.Ticket;
				case RewardType.Ball: return CommonDefine.RewardCostType.Ball;
				case RewardType.Item: return CommonDefine.RewardCostType.ConsumeItem;
				case RewardType.Diamond: return CommonDefine.RewardCostType.Diamond;
				default: return CommonDefine.RewardCostType.Chip;
			}
		}
	}
}
