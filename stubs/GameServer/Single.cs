// Stand-in for the game server's single games (part of the plain game server stand-in): the weekly challenge
// and its missions. The week (from Monday) has ChallengeTotalCount challenges (New_RefShardConfig); challenge n
// is played on the single stages of New_RefStage (Type 1) in turn, with the trick shot presets of
// New_RefTrickShotPreset from the n-th on, a question box of New_RefQuestionBoxItem on a stage that has them,
// and the n-th mission of New_RefMission; it is cleared at its New_RefWCClearScore, in order, once a week, and
// its reward box pays New_RefWCReward. A challenge game costs one stamina of the web account. The game's
// mission is counted on the player's score board after each throw; each mission cleared pays the
// New_RefMission_Reward of the account's next clear count of the day.
using System;
using System.Collections.Generic;
using BowlingKingCommon;
using MelmeRen;
using Nettention.Proud;

namespace StandIn
{
	public partial class GameServer
	{
		const string MissionTable = "New_RefMission.xts";

		public partial class Player
		{
			public DateTime challengeWeek;
			// The challenges of challengeWeek cleared so far, in order.
			public readonly List<CNetWeeklyChallengeState> challenges = new List<CNetWeeklyChallengeState>();
			public int challengeId, challengePlays, challengeClears;
			// The mission of the game under way: its progress sent so far, and whether it is cleared.
			public int missionProgress;
			public bool missionDone;
		}

		partial void RegisterSingle()
		{
			m_stub.WeeklyChallengeRewardReq = OnWeeklyChallengeRewardReq;
			m_stub.NotifyPickupQuestionBox = OnPickupQuestionBox;
		}

		// The Monday a time's week began.
		public static DateTime WeekOf(DateTime time)
		{
			return time.Date.AddDays(-(((int)time.DayOfWeek + 6) % 7));
		}

		// The week's challenges (their ids from 1).
		static List<CNetWeeklyChallenge> Challenges()
		{
			List<Dictionary<string, string>> stages = Xts.Rows(StageTable).FindAll(s => s.Int("Type") == (int)CommonDefine.StageType.WeeklyChallenge);
			List<Dictionary<string, string>> missions = Xts.Rows(MissionTable);
			List<CNetWeeklyChallenge> challenges = new List<CNetWeeklyChallenge>();
			for (int id = 1; id <= Xts.Config("ChallengeTotalCount", 0) && stages.Count > 0; id++)
			{
				Dictionary<string, string> stage = stages[(id - 1) % stages.Count];
				CNetWeeklyChallenge challenge = new CNetWeeklyChallenge
				{
					i32ChallengeID = id, i32StageID = stage.Int("ID"), DicStageTSPresetID = TrickShotPresets(stage, stage.Int("FrameCnt"), id - 1),
					i32MissionGroupID = missions.Count == 0 ? 0 : missions[(id - 1) % missions.Count].Int("ID"),
				};
				challenges.Add(challenge);
			}
			return challenges;
		}

		// The player's progress, from none at the start of a new week.
		List<CNetWeeklyChallengeState> Progress(Player player)
		{
			DateTime week = WeekOf(DateTime.Now);
			if (player.challengeWeek != week)
			{
				player.challengeWeek = week;
				player.challenges.Clear();
			}
			return player.challenges;
		}

		// At login: the week's challenges and the player's progress.
		void SendChallenges(Player player)
		{
			long remain = (long)(WeekOf(DateTime.Now).AddDays(7) - DateTime.Now).TotalSeconds;
			m_proxy.NotifyWeeklyChallengeInfo(player.host, RmiContext.SecureReliableSend, remain, Challenges());
			m_proxy.NotifyWeeklyChallengeState(player.host, RmiContext.SecureReliableSend, Progress(player));
		}

