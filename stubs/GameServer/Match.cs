// Stand-in for the game server's matches (part of the plain game server stand-in): one-on-one lanes against an
// automatic opponent, friend battles against an automatic friend, in-game items, rewind and quick chat. Each
// lane keeps its players' score boards (the project's own BowlingScoreBoard) and answers from them: the
// player's SendScore is his throw; the opponent's throw is a recorded round in BowlingPlayRecorder's own
// encoding. The opponent's result goes out when its round has played on the client: the server keeps the
// client's pace by its UserPingReq, which PhaseGame sends every 2 seconds of game time. A lane of a single
// game (JoinLaneReq of game type 1, the weekly challenge) has no opponent: the player plays his frames alone;
// JoinChallenge and EndChallenge are the weekly challenge's part (Single.cs).
using System;
using System.Collections.Generic;
using BowlingKingCommon;
using BowlingKingWebCommon;
using MelmeRen;
using Nettention.Proud;
using Vector3 = UnityEngine.Vector3;

namespace StandIn
{
	public partial class GameServer
	{
		const string StageTable = "New_RefStage.xts", PresetTable = "New_RefTrickShotPreset.xts", LevelTable = "New_RefActorLevelInfo.xts";
		const float PingInterval = 2f;

		public partial class Player
		{
			public Lane lane;
			public int gamesPlayed, gamesWon, gamesWithAI, winsToAI, friendGames, friendWins, winStreak;
			// A friend's challenge waiting for the player's answer: the friend's uid and the stage.
			public string challenger;
			public int challengeStage;
			// The frames the client uploaded with SendFrameInfo_Test, as sent (JSON).
			public readonly List<string> frameInfos = new List<string>();
		}

		// An automatic player: the opponent of a one-on-one lane, or a friend who plays by himself.
		public class Opponent
		{
			public int pid, level, ballId = CommonDefine.cstDefaultBall, pinId = CommonDefine.cstDefaultPin, laneId = CommonDefine.cstDefaultLane;
			public string uid, name, facebookUID = string.Empty, countryCode = string.Empty;
			public long chip;
		}

		public class Lane
		{
			public ulong number;
			public eGameMode mode;
			public int stageId, maxFrame;
			public long entryFee, prize;
			public Player player;
			public Opponent opponent;
			public readonly Dictionary<byte, int> presets = new Dictionary<byte, int>();
			// A single game's question boxes (frame -> box item) and mission.
			public readonly Dictionary<byte, int> questionBoxes = new Dictionary<byte, int>();
			public int missionId;
			public BowlingScoreBoard playerBoard, opponentBoard;
			public bool[] opponentPins;
			public bool started, over;
			public int turn, opponentFalls;  // the pid whose throw is awaited; the opponent's last count
			public float clock, opponentDue = -1f;
			public Random random;
		}

		ulong m_lastLane;

		partial void RegisterMatch()
		{
			m_stub.StageUserCntReq = OnStageUserCntReq;
			m_stub.JoinLaneReq = OnJoinLaneReq;
			m_stub.ReadyToStartAck = OnReadyToStartAck;
			m_stub.SendScore = OnSendScore;
			m_stub.UserPingReq = OnUserPingReq;
			m_stub.ReBattleReq = OnReBattleReq;
			m_stub.NotifyLeaveLane = OnLeaveLane;
			m_stub.NotifyCancelJoinLane = OnLeaveLane;
			m_stub.SendFrameInfo_Test = OnSendFrameInfo;
			m_stub.JoinFriendBattleReq = OnJoinFriendBattleReq;
			m_stub.NotifyCancelFriendBattle = OnCancelFriendBattle;
			m_stub.AcceptFriendBattleReq = OnAcceptFriendBattleReq;
			m_stub.RefuseFriendBattleReq = OnRefuseFriendBattleReq;
			m_stub.UseItemReq = OnUseItemReq;
			m_stub.RollBackFrameReq = OnRollBackFrameReq;
			m_stub.SendChat = OnSendChat;
		}

		Player Online(HostID remote)
		{
			Player player;
			return m_online.TryGetValue(remote, out player) ? player : null;
		}

