// Part of the stand-in game server: the mini-games (slot machine, roulette, Hi-Lo, Jackpot King). Each outcome
// is drawn plainly from the tables of data/xts (the slot machine's icons and multiples, the roulette's rewards,
// Hi-Lo's fees and rewards, the shard config's costs) and paid from and into the player's stored account
// (WebAccount), then told to the client with the Notify* messages it expects.
using System;
using System.Collections.Generic;
using BowlingKingCommon;
using MelmeRen;
using Nettention.Proud;

namespace StandIn
{
	public partial class GameServer
	{
		// Draws every mini-game outcome; a test may seed it.
		public Random MinigameDice = new Random();

		public partial class Player
		{
			// Hi-Lo under way: its section (chip type), the steps won and the card shown last; section 0: none.
			public int hiLowSection, hiLowStep, hiLowCard;
			// The Jackpot King game under way, scored by the game's own rules; null: none.
			public BowlingScoreBoard jackpotGame;
			public int jackpotPinCount;
		}

		// A Jackpot King entry of this season: best score, games played, when the best was first reached.
		class JackpotRecord
		{
			public short best, plays;
			public DateTime reached;
		}

		// The season (a week from Monday) the records and the pot belong to; the entry fees paid make the pot.
		readonly Dictionary<string, JackpotRecord> m_jackpotRecords = new Dictionary<string, JackpotRecord>();
		DateTime m_jackpotSeason;
		long m_jackpotPot;

		partial void RegisterMinigames()
		{
			m_stub.PlaySlotMachineReq = OnPlaySlotMachineReq;
			m_stub.ReqeuestRouletteStart = OnRouletteStart;
			m_stub.MiniGameHiLowStartReq = OnHiLowStart;
			m_stub.MiniGameHiLowPlayReq = OnHiLowPlay;
			m_stub.MiniGameHiLowEndReq = OnHiLowEnd;
			m_stub.RequestJackpotKingSeasonInfoReq = OnJackpotKingSeasonInfo;
			m_stub.RequestJackpotKingTopRankingReq = OnJackpotKingTopRanking;
			m_stub.JoinJackpotKingGameReq = OnJoinJackpotKingGame;
			m_stub.NotifyPlayJackpotKingGame = OnPlayJackpotKingGame;
		}

		// The account of the player on this connection, changed; false when nobody is logged in there.
		bool WithOnlineAccount(HostID remote, out Player player, Action<WebAccount> change)
		{
			return m_online.TryGetValue(remote, out player) && Web != null && Web.WithAccount(player.uid, change);
		}

		// An index drawn with each weight's share of the total.
		int DrawWeighted(IList<int> weights)
		{
			int total = 0;
			foreach (int w in weights) total += w;
			int pick = MinigameDice.Next(total);
			for (int i = 0; i < weights.Count; i++)
			{
				pick -= weights[i];
				if (pick < 0) return i;
			}
			return weights.Count - 1;
		}

		// A spin of the ticket type: the free spin when its time has come, else the type's ticket cost
		// (New_RefSlotMachine_ExtraMultiple). The reels stop on one of the type's combinations
		// (New_RefSlotMachine_Probability) and the multiple is drawn by its WinRatio; the prize is their product.
		bool OnPlaySlotMachineReq(HostID remote, RmiContext rmiContext, byte btTicketType)
		{
			Dictionary<string, string> bonus = Xts.Row("New_RefSlotMachine_ExtraMultiple.xts", "TicketType", btTicketType);
			List<Dictionary<string, string>> icons = Xts.Rows("New_RefSlotMachine_Probability.xts").FindAll(r => r.Int("TicketType") == btTicketType);
			bool free = btTicketType == (byte)CommonDefine.SlotMachineTicketType.Free;
			int error = (int)COMMON_ERROR_CODE.ERROR_SUCCESS, iconId = 0, prize = 0, multiple = 0;
			long chip = 0;
			int ticket = 0;
			DateTime nextFree = DateTime.Now;
			Player player;
			bool known = WithOnlineAccount(remote, out player, a =>
			{
				nextFree = a.NextFreeSlotMachine;
				if (bonus == null || icons.Count == 0) error = (int)COMMON_ERROR_CODE.ERROR_MINI_GAME_INVALID_TICKET_TYPE;
				else if (free && DateTime.Now < a.NextFreeSlotMachine) error = (int)COMMON_ERROR_CODE.ERROR_MINI_GAME_CANNOT_PLAY_FREE_MINI_GAME;
				else if (!free && a.Ticket < bonus.Int("TicketCount")) error = (int)COMMON_ERROR_CODE.ERROR_MINI_GAME_LACKOF_TICKETCOUNT;
				if (error != (int)COMMON_ERROR_CODE.ERROR_SUCCESS) return;

				Dictionary<string, string> icon = icons[MinigameDice.Next(icons.Count)];
				List<int> multiples = new List<int>(), ratios = new List<int>();
				for (int i = 1; i <= 10; i++)
				{
					if (bonus.Int("WinRatio" + i) <= 0) continue;
					multiples.Add(bonus.Int("Multiple" + i));
					ratios.Add(bonus.Int("WinRatio" + i));
				}
				iconId = icon.Int("ID");
				prize = icon.Int("BasePrize");
				multiple = multiples.Count == 0 ? 1 : multiples[DrawWeighted(ratios)];
				if (free) a.NextFreeSlotMachine = DateTime.Now.AddSeconds(Xts.Config("CanPlayFreeSlotMachineTime", 14400));
				else a.Ticket -= bonus.Int("TicketCount");
				a.Chip += (long)prize * multiple;
				chip = a.Chip;
				ticket = a.Ticket;
				nextFree = a.NextFreeSlotMachine;
			});
			if (!known) return true;
			bool success = error == (int)COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (success && !free) m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, ticket);
			if (success) m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
			m_proxy.PlaySlotMachineAck(remote, RmiContext.SecureReliableSend, success, error, btTicketType, iconId, prize, (byte)multiple, nextFree);
			return true;
		}