		// One stamina of the web account for a challenge game; the client is told what is left and when the next
		// comes back (StaminaRecoveryTime minutes after it drops below MaxStamina). False when there is none.
		bool SpendStamina(Player player)
		{
			int stamina = -1;
			DateTime now = DateTime.Now, next = now;
			Account(player, a =>
			{
				if (a.Stamina <= 0) return;
				if (a.Stamina >= Xts.Config("MaxStamina", 5)) a.NextStamina = now.AddMinutes(Xts.Config("StaminaRecoveryTime", 30));
				stamina = --a.Stamina;
				next = a.NextStamina;
			});
			if (stamina < 0) return false;
			m_proxy.NotifyChangeStaminaAck(player.host, RmiContext.SecureReliableSend, stamina, (long)Math.Max(0, (next - now).TotalSeconds));
			return true;
		}

		// The next challenge of the week only, for one stamina; its presets, question box and mission on the lane.
		partial void JoinChallenge(Player player, Lane lane, int challengeId, ref int error)
		{
			CNetWeeklyChallenge challenge = Challenges().Find(c => c.i32ChallengeID == challengeId);
			if (challenge == null || challengeId != Progress(player).Count + 1 || (byte)challenge.i32StageID != lane.stageId)
			{
				error = (int)COMMON_ERROR_CODE.ERROR_JOIN_LANE_LOCKED_STAGE;
				return;
			}
			if (!SpendStamina(player))
			{
				error = (int)COMMON_ERROR_CODE.ERROR_JOIN_LANE_NOT_ENOUGH_ENTRY_FEE;
				return;
			}
			foreach (KeyValuePair<byte, int> preset in challenge.DicStageTSPresetID) lane.presets[preset.Key] = preset.Value;
			List<Dictionary<string, string>> boxes = Xts.Rows("New_RefQuestionBoxItem.xts");
			if (Xts.Number(Xts.Row(StageTable, "ID", challenge.i32StageID), "ISQuestionBox") == 1 && boxes.Count > 0)
			{
				lane.questionBoxes[(byte)(challengeId % lane.maxFrame + 1)] = boxes[(challengeId - 1) % boxes.Count].Int("ID");
			}
			lane.missionId = challenge.i32MissionGroupID;
			player.challengeId = challengeId;
			player.missionProgress = 0;
			player.missionDone = false;
		}

		// The challenge is cleared when the score reaches its clear score; the client gets the new progress.
		partial void EndChallenge(Lane lane, CPCWeeklyChallengeStatistics_CS statistics)
		{
			Player player = lane.player;
			bool clear = lane.playerBoard.TotalScore >= Xts.Number(Xts.Row("New_RefWCClearScore.xts", "ID", player.challengeId), "ClearScore", int.MaxValue);
			List<CNetWeeklyChallengeState> progress = Progress(player);
			if (clear && player.challengeId == progress.Count + 1)
			{
				progress.Add(new CNetWeeklyChallengeState { i32ChallengeID = player.challengeId, bIsClear = true });
			}
			statistics.i32PlayCnt = ++player.challengePlays;
			statistics.i32ClearCnt = player.challengeClears += clear ? 1 : 0;
			CountMission(lane, clear);
			m_proxy.NotifyWeeklyChallengeState(player.host, RmiContext.SecureReliableSend, progress);
		}

		partial void ChallengeThrow(Lane lane)
		{
			CountMission(lane, null);
		}

		// The throws on a board: its strikes, spares, gutter balls and longest run of strikes.
		static void CountThrows(BowlingScoreBoard board, out int strikes, out int spares, out int gutters, out int bestStreak)
		{
			strikes = spares = gutters = bestStreak = 0;
			int streak = 0;
			foreach (BowlingScoreBoard.FrameInfo frame in board.FrameInfos)
			{
				foreach (BowlingScoreBoard.FrameInfo.RoundInfo round in frame.RoundInfos)
				{
					streak = round.isStrike ? streak + 1 : 0;
					bestStreak = Math.Max(bestStreak, streak);
					strikes += round.isStrike ? 1 : 0;
					spares += round.isSpare ? 1 : 0;
					gutters += round.isGutter ? 1 : 0;
				}
			}
		}