		// Players on lanes of each stage: the online ones and their automatic opponents.
		bool OnStageUserCntReq(HostID remote, RmiContext rmiContext)
		{
			Dictionary<int, int> counts = new Dictionary<int, int>();
			foreach (Dictionary<string, string> stage in Xts.Rows(StageTable)) counts[(int)Xts.Number(stage, "ID")] = 0;
			foreach (Player p in m_online.Values)
			{
				if (p.lane != null && !p.lane.over && counts.ContainsKey(p.lane.stageId)) counts[p.lane.stageId] += 2;
			}
			m_proxy.StageUserCntAck(remote, RmiContext.SecureReliableSend, counts);
			return true;
		}

		bool OnJoinLaneReq(HostID remote, RmiContext rmiContext, byte btGameType, int nStageID, bool bIsNewJoin, bool bIsPrePay, int i32ChallengeID)
		{
			Player player = Online(remote);
			if (player == null) return true;
			Action<bool, int> answer = (ok, error) => m_proxy.JoinLaneAck(remote, RmiContext.SecureReliableSend, ok, error);
			if (btGameType == 1)
			{
				OpenLane(player, eGameMode.WeeklyChallenge, nStageID, null, answer, i32ChallengeID);
				return true;
			}
			Random random = new Random(m_lastPID);
			Opponent opponent = new Opponent { pid = ++m_lastPID, level = Math.Max(1, player.level + random.Next(-1, 2)) };
			opponent.uid = "auto-" + opponent.pid;
			opponent.name = "Bowler " + opponent.pid;
			opponent.chip = Xts.Number(Xts.Row(StageTable, "ID", nStageID), "EntryFee") * (2 + random.Next(5));
			OpenLane(player, eGameMode.NormalBattle, nStageID, opponent, answer);
			return true;
		}

		// The weekly challenge's part of a single game's lane: the challenge's presets, what it costs; error
		// non-zero refuses the lane.
		partial void JoinChallenge(Player player, Lane lane, int challengeId, ref int error);
		// ... and of its end: the challenge's statistics (and rewards).
		partial void EndChallenge(Lane lane, CPCWeeklyChallengeStatistics_CS statistics);
		// ... and of each of the player's throws there (its mission).
		partial void ChallengeThrow(Lane lane);

		// Seats the player (and the automatic opponent, if any) on a new lane of the stage and asks them to get
		// ready; answer tells the client whether it could join (not without the entry fee).
		void OpenLane(Player player, eGameMode mode, int stageId, Opponent opponent, Action<bool, int> answer, int challengeId = 0)
		{
			Dictionary<string, string> stage = Xts.Row(StageTable, "ID", stageId);
			long chip = Chip(player);
			if (stage == null || chip < Xts.Number(stage, "EntryFee"))
			{
				answer(false, (int)(stage == null ? COMMON_ERROR_CODE.ERROR_JOIN_LANE_LOCKED_STAGE : COMMON_ERROR_CODE.ERROR_JOIN_LANE_NOT_ENOUGH_ENTRY_FEE));
				return;
			}
			Lane lane = new Lane
			{
				number = ++m_lastLane, mode = mode, stageId = stageId, player = player, opponent = opponent,
				maxFrame = (int)Xts.Number(stage, "FrameCnt", BowlingDefine.maxFrame), entryFee = Xts.Number(stage, "EntryFee"), prize = Xts.Number(stage, "Prize"),
			};
			lane.random = new Random((int)lane.number);
			foreach (KeyValuePair<byte, int> preset in TrickShotPresets(stage, lane.maxFrame, 0)) lane.presets[preset.Key] = preset.Value;
			int error = 0;
			if (opponent == null) JoinChallenge(player, lane, challengeId, ref error);
			if (error != 0)
			{
				answer(false, error);
				return;
			}
			player.lane = lane;
			answer(true, 0);
			AskReady(lane);
		}

		// A stage's preset for each frame: on a stage with trick shots, the table's trick shots in turn from the
		// index first (0 the first); else the plain rack (0).
		static Dictionary<byte, int> TrickShotPresets(Dictionary<string, string> stage, int frames, int first)
		{
			List<int> trickShots = new List<int>();
			foreach (Dictionary<string, string> preset in Xts.Rows(PresetTable))
			{
				if (preset.Int("ObstaclePresetID") != 0) trickShots.Add(preset.Int("ID"));
			}
			Dictionary<byte, int> presets = new Dictionary<byte, int>();
			for (int frame = 1; frame <= frames; frame++)
			{
				presets[(byte)frame] = stage.Int("TrickshotID") == 0 || trickShots.Count == 0 ? 0 : trickShots[(first + frame - 1) % trickShots.Count];
			}
			return presets;
		}

