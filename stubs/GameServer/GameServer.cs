// Stand-in for the game server (a plain stand-in, not a rebuilt server). It listens on 127.0.0.1, reads the
// client's calls with the project's own server halves (BowlingKingC2GS.Stub receives, BowlingKingGS2C.Proxy
// answers), keeps each player's state in memory and computes every answer from the request and that state.
// Its transport accepts and receives on background threads; the handlers run one at a time holding the
// transport's lock (NetServer.SyncRoot), so the host needs no pump. One handler per request: add a method and
// assign it to m_stub in the constructor.
using System;
using System.Collections.Generic;
using BowlingKingCommon;
using MelmeRen;
using Nettention.Proud;

namespace StandIn
{
	public partial class GameServer
	{
		public const string Address = "127.0.0.1";

		// Setting: the port to listen on; the environment variable GAME_SERVER_PORT, else 8781. 0 takes a free
		// port, which Start writes back here.
		public static int Port = int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out int port) ? port : 8781;

		public class Friendship
		{
			public bool accepted;
			public bool blocked;
		}

		public partial class Player
		{
			public string uid;
			public int pid;
			public string name;
			public string facebookUID = string.Empty;
			public string countryCode = string.Empty;
			public int level = 1;
			public int exp;
			public int curLevelMaxExp;
			public long gold;
			public long chip;
			public int ticket;
			public int grade;
			public int ladderPoint;
			public int equipBallID;
			public int equipPinID;
			public bool nationalTeamMember;
			public int playTimeMin;
			public DateTime refreshJackpotKingPlayTime;
			public DateTime lastLoginTime;
			public HostID host = HostID.HostID_None;
			// Achievement id -> progress of those under way.
			public readonly Dictionary<int, int> achievements = new Dictionary<int, int>();
			// In-game friends by uid.
			public readonly Dictionary<string, Friendship> friends = new Dictionary<string, Friendship>();
		}

		readonly NetServer m_net = new NetServer();
		readonly BowlingKingC2GS.Stub m_stub = new BowlingKingC2GS.Stub();
		readonly BowlingKingGS2C.Proxy m_proxy = new BowlingKingGS2C.Proxy();
		readonly Dictionary<string, Player> m_players = new Dictionary<string, Player>();
		readonly Dictionary<HostID, Player> m_online = new Dictionary<HostID, Player>();
		int m_lastPID = 10000;

		// The stand-in web server, whose accounts are the players' stored accounts (pid, name, purse, gear):
		// a player the web server knows takes its pid and name from there. Set by the host.
		public WebServer Web;

		public GameServer()
		{
			m_net.AttachStub(m_stub);
			m_net.AttachProxy(m_proxy);
			m_net.OnClientLeave += OnClientLeave;

			m_stub.RequestLogin = OnRequestLogin;
			m_stub.RequestFriendsInfo = OnRequestFriendsInfo;
			RegisterMatch();
			RegisterSingle();
			RegisterMinigames();
			RegisterShop();
			RegisterSocial();
			RegisterRewards();
			RegisterOptions();
		}

		// Each area of the game registers its requests' handlers in a file of its own (Match.cs, Single.cs...).
		partial void RegisterMatch();
		partial void RegisterSingle();
		partial void RegisterMinigames();
		partial void RegisterShop();
		partial void RegisterSocial();
		partial void RegisterRewards();
		partial void RegisterOptions();

		public void Start()
		{
			m_net.Start(Port, new UnBrokenSocket.NetConnProtocol().ProtocolVersion);
			Port = m_net.Port;
		}

		public void Stop()
		{
			m_net.Stop();
		}

		// Cuts the player's connection as a network fault would (no goodbye), so the client may resume it.
		public void Drop(string uid)
		{
			m_net.Drop(PlayerOf(uid).host);
		}

		// The player with this uid, created on first use (a new player: level 1, nothing owned).
		public Player PlayerOf(string uid)
		{
			lock (m_net.SyncRoot)
			{
				Player player;
				if (!m_players.TryGetValue(uid, out player))
				{
					player = new Player { uid = uid, pid = ++m_lastPID, name = uid };
					if (Web != null) Web.WithAccount(uid, a => { player.pid = a.Pid; player.name = a.NickName; player.facebookUID = a.FacebookId; });
					m_players.Add(uid, player);
				}
				return player;
			}
		}