		// The game's mission on the player's board (types: 0 strikes, 1 spares, 2 score, 3 strikes in a row,
		// 4 no gutter ball). A progress mission reports each step up to its target; a mission clears when its
		// target is reached, one that asks for the win (IsWin) only at the end of a cleared game (won: null
		// before the end).
		void CountMission(Lane lane, bool? won)
		{
			Player player = lane.player;
			Dictionary<string, string> mission = Xts.Row(MissionTable, "ID", lane.missionId);
			if (mission == null || player.missionDone) return;
			int strikes, spares, gutters, bestStreak, target = mission.Int("Value"), progress;
			CountThrows(lane.playerBoard, out strikes, out spares, out gutters, out bestStreak);
			switch (mission.Int("MissionType"))
			{
				case 0: progress = strikes; break;
				case 1: progress = spares; break;
				case 2: progress = lane.playerBoard.TotalScore; break;
				case 3: progress = bestStreak; break;
				case 4: progress = won == null || gutters > 0 ? -1 : target; break;
				default: return;
			}
			progress = Math.Min(progress, target);
			bool clear = progress >= target && (mission.Int("IsWin") == 0 || won == true);
			if (clear || (mission.Int("IsProgress") == 1 && progress > player.missionProgress))
			{
				player.missionProgress = progress;
				m_proxy.NotifyMissionProgress(player.host, RmiContext.SecureReliableSend, lane.missionId, progress, clear);
			}
			if (!clear) return;
			player.missionDone = true;
			int cleared = 0;
			Account(player, a => cleared = a.MissionClearCnt = a.MissionClears(DateTime.Now) + 1);
			Dictionary<string, string> reward = Xts.Row("New_RefMission_Reward.xts", "Sequence", cleared);
			if (reward != null) Award(player, (CommonDefine.RewardCostType)reward.Int("RewardType"), reward.Int("ItemID"), reward.Int("Amount"));
		}

		// The reward box of a cleared challenge, once: New_RefWCReward's rewards into the account.
		bool OnWeeklyChallengeRewardReq(HostID remote, RmiContext rmiContext, int i32ChallengeID)
		{
			Player player = Online(remote);
			if (player == null) return true;
			CNetWeeklyChallengeState state = Progress(player).Find(s => s.i32ChallengeID == i32ChallengeID);
			List<CReward> rewards = new List<CReward>();
			if (state != null && !state.bIsRecvReward)
			{
				state.bIsRecvReward = true;
				foreach (Dictionary<string, string> row in Xts.Rows("New_RefWCReward.xts").FindAll(r => r.Int("ID") == i32ChallengeID))
				{
					RewardType type;
					if (!Enum.TryParse(row.Text("RewardType"), out type)) continue;
					rewards.Add(new CReward { Type = type, Key = row.Int("RewardKey"), Value = row.Int("RewardValue") });
					Award(player, CostTypeOf(type), row.Int("RewardKey"), row.Int("RewardValue"));
				}
			}
			m_proxy.NotifyWeeklyChallengeReward(remote, RmiContext.SecureReliableSend, rewards);
			return true;
		}

		// The ball reached a question box of the player's game: its item (New_RefQuestionBoxItem) is his.
		bool OnPickupQuestionBox(HostID remote, RmiContext rmiContext, int i32BoxItemID)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			Dictionary<string, string> box = Xts.Row("New_RefQuestionBoxItem.xts", "ID", i32BoxItemID);
			if (lane == null || !lane.started || box == null || !lane.questionBoxes.ContainsValue(i32BoxItemID)) return true;
			foreach (KeyValuePair<byte, int> frame in new Dictionary<byte, int>(lane.questionBoxes))
			{
				if (frame.Value == i32BoxItemID) lane.questionBoxes.Remove(frame.Key);
			}
			CommonDefine.RewardCostType[] costs = { CommonDefine.RewardCostType.Gold, CommonDefine.RewardCostType.Chip, CommonDefine.RewardCostType.Ticket, CommonDefine.RewardCostType.ConsumeItem };
			int type = box.Int("Type");
			if (type >= 0 && type < costs.Length) Award(player, costs[type], box.Int("ItemID"), Xts.Number(box, "Amount"));
			return true;
		}

		// A reward into the web account; the client is told what it changed.
		void Award(Player player, CommonDefine.RewardCostType type, int itemId, long amount)
		{
			if (Account(player, a => Give(a, type, itemId, amount))) SendPurse(player, type, itemId);
		}
	}
}