		void AskReady(Lane lane)
		{
			// A single game names the player himself, whom the client does not seat twice.
			Opponent o = lane.opponent ?? new Opponent { pid = lane.player.pid, uid = lane.player.uid, name = lane.player.name };
			CActorInfo_Opponent info = new CActorInfo_Opponent
			{
				m_i32PID = o.pid, m_strUID = o.uid, m_strFacebookUID = o.facebookUID, m_strNickName = o.name, m_i32Level = o.level,
				m_strCountryCode = o.countryCode, m_i64Chip = o.chip, m_btActorType = 1, m_i32EquipPinID = o.pinId,
			};
			m_proxy.ReadyToStartReq(lane.player.host, RmiContext.SecureReliableSend, info, new CEquipBallInfo { m_i32BallID = o.ballId },
				new CEquipPinInfo { m_i32ID = o.pinId, m_strCollection = string.Empty, m_bIsActive = true },
				new CEquipLaneInfo { m_i32ID = o.laneId, m_strCollection = string.Empty, m_bIsActive = true },
				0, new List<int>(), lane.presets, lane.questionBoxes, lane.missionId, 0);
		}

		// The player is ready: both pay the entry fee and the game starts, the player throwing first.
		bool OnReadyToStartAck(HostID remote, RmiContext rmiContext, int nPID, bool bResult)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			if (lane == null || lane.started) return true;
			lane.started = true;
			lane.over = false;
			lane.playerBoard = new BowlingScoreBoard();
			lane.playerBoard.InitGame(lane.maxFrame);
			if (lane.opponent != null)
			{
				lane.opponentBoard = new BowlingScoreBoard();
				lane.opponentBoard.InitGame(lane.maxFrame);
				lane.opponent.chip = Math.Max(0, lane.opponent.chip - lane.entryFee);
			}
			if (lane.entryFee != 0) ChangeChip(player, -lane.entryFee);
			lane.turn = player.pid;
			lane.playerBoard.PlayFrame(PinCount(lane, 1));
			m_proxy.NotifyStartGame(remote, RmiContext.SecureReliableSend, lane.number, 1, lane.entryFee, lane.prize);
			return true;
		}

		int PinCount(Lane lane, int frame)
		{
			int preset;
			lane.presets.TryGetValue((byte)frame, out preset);
			return (int)Xts.Number(Xts.Row(PresetTable, "ID", preset), "PinCount", BowlingDefine.defaultPinCount);
		}