		void OnClientLeave(HostID client)
		{
			Player player;
			if (m_online.TryGetValue(client, out player))
			{
				m_online.Remove(client);
				player.host = HostID.HostID_None;
				TellFriendsOnline(player, false);
			}
		}

		bool OnRequestLogin(HostID remote, RmiContext rmiContext, string strUserName, int nToken)
		{
			if (string.IsNullOrEmpty(strUserName))
			{
				m_proxy.RequestLoginAck(remote, RmiContext.SecureReliableSend, false, new CActorInfo(), new List<CAchievementInProgress>(), DateTime.Now);
				return true;
			}
			Player player = PlayerOf(strUserName);
			if (player.host != HostID.HostID_None)
			{
				m_online.Remove(player.host);
			}
			player.host = remote;
			player.lastLoginTime = DateTime.Now;
			if (Web != null) Web.WithAccount(strUserName, a => { player.name = a.NickName; player.facebookUID = a.FacebookId; });
			m_online[remote] = player;
			TellFriendsOnline(player, true);

			CActorInfo actor = new CActorInfo
			{
				m_i32PID = player.pid,
				m_i32Level = player.level,
				m_strName = player.name,
				m_strCountryCode = player.countryCode,
				m_i32Exp = player.exp,
				m_i32CurLevelMaxExp = player.curLevelMaxExp,
				m_i64Gold = player.gold,
				m_i64Chip = player.chip,
				m_i32Ticket = player.ticket,
				m_i32Grade = player.grade,
				m_i32LadderPoint = player.ladderPoint,
				m_i32EquipBallID = player.equipBallID,
				m_i32EquipPinID = player.equipPinID,
				m_bNationalTeamMember = player.nationalTeamMember,
				m_i32PlayTimeMin = player.playTimeMin,
				m_dtRefreshJackpotKingPlayTime = player.refreshJackpotKingPlayTime,
			};
			StartAchievements(player);
			List<CAchievementInProgress> achievements = new List<CAchievementInProgress>();
			foreach (KeyValuePair<int, int> achievement in player.achievements)
			{
				achievements.Add(new CAchievementInProgress { m_i32ID = achievement.Key, m_i32Progress = achievement.Value });
			}
			m_proxy.RequestLoginAck(remote, RmiContext.SecureReliableSend, true, actor, achievements, DateTime.Now);
			SendRankings(player);
			SendChallenges(player);
			return true;
		}

		// The player's in-game friends, then those of the listed Facebook ids who play here (not those who
		// blocked the player), then which of them are online.
		bool OnRequestFriendsInfo(HostID remote, RmiContext rmiContext, List<string> listFacebookFriends)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player))
			{
				return true;
			}
			player.facebookFriends = new HashSet<string>(listFacebookFriends);
			List<CFriendInfo> friends = new List<CFriendInfo>();
			HashSet<string> listed = new HashSet<string> { player.uid };
			foreach (KeyValuePair<string, Friendship> friend in player.friends)
			{
				Player other;
				if (m_players.TryGetValue(friend.Key, out other) && !BlockedBy(other, player) && listed.Add(other.uid))
				{
					friends.Add(FriendInfo(other, eFriendType.eFriendType_InGameFriend, friend.Value.accepted, friend.Value.blocked));
				}
			}
			foreach (Player other in m_players.Values)
			{
				if (!string.IsNullOrEmpty(other.facebookUID) && listFacebookFriends.Contains(other.facebookUID) && !BlockedBy(other, player) && listed.Add(other.uid))
				{
					friends.Add(FriendInfo(other, eFriendType.eFriendType_FacebookFriend, true, false));
				}
			}
			m_proxy.SendFriendsInfo(remote, RmiContext.SecureReliableSend, friends);
			TellOnlineFriends(player);
			return true;
		}

		static CFriendInfo FriendInfo(Player friend, eFriendType type, bool accepted, bool blocked)
		{
			return new CFriendInfo
			{
				m_strUID = friend.uid,
				m_i32PID = friend.pid,
				m_strFacebookUID = friend.facebookUID,
				m_eFriendType = type,
				m_strCountryCode = friend.countryCode,
				m_btIsAccept = (byte)(accepted ? 1 : 0),
				m_btIsBlocked = (byte)(blocked ? 1 : 0),
				m_LastLoginTime = friend.lastLoginTime,
			};
		}
	}
}