		// One spin of the wheel for the shard config's cash cost: a reward of the section drawn from
		// New_RefRouletteRewardInfo, added to the account.
		bool OnRouletteStart(HostID remote, RmiContext rmiContext, int i32SectionID, int i32AutoCount)
		{
			List<Dictionary<string, string>> rewards = Xts.Rows("New_RefRouletteRewardInfo.xts").FindAll(r => r.Int("SectionID") == i32SectionID);
			int cost = Xts.Config("Roulette_SubtractingTheCount", 5);
			RouletteResultType result = RouletteResultType.Successed;
			CReward reward = new CReward();
			long cash = 0, chip = 0;
			int ticket = 0, items = 0;
			Player player;
			bool known = WithOnlineAccount(remote, out player, a =>
			{
				if (rewards.Count == 0) result = RouletteResultType.NotFound_RewardInfo;
				else if (a.Cash < cost) result = RouletteResultType.LackOfCount;
				if (result != RouletteResultType.Successed) return;

				Dictionary<string, string> row = rewards[MinigameDice.Next(rewards.Count)];
				reward.Type = (RewardType)Enum.Parse(typeof(RewardType), row.Text("RewardType"));
				reward.Key = row.Int("RewardKey");
				reward.Value = row.Int("RewardValue");
				a.Cash -= cost;
				switch (reward.Type)
				{
					case RewardType.Chip: a.Chip += reward.Value; break;
					case RewardType.Ticket: a.Ticket += reward.Value; break;
					case RewardType.Item: a.Items[reward.Key] = (a.Items.ContainsKey(reward.Key) ? a.Items[reward.Key] : 0) + reward.Value; items = a.Items[reward.Key]; break;
					case RewardType.Ball: if (!a.Balls.Exists(b => b.Id == reward.Key)) a.Balls.Add(new WebGear { Id = reward.Key }); break;
				}
				cash = a.Cash;
				chip = a.Chip;
				ticket = a.Ticket;
			});
			if (!known) return true;
			if (result == RouletteResultType.Successed)
			{
				m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, cash);
				if (reward.Type == RewardType.Chip) m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
				if (reward.Type == RewardType.Ticket) m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, ticket);
				if (reward.Type == RewardType.Item) m_proxy.NotifyChangeConsumeItem(remote, RmiContext.SecureReliableSend, reward.Key, (short)items);
			}
			m_proxy.NotifyRoulette(remote, RmiContext.SecureReliableSend, result, new List<CReward> { reward });
			return true;
		}

		// Hi-Lo's cards: 1 to 16, as the board's sixteen slots.
		const int HiLowCards = 16;

		// A new Hi-Lo game of the section (chip type) for its entry fee (New_RefHiLowEntryFee): the dealer's card.
		bool OnHiLowStart(HostID remote, RmiContext rmiContext, byte btSectionID)
		{
			Dictionary<string, string> fee = Xts.Row("New_RefHiLowEntryFee.xts", "SectionID", btSectionID);
			bool paid = false;
			long chip = 0;
			Player player;
			if (!WithOnlineAccount(remote, out player, a =>
			{
				if (fee == null || a.Chip < fee.Int("EntryFee")) return;
				a.Chip -= fee.Int("EntryFee");
				chip = a.Chip;
				paid = true;
			})) return true;
			if (!paid)
			{
				m_proxy.NotifySystemPopUp(remote, RmiContext.SecureReliableSend, "Hi-Lo", fee == null ? "No such table." : "Not enough chips for the entry fee.");
				return true;
			}
			player.hiLowSection = btSectionID;
			player.hiLowStep = 0;
			player.hiLowCard = MinigameDice.Next(HiLowCards) + 1;
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
			m_proxy.MiniGameHiLowStartAck(remote, RmiContext.SecureReliableSend, new CNetHiLowDelearPlayInfo { btCurSectionID = btSectionID, btCurPlayStepNo = 0, i32DealerCardNo = player.hiLowCard });
			return true;
		}

		// The gambler's card against the last one shown: higher wins on Hi, lower on Low, an equal card loses.
		// A win is a step up and the new card to beat; a loss ends the game with nothing; the last step pays at once.
		bool OnHiLowPlay(HostID remote, RmiContext rmiContext, byte btChoiceRule)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player) || player.hiLowSection == 0) return true;
			int card = MinigameDice.Next(HiLowCards) + 1;
			bool win = btChoiceRule == (byte)eHiLowRule.Hi ? card > player.hiLowCard : card < player.hiLowCard;
			player.hiLowCard = card;
			if (win) player.hiLowStep++;
			m_proxy.MiniGameHiLowPlayAck(remote, RmiContext.SecureReliableSend, new CNetHiLowGamblerPlayInfo { btCurSectionID = (byte)player.hiLowSection, btCurPlayStepNo = (byte)player.hiLowStep, i32GamblerCardNo = card, bGamblerWin = win });
			if (!win) player.hiLowSection = 0;
			else if (player.hiLowStep >= HiLowCards) OnHiLowEnd(remote, rmiContext);
			return true;
		}

		// Cash-out: the reward of the highest step of New_RefHiLowReward the player has reached (none below the first).
		bool OnHiLowEnd(HostID remote, RmiContext rmiContext)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player) || player.hiLowSection == 0) return true;
			int reward = 0, reached = 0;
			foreach (Dictionary<string, string> row in Xts.Rows("New_RefHiLowReward.xts"))
			{
				if (row.Int("SectionID") == player.hiLowSection && row.Int("PlayStepNo") <= player.hiLowStep && row.Int("PlayStepNo") >= reached)
				{
					reached = row.Int("PlayStepNo");
					reward = row.Int("RewardChip");
				}
			}
			player.hiLowSection = 0;
			long chip = 0;
			WithOnlineAccount(remote, out player, a => { a.Chip += reward; chip = a.Chip; });
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
			m_proxy.NotifyMiniGameHiLowRewardAck(remote, RmiContext.SecureReliableSend, 0, 0, reward);
			return true;
		}

		// This week's season; a new one starts with no records and an empty pot (the stand-in keeps no past seasons).
		DateTime JackpotSeason()
		{
			DateTime start = WeekOf(DateTime.Now);
			if (start != m_jackpotSeason)
			{
				m_jackpotSeason = start;
				m_jackpotRecords.Clear();
				m_jackpotPot = 0;
			}
			return start;
		}

		JackpotRecord RecordOf(Player player)
		{
			JackpotRecord record;
			if (!m_jackpotRecords.TryGetValue(player.uid, out record)) m_jackpotRecords[player.uid] = record = new JackpotRecord();
			return record;
		}

		// The season's best score, who reached it first, how many share it, and the pot.
		CJackpotKingTopRankInfo JackpotTopRank()
		{
			JackpotSeason();
			CJackpotKingTopRankInfo info = new CJackpotKingTopRankInfo { cTopRanker = new CJackpotKingEntityBaseInfo { strUID = "", strFacebookUID = "", strName = "", strCountryCode = "" }, i64TotalPrize = m_jackpotPot };
			JackpotRecord top = null;
			foreach (KeyValuePair<string, JackpotRecord> entry in m_jackpotRecords)
			{
				JackpotRecord record = entry.Value;
				if (record.plays == 0 || (top != null && record.best < top.best)) continue;
				if (top != null && record.best == top.best)
				{
					info.i32TotalTopRankerCnt++;
					if (record.reached >= top.reached) continue;
				}
				else info.i32TotalTopRankerCnt = 1;
				top = record;
				Player ranker = PlayerOf(entry.Key);
				info.cTopRanker = new CJackpotKingEntityBaseInfo { i32PID = ranker.pid, strUID = ranker.uid, strFacebookUID = ranker.facebookUID, strName = ranker.name, i16Level = (short)LevelOf(ranker), strCountryCode = ranker.countryCode };
				info.i16BestScore = record.best;
				info.i16PlayCnt = record.plays;
			}
			return info;
		}

		bool OnJackpotKingSeasonInfo(HostID remote, RmiContext rmiContext)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			DateTime start = JackpotSeason();
			JackpotRecord mine = RecordOf(player);
			m_proxy.RequestJackpotKingSeasonInfoAck(remote, RmiContext.SecureReliableSend, start, start.AddDays(7), JackpotTopRank(), new CJackpotKingSeasonHistory(), mine.best, mine.plays);
			return true;
		}

		bool OnJackpotKingTopRanking(HostID remote, RmiContext rmiContext)
		{
			m_proxy.RequestJackpotKingTopRankingAck(remote, RmiContext.SecureReliableSend, JackpotTopRank());
			return true;
		}

		// An entry for the shard config's fee, once the last entry's replay time has passed: the Jackpot King stage
		// (JackpotKingStageID of the shard config) with its trick shot on every frame.
		bool OnJoinJackpotKingGame(HostID remote, RmiContext rmiContext, bool bFreeForVideoAD)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			int fee = Xts.Config("JackpotKingEntryFee", 300);
			Dictionary<string, string> stage = Xts.Row(StageTable, "ID", Xts.Config("JackpotKingStageID", 0));
			Dictionary<string, string> preset = stage == null ? null : Xts.Row(PresetTable, "ID", stage.Int("TrickshotID"));
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_SUCCESS;
			bool paid = false;
			long chip = 0;
			if (stage == null || preset == null) error = COMMON_ERROR_CODE.ERROR_JACK_POT_KING_UNKNOWN;
			else if (DateTime.Now < player.refreshJackpotKingPlayTime) error = COMMON_ERROR_CODE.ERROR_JACK_POT_KING_REMAIN_REFRESH_PLAY_TIME;
			else if (!WithOnlineAccount(remote, out player, a =>
			{
				if (a.Chip < fee) return;
				a.Chip -= fee;
				chip = a.Chip;
				paid = true;
			}) || !paid) error = COMMON_ERROR_CODE.ERROR_JACK_POT_KING_NOT_ENOUGH_ENTRY_FEE;
			Dictionary<byte, int> presets = new Dictionary<byte, int>();
			if (error != COMMON_ERROR_CODE.ERROR_SUCCESS)
			{
				m_proxy.JoinJackpotKingGameAck(remote, RmiContext.SecureReliableSend, (int)error, 0, presets, player.refreshJackpotKingPlayTime);
				return true;
			}
			JackpotSeason();
			m_jackpotPot += fee;
			player.refreshJackpotKingPlayTime = DateTime.Now.AddSeconds(Xts.Config("JackpotKingRefreshPlayTime", 3600));
			player.jackpotGame = new BowlingScoreBoard();
			player.jackpotGame.InitGame(stage.Int("FrameCnt"));
			player.jackpotPinCount = preset.Int("PinCount");
			player.jackpotGame.PlayFrame(player.jackpotPinCount);
			for (int frame = 1; frame <= stage.Int("FrameCnt"); frame++) presets[(byte)frame] = preset.Int("ID");
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
			m_proxy.JoinJackpotKingGameAck(remote, RmiContext.SecureReliableSend, (int)error, stage.Int("ID"), presets, player.refreshJackpotKingPlayTime);
			return true;
		}

		// A throw's fallen pins, as the client counted them, scored by bowling's rules; after the last frame the score
		// is the game's result, paid one chip a point, and the season's record takes it when it is the player's best.
		bool OnPlayJackpotKingGame(HostID remote, RmiContext rmiContext, byte btFallPinCnt)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			BowlingScoreBoard game = player.jackpotGame;
			if (game == null)
			{
				m_proxy.NotifyNextPlayJackpotKingGame(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_JACK_POT_KING_NOT_BEING_GAME, 0, 0);
				return true;
			}
			game.EndRound(Math.Min(btFallPinCnt, player.jackpotPinCount), false, false);
			if (!game.IsFrameComplete || !game.IsMaxFrame)
			{
				if (game.IsFrameComplete) game.PlayFrame(player.jackpotPinCount);
				m_proxy.NotifyNextPlayJackpotKingGame(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, (byte)game.CurrentFrame, (byte)game.CurrentRound);
				return true;
			}
			player.jackpotGame = null;
			game.EndGame();
			short score = (short)game.TotalScore;
			long chip = 0;
			WithOnlineAccount(remote, out player, a => { a.Chip += score; chip = a.Chip; });
			JackpotSeason();
			JackpotRecord record = RecordOf(player);
			record.plays++;
			if (record.plays == 1 || score > record.best)
			{
				record.best = score;
				record.reached = DateTime.Now;
			}
			m_proxy.NotifyNextPlayJackpotKingGame(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, (byte)game.CurrentFrame, (byte)game.CurrentRound);
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
			m_proxy.NotifyEndJackpotKingGame(remote, RmiContext.SecureReliableSend, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, score, score);
			m_proxy.NotifyJackpotKingEntityRecord(remote, RmiContext.SecureReliableSend, record.best, record.plays);
			return true;
		}
	}
}