		// The player's throw as his client counted it.
		bool OnSendScore(HostID remote, RmiContext rmiContext, int nPID, byte btTurnType, byte btScore, byte btPinFallCount, List<bool> listPinState, bool bIsGutter)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			if (lane == null || !lane.started || lane.over || lane.turn != player.pid) return true;
			lane.playerBoard.EndRound(btPinFallCount, bIsGutter, false);
			if (lane.opponent == null) ChallengeThrow(lane);
			m_proxy.NotifyPlayResult(remote, RmiContext.SecureReliableSend, player.pid, btTurnType, btScore, btPinFallCount, listPinState, bIsGutter);
			NextTurn(lane, lane.playerBoard);
			return true;
		}

		// After a throw on board: the same side throws again until its frame is complete; then the side with
		// fewer frames plays its next frame; when both have played every frame the game ends.
		void NextTurn(Lane lane, BowlingScoreBoard board)
		{
			bool mine = board == lane.playerBoard;
			if (!board.IsFrameComplete)
			{
				Turn(lane, mine);
				return;
			}
			BowlingScoreBoard other = mine ? lane.opponentBoard : lane.playerBoard;
			if (other != null && other.CurrentFrame < board.CurrentFrame)
			{
				other.PlayFrame(PinCount(lane, other.CurrentFrame + 1));
				Turn(lane, !mine);
			}
			else if (board.CurrentFrame < lane.maxFrame)
			{
				lane.playerBoard.PlayFrame(PinCount(lane, lane.playerBoard.CurrentFrame + 1));
				Turn(lane, true);
			}
			else
			{
				EndGame(lane);
			}
		}

		void Turn(Lane lane, bool player)
		{
			lane.turn = player ? lane.player.pid : lane.opponent.pid;
			m_proxy.NotifyNextPlayer(lane.player.host, RmiContext.SecureReliableSend, lane.turn);
			if (!player) OpponentThrows(lane);
		}

		// The automatic opponent's throw: it knocks down some of the pins left standing, rolled as a recorded
		// round that the client replays; its result follows when the round has played.
		void OpponentThrows(Lane lane)
		{
			BowlingScoreBoard board = lane.opponentBoard;
			if (board.CurrentRound == 0) lane.opponentPins = Rack(board.CurrentFrameInfo.PinCount);
			List<int> standing = new List<int>();
			for (int i = 0; i < lane.opponentPins.Length; i++) if (lane.opponentPins[i]) standing.Add(i);
			// A fair bowler: most throws take most of what stands.
			int falls = Math.Min(standing.Count, (int)Math.Round(standing.Count * Math.Sqrt(lane.random.NextDouble())));
			List<int> fallen = new List<int>();
			for (int i = 0; i < falls; i++)
			{
				int pick = lane.random.Next(standing.Count);
				fallen.Add(standing[pick]);
				standing.RemoveAt(pick);
			}
			float time;
			string ball, pins;
			OpponentRound(lane.opponentPins, fallen, out ball, out pins, out time);
			foreach (int pin in fallen) lane.opponentPins[pin] = false;
			m_proxy.NotifyBinaryRoundPath(lane.player.host, RmiContext.SecureReliableSend, lane.opponent.pid, false, ball, pins);
			// The client's time is up to one ping interval past the last ping.
			lane.opponentDue = lane.clock + PingInterval + time;
			lane.opponentFalls = falls;
		}

		const float BallSpeed = 8f, Step = 0.2f;

		// A round as BowlingPlayRecorder records it: the ball's samples, and the standing pins' samples
		// (the fallen ones topple as the ball reaches them); time is how long it takes as the recorder counts.
		static void OpponentRound(bool[] pins, List<int> fallen, out string ball, out string pinPath, out float time)
		{
			List<BowlingPlayRecorder.BallPathData> balls = new List<BowlingPlayRecorder.BallPathData>();
			List<BowlingPlayRecorder.PinPathData> pinData = new List<BowlingPlayRecorder.PinPathData>();
			// The ball rolls to the pit and rests there for the two samples a replay keeps in hand.
			float end = -StandardLane.Pit / BallSpeed + 2 * Step;
			for (float t = 0f; t <= end + Step / 2; t += Step)
			{
				float z = Math.Max(-BallSpeed * t, StandardLane.Pit);
				balls.Add(new BowlingPlayRecorder.BallPathData { time = t, posy = StandardLane.BallY, posz = z, rotx = (t * 360f) % 360f });
				BowlingPlayRecorder.PinPathData sample = new BowlingPlayRecorder.PinPathData
				{
					time = t, posx = new float[10], posy = new float[10], posz = new float[10], rotx = new float[10], roty = new float[10], rotz = new float[10],
				};
				int slot = 0;
				for (int i = 0; i < pins.Length && slot < 10; i++)
				{
					if (!pins[i]) continue;
					Vector3 spot = StandardLane.PinSpot(i);
					bool down = fallen.Contains(i) && z <= spot.z;
					sample.posx[slot] = spot.x;
					sample.posy[slot] = down ? 0.06f : 0f;
					sample.posz[slot] = down ? spot.z - 0.2f : spot.z;
					sample.rotx[slot] = down ? 90f : 0f;
					slot++;
				}
				pinData.Add(sample);
			}
			ball = Convert.ToBase64String(BowlingPlayRecorder.BallPathDataSerialize(balls));
			pinPath = Convert.ToBase64String(BowlingPlayRecorder.PinPathDataSerialize(pinData));
			time = balls[balls.Count - 1].time - balls[0].time + 2.2f;
		}

		static bool[] Rack(int count)
		{
			bool[] pins = new bool[count];
			for (int i = 0; i < count; i++) pins[i] = true;
			return pins;
		}

		// The client's game time goes on by the ping interval with each ping; a due opponent result goes out.
		bool OnUserPingReq(HostID remote, RmiContext rmiContext, List<int> listUser)
		{
			Player player = Online(remote);
			if (player == null) return true;
			Dictionary<int, int> pings = new Dictionary<int, int>();
			foreach (int pid in listUser) pings[pid] = 0;
			m_proxy.UserPingAck(remote, RmiContext.SecureReliableSend, pings);
			Lane lane = player.lane;
			if (lane == null || !lane.started || lane.over) return true;
			lane.clock += PingInterval;
			if (lane.opponentDue >= 0f && lane.opponentDue <= lane.clock)
			{
				lane.opponentDue = -1f;
				lane.opponentBoard.EndRound(lane.opponentFalls, lane.opponentFalls == 0, false);
				m_proxy.NotifyPlayResult(remote, RmiContext.SecureReliableSend, lane.opponent.pid, 0, (byte)lane.opponentFalls, (byte)lane.opponentFalls, new List<bool>(lane.opponentPins), lane.opponentFalls == 0);
				NextTurn(lane, lane.opponentBoard);
			}
			return true;
		}

		// Both boards are complete: the higher total wins the prize (a draw gives each his fee back).
		void EndGame(Lane lane)
		{
			lane.over = true;
			lane.started = false;
			lane.turn = 0;
			Player player = lane.player;
			CPCWeeklyChallengeStatistics_CS challenge = new CPCWeeklyChallengeStatistics_CS { i32StageID = lane.stageId };
			if (lane.opponent == null)
			{
				EndChallenge(lane, challenge);
				GainExp(player, lane.playerBoard.TotalScore);
				m_proxy.NotifyGameResult(player.host, RmiContext.SecureReliableSend, (byte)eLaneEndType.eLaneEndType_ShowDown, player.pid, 0, (byte)lane.mode,
					challenge, new CPCFriendBattleStatistics_CS(), new CPCNormalBattleStatistics_CS());
				return;
			}
			int mine = lane.playerBoard.TotalScore, theirs = lane.opponentBoard.TotalScore;
			int winner = mine > theirs ? player.pid : mine < theirs ? lane.opponent.pid : 0;
			bool won = winner == player.pid, friendly = lane.mode == eGameMode.FriendBattle;
			player.gamesPlayed++;
			player.gamesWon += won ? 1 : 0;
			player.friendGames += friendly ? 1 : 0;
			player.friendWins += friendly && won ? 1 : 0;
			player.gamesWithAI += friendly ? 0 : 1;
			player.winsToAI += !friendly && won ? 1 : 0;
			if (won)
			{
				ChangeChip(player, lane.prize);
				RewardPiece(player, lane.stageId);
			}
			else if (winner == 0)
			{
				ChangeChip(player, lane.entryFee);
			}
			GainExp(player, mine);
			CountMatch(lane, won, true);
			Achieve(player, won ? eAchievementdef.eAchievementdef_Win : eAchievementdef.eAchievementdef_Defeat, 1);
			m_proxy.NotifyGameResult(player.host, RmiContext.SecureReliableSend, (byte)eLaneEndType.eLaneEndType_ShowDown, winner, lane.entryFee, (byte)lane.mode,
				challenge,
				new CPCFriendBattleStatistics_CS { i32PlayCnt = player.friendGames, i32WinCnt = player.friendWins, i32StageID = lane.stageId },
				new CPCNormalBattleStatistics_CS { i32TotalPlayCnt = player.gamesPlayed, i32TotalWinCnt = player.gamesWon, i32PlayCntWithAI = player.gamesWithAI, i32WinCntToAI = player.winsToAI, i32StageID = lane.stageId });
		}

		// A match's end (played out, or left) counts into the player's records: any but a friend battle into this
		// season's ranked play (Rewards.cs), and every match into the web account's statistics, which Login
		// reports, as AccountStatisticsManager counts them in the session (by the stage's frame count: games,
		// wins, best score, and the average over the last AvgCalcPlayCount games played out).
		void CountMatch(Lane lane, bool won, bool playedOut)
		{
			Player player = lane.player;
			if (lane.mode == eGameMode.NormalBattle)
			{
				player.seasonGames++;
				player.seasonWins += won ? 1 : 0;
				player.seasonWinning += won ? lane.prize : 0;
			}
			player.winStreak = won ? player.winStreak + 1 : 0;
			int strikes, spares, gutters, bestStreak, score = lane.playerBoard.TotalScore;
			CountThrows(lane.playerBoard, out strikes, out spares, out gutters, out bestStreak);
			string[][] byFrames =
			{
				new[] { BKPacketKey.TotalCount_5Frame, BKPacketKey.WonCount_5Frame, BKPacketKey.BestScore_5Frame, BKPacketKey.Avg_5Frame },
				new[] { BKPacketKey.TotalCount_7Frame, BKPacketKey.WonCount_7Frame, BKPacketKey.BestScore_7Frame, BKPacketKey.Avg_7Frame },
				new[] { BKPacketKey.TotalCount_10Frame, BKPacketKey.WonCount_10Frame, BKPacketKey.BestScore_10Frame, BKPacketKey.Avg_10Frame },
			};
			int size = Array.IndexOf(new[] { 5, 7, 10 }, lane.maxFrame);
			Account(player, a =>
			{
				Dictionary<string, double> stats = a.Stats;
				stats[BKPacketKey.StrikeCount] += strikes;
				stats[BKPacketKey.SpareCount] += spares;
				stats[BKPacketKey.StrikeStreak] = Math.Max(stats[BKPacketKey.StrikeStreak], bestStreak);
				stats[BKPacketKey.WinStreak] = Math.Max(stats[BKPacketKey.WinStreak], player.winStreak);
				stats[BKPacketKey.TotalGainChip] += won ? lane.prize : 0;
				stats[BKPacketKey.PerfectGameCnt] += lane.playerBoard.IsPerfectGame && lane.maxFrame == BowlingDefine.maxFrame ? 1 : 0;
				if (size < 0) return;
				string[] keys = byFrames[size];
				double games = ++stats[keys[0]], counted = Math.Min(games, Xts.Config("AvgCalcPlayCount", 10));
				stats[keys[1]] += won ? 1 : 0;
				stats[keys[2]] = Math.Max(stats[keys[2]], score);
				if (playedOut) stats[keys[3]] = (stats[keys[3]] * (counted - 1) + score) / counted;
			});
		}

		// The web account's chips, which the client shows.
		long Chip(Player player)
		{
			long chip = player.chip;
			if (Web != null) Web.WithAccount(player.uid, a => chip = a.Chip);
			return chip;
		}

		void ChangeChip(Player player, long change)
		{
			player.chip = Math.Max(0, Chip(player) + change);
			if (Web != null) Web.WithAccount(player.uid, a => a.Chip = player.chip);
			m_proxy.NotifyChangeChip(player.host, RmiContext.SecureReliableSend, player.chip);
		}

		// A game's score is its experience; the level table says how much each level holds.
		void GainExp(Player player, int exp)
		{
			int level = player.level, total = player.exp;
			if (Web != null) Web.WithAccount(player.uid, a => { level = a.Level; total = a.Exp; });
			total += exp;
			int levelUp = level;
			long max;
			while ((max = Xts.Number(Xts.Row(LevelTable, "Level", levelUp), "CurLevelMaxExp")) > 0 && total >= max && Xts.Row(LevelTable, "Level", levelUp + 1) != null)
			{
				total -= (int)max;
				levelUp++;
			}
			player.level = levelUp;
			player.exp = total;
			player.curLevelMaxExp = (int)Xts.Number(Xts.Row(LevelTable, "Level", levelUp), "CurLevelMaxExp");
			if (Web != null) Web.WithAccount(player.uid, a => { a.Level = levelUp; a.Exp = total; });
			m_proxy.NotifyChangeExp(player.host, RmiContext.SecureReliableSend, total, player.curLevelMaxExp);
			if (levelUp != level) m_proxy.NotifyLevelUp(player.host, RmiContext.SecureReliableSend, levelUp);
		}

		// A rematch: the automatic opponent always agrees, and both get ready again.
		bool OnReBattleReq(HostID remote, RmiContext rmiContext, int nPID)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			if (lane == null || !lane.over || lane.opponent == null || Chip(player) < lane.entryFee)
			{
				m_proxy.ReBattleAck(remote, RmiContext.SecureReliableSend, nPID, false, (int)COMMON_ERROR_CODE.ERROR_REBATTLE_IS_NOT_REBATTLE_TIME, false);
				return true;
			}
			m_proxy.ReBattleAck(remote, RmiContext.SecureReliableSend, player.pid, true, 0, false);
			Account(player, a => a.Stats[BKPacketKey.ReBattleCnt]++);
			m_proxy.ReBattleAck(remote, RmiContext.SecureReliableSend, lane.opponent.pid, true, 0, false);
			lane.over = false;
			AskReady(lane);
			return true;
		}

		// Friends are automatic players here: a challenged friend takes it at once, and the match is as one-on-one.
		bool OnJoinFriendBattleReq(HostID remote, RmiContext rmiContext, string strFriendUID, int nFriendPID, int nStageID, bool bIsFriendBattle)
		{
			Player player = Online(remote), friend;
			if (player == null) return true;
			if (!m_players.TryGetValue(strFriendUID, out friend) || BlockedBy(player, friend))
			{
				m_proxy.JoinFriendBattleAck(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_ACCEPT_CANNOT_CREATE_FRIEND);
				return true;
			}
			OpenLane(player, eGameMode.FriendBattle, nStageID, AsOpponent(friend), (ok, error) => m_proxy.JoinFriendBattleAck(remote, RmiContext.SecureReliableSend, ok, error));
			return true;
		}

		Opponent AsOpponent(Player friend)
		{
			return new Opponent { pid = friend.pid, uid = friend.uid, name = friend.name, facebookUID = friend.facebookUID, countryCode = friend.countryCode, level = LevelOf(friend), chip = Chip(friend) };
		}

		// The player cancels his challenge while waiting: his lane closes.
		bool OnCancelFriendBattle(HostID remote, RmiContext rmiContext, string strFriendUID, int nStageID)
		{
			Player player = Online(remote);
			if (player != null) player.lane = null;
			return true;
		}

		// A friend (an automatic player) challenges the player to a match on the stage; the player's client is told
		// and has the friend battle waiting period (New_RefShardConfig) to answer.
		public void Challenge(string friendUid, string uid, int stageId)
		{
			lock (m_net.SyncRoot)
			{
				Player player = PlayerOf(uid), friend = PlayerOf(friendUid);
				player.challenger = friendUid;
				player.challengeStage = stageId;
				m_proxy.NotifyReceiveFriendBattle(player.host, RmiContext.SecureReliableSend, new CUserMatchingInfo
				{
					strOpponentUID = friend.uid, i32OpponentPID = friend.pid, strOpponentNickName = friend.name, strOpponentFBUID = friend.facebookUID,
					strOpponentCountryCode = friend.countryCode, i32StageID = stageId,
					i32RemainSec = Xts.Config("FriendBattleWaittingPeriod", 30),
					strServerIP = Address, nPort = Port,
				});
			}
		}

		bool OnAcceptFriendBattleReq(HostID remote, RmiContext rmiContext, string strFriendUID, int nStageID)
		{
			Player player = Online(remote);
			if (player == null) return true;
			if (player.challenger != strFriendUID || player.challengeStage != nStageID)
			{
				m_proxy.AcceptFriendBattleAck(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_ACCEPT_INVALID_REQUEST);
				return true;
			}
			player.challenger = null;
			OpenLane(player, eGameMode.FriendBattle, nStageID, AsOpponent(PlayerOf(strFriendUID)), (ok, error) => m_proxy.AcceptFriendBattleAck(remote, RmiContext.SecureReliableSend, ok, error));
			return true;
		}

		bool OnRefuseFriendBattleReq(HostID remote, RmiContext rmiContext, string strFriendUID, int nServerID, int nStageID)
		{
			Player player = Online(remote);
			if (player == null) return true;
			bool challenged = player.challenger == strFriendUID;
			if (challenged) player.challenger = null;
			m_proxy.RefuseFriendBattleAck(remote, RmiContext.SecureReliableSend, challenged, challenged ? 0 : (int)COMMON_ERROR_CODE.ERROR_FRIEND_BATTLE_ACCEPT_INVALID_REQUEST);
			return true;
		}

		// The player leaves his lane (or stops waiting for one): it closes, and he is told his opponent left. Leaving
		// a game under way forfeits it: the opponent wins (the fee stays paid).
		bool OnLeaveLane(HostID remote, RmiContext rmiContext, int nPID)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			if (lane == null) return true;
			if (lane.started && !lane.over)
			{
				lane.over = true;
				lane.started = false;
				m_proxy.NotifyGameResult(remote, RmiContext.SecureReliableSend, (byte)eLaneEndType.eLaneEndType_Leave, lane.opponent == null ? 0 : lane.opponent.pid,
					lane.entryFee, (byte)lane.mode, new CPCWeeklyChallengeStatistics_CS { i32StageID = lane.stageId }, new CPCFriendBattleStatistics_CS(), new CPCNormalBattleStatistics_CS());
				if (lane.opponent != null) CountMatch(lane, false, false);
			}
			player.lane = null;
			m_proxy.NotifyPlayerLeave(remote, RmiContext.SecureReliableSend);
			return true;
		}

		// An in-game item on the player's turn: one of his own (the web account's), or bought with the in-game
		// shop's price (New_RefInGameShop) when isPurchase.
		bool OnUseItemReq(HostID remote, RmiContext rmiContext, int nPID, int nItemID, bool bIsPurchase)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			if (player == null) return true;
			Dictionary<string, string> price = Xts.Row("New_RefInGameShop.xts", "ItemID", nItemID);
			int remain = 0;
			long cash = 0;
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (lane == null || !lane.started || lane.over) error = COMMON_ERROR_CODE.ERROR_PROGRESS_BATTLE_USEITEM_ISNOT_BATTLE;
			else if (lane.turn != player.pid) error = COMMON_ERROR_CODE.ERROR_PROGRESS_BATTLE_USEITEM_ISNOT_MY_TURN;
			else if (price == null) error = COMMON_ERROR_CODE.ERROR_PROGRESS_BATTLE_USEITEM_INVALID_ITEMID;
			else if (Web != null)
			{
				Web.WithAccount(player.uid, a =>
				{
					a.Items.TryGetValue(nItemID, out remain);
					if (bIsPurchase && a.Cash < Xts.Number(price, "Cost")) error = COMMON_ERROR_CODE.ERROR_PROGRESS_BATTLE_USEITEM_LACKOF_ITEMCOST;
					else if (bIsPurchase) a.Cash -= Xts.Number(price, "Cost");
					else if (remain <= 0) error = COMMON_ERROR_CODE.ERROR_PROGRESS_BATTLE_USEITEM_LACKOF_ITEMCOUNT;
					else a.Items[nItemID] = --remain;
					cash = a.Cash;
				});
			}
			bool ok = error == COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (ok && bIsPurchase) m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, cash);
			m_proxy.UseItemAck(remote, RmiContext.SecureReliableSend, player.pid, ok, ok ? 0 : (int)error, nItemID, remain);
			return true;
		}

		// A rewind (a single game's): the frame before the current one is played again (BowlingScoreBoard.
		// RewindFrame keeps the frames before it). It takes one of the player's rewind items, else costs the
		// rollback price of New_RefShardConfig in cash.
		bool OnRollBackFrameReq(HostID remote, RmiContext rmiContext)
		{
			Player player = Online(remote);
			Lane lane = player == null ? null : player.lane;
			if (player == null) return true;
			const int rewind = (int)CommonDefine.InGameItem.Rewind;
			long cost = Xts.Config("RollbackFrameCostAmount", 0);
			BowlingScoreBoard board = lane == null ? null : lane.playerBoard;
			int frame = board == null ? 0 : board.CurrentFrame - 1, remain = -1;
			long cash = -1;
			if (lane != null && lane.started && !lane.over && lane.opponent == null && frame >= 1 && Web != null)
			{
				Web.WithAccount(player.uid, a =>
				{
					int items;
					if (a.Items.TryGetValue(rewind, out items) && items > 0) a.Items[rewind] = remain = items - 1;
					else if (a.Cash >= cost) a.Cash = cash = a.Cash - cost;
				});
			}
			if (remain < 0 && cash < 0)
			{
				m_proxy.RollBackFrameAck(remote, RmiContext.SecureReliableSend, false, 0);
				return true;
			}
			board.RewindFrame(frame);
			board.PlayFrame(PinCount(lane, frame));
			if (remain >= 0) m_proxy.NotifyChangeConsumeItem(remote, RmiContext.SecureReliableSend, rewind, (short)remain);
			else m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, cash);
			m_proxy.RollBackFrameAck(remote, RmiContext.SecureReliableSend, true, frame);
			return true;
		}

		// Quick chat goes to the players of the lane (here the player himself; the automatic opponent reads it).
		bool OnSendChat(HostID remote, RmiContext rmiContext, int nPID, string strMessage)
		{
			Player player = Online(remote);
			if (player != null) m_proxy.NotifySendChat(remote, RmiContext.SecureReliableSend, player.pid, strMessage);
			return true;
		}

		bool OnSendFrameInfo(HostID remote, RmiContext rmiContext, string strFrameInfo)
		{
			Player player = Online(remote);
			if (player != null) player.frameInfos.Add(strFrameInfo);
			return true;
		}
	}
}
