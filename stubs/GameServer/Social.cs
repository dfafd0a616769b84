// Part of the stand-in game server: friends, gift boxes and the Facebook notices. Friends: search, invite and
// answer, block and unblock, who is online. A few automatic players live here to befriend: they are always
// online, accept an invite at once, take the gifts they are sent and answer an ask by sending it. Gift boxes:
// a friend can be sent or asked for stamina or chips once per period of the shard config, and a gift waits in
// the receiver's box until taken (its reward then goes to the stored account) or until it expires. Facebook:
// the id and name an account is joined to.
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
			public bool automatic;
			// The Facebook ids of the friends the client last listed (RequestFriendsInfo).
			public HashSet<string> facebookFriends = new HashSet<string>();
			public readonly List<CGiftBoxInfo> giftBox = new List<CGiftBoxInfo>();
			// (friend uid, reward) -> until when that friend cannot be sent it, or asked for it, again.
			public readonly Dictionary<(string, RewardType), DateTime> giftSent = new Dictionary<(string, RewardType), DateTime>();
			public readonly Dictionary<(string, RewardType), DateTime> giftAsked = new Dictionary<(string, RewardType), DateTime>();
		}

		static readonly string[] AutomaticPlayers = { "Ace", "Bella", "Carl" };
		long m_lastGiftIdx;

		partial void RegisterSocial()
		{
			foreach (string name in AutomaticPlayers)
			{
				m_players.Add(name, new Player { uid = name, pid = ++m_lastPID, name = name, facebookUID = "fb-" + name, automatic = true });
			}
			m_stub.RequestOnlineFriendStageInfo = (remote, rmiContext) => { Player me; if (m_online.TryGetValue(remote, out me)) SendOnlineFriends(me); return true; };
			m_stub.ReqeuestSearchPlayer = OnSearchPlayer;
			m_stub.InviteInGameFriendReq = OnInviteFriend;
			m_stub.AcceptInviteInGameFriendReq = OnAcceptFriend;
			m_stub.RefuseInviteInGameFriendReq = OnRefuseFriend;
			m_stub.BlockFriendReq = (remote, rmiContext, uid) => OnBlockFriend(remote, uid, true);
			m_stub.UnBlockFriendReq = (remote, rmiContext, uid) => OnBlockFriend(remote, uid, false);
			m_stub.GiftBoxInfoReq = OnGiftBoxInfo;
			m_stub.GiftBoxSendReq = (remote, rmiContext, uid, rewardType) => OnGiftBoxSendOrAsk(remote, uid, rewardType, false);
			m_stub.GiftBoxPesterReq = (remote, rmiContext, uid, rewardType) => OnGiftBoxSendOrAsk(remote, uid, rewardType, true);
			m_stub.GiftBoxRecvReq = OnGiftBoxRecv;
			m_stub.NotifyFacebookLogin = OnFacebookLogin;
		}

		static bool BlockedBy(Player blocker, Player other)
		{
			Friendship friendship;
			return blocker.friends.TryGetValue(other.uid, out friendship) && friendship.blocked;
		}

		// Accepted in-game friends and listed Facebook friends, neither side blocking the other.
		bool AreFriends(Player me, Player other)
		{
			Friendship friendship;
			bool friends = (me.friends.TryGetValue(other.uid, out friendship) && friendship.accepted)
				|| (other.facebookUID != "" && me.facebookFriends.Contains(other.facebookUID))
				|| (me.facebookUID != "" && other.facebookFriends.Contains(me.facebookUID));
			return friends && me != other && !BlockedBy(me, other) && !BlockedBy(other, me);
		}

		bool IsOnline(Player player)
		{
			return player.automatic || player.host != HostID.HostID_None;
		}

		// The online friends by uid, with the stage each plays (an automatic player waits on the beginner stage).
		void SendOnlineFriends(Player me)
		{
			Dictionary<string, int> online = new Dictionary<string, int>();
			foreach (Player other in m_players.Values)
			{
				if (IsOnline(other) && AreFriends(me, other)) online[other.uid] = other.automatic ? Xts.Config("BeginnerStageID", 0) : 0;
			}
			m_proxy.NotifyOnlineFriends(me.host, RmiContext.SecureReliableSend, online);
		}

		// Tells the player which friends are online, one by one (as their coming would be told; the list of
		// online friends with their stages answers the stage select's RequestOnlineFriendStageInfo).
		void TellOnlineFriends(Player me)
		{
			foreach (Player other in m_players.Values)
			{
				if (IsOnline(other) && AreFriends(me, other)) m_proxy.NotifyChangeFriendOnlineState(me.host, RmiContext.SecureReliableSend, other.uid, 1);
			}
		}

		// Tells the player's online friends that the player came or went.
		void TellFriendsOnline(Player me, bool online)
		{
			foreach (Player other in m_online.Values)
			{
				if (AreFriends(other, me)) m_proxy.NotifyChangeFriendOnlineState(other.host, RmiContext.SecureReliableSend, me.uid, (byte)(online ? 1 : 0));
			}
		}

		// The friend list again, to a player who is online, after another player changed it.
		void ResendFriends(Player player)
		{
			if (player.host != HostID.HostID_None) OnRequestFriendsInfo(player.host, RmiContext.SecureReliableSend, new List<string>(player.facebookFriends));
		}

		// Nine digits name a uid; other text is looked for in the players' names.
		bool OnSearchPlayer(HostID remote, RmiContext rmiContext, string strName)
		{
			List<CSearchPlayerInfo> found = new List<CSearchPlayerInfo>();
			bool uid = strName.Length == 9 && strName.TrimStart("0123456789".ToCharArray()) == "";
			foreach (Player other in m_players.Values)
			{
				if (found.Count < 20 && (uid ? other.uid == strName : other.name.IndexOf(strName, StringComparison.OrdinalIgnoreCase) >= 0))
				{
					found.Add(new CSearchPlayerInfo { strUID = other.uid, i32PID = other.pid, strNickName = other.name, strFacebookUID = other.facebookUID, strCountryCode = other.countryCode });
				}
			}
			m_proxy.NotifySearchPlayer(remote, rmiContext, found);
			return true;
		}

		// The invited player finds the request among its friends, not yet accepted.
		bool OnInviteFriend(HostID remote, RmiContext rmiContext, int nFriendPID)
		{
			Player me, other = null;
			if (!m_online.TryGetValue(remote, out me)) return true;
			foreach (Player p in m_players.Values)
			{
				if (p.pid == nFriendPID) other = p;
			}
			Friendship friendship;
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (other == null) error = COMMON_ERROR_CODE.ERROR_FRIEND_UNKNOWN_ERROR;
			else if (other == me) error = COMMON_ERROR_CODE.ERROR_FRIEND_INVITE_FRIEND;
			else if (BlockedBy(other, me)) error = COMMON_ERROR_CODE.ERROR_FRIEND_BLOCK_MY_ACCOUNT;
			else if (me.friends.TryGetValue(other.uid, out friendship)) error = friendship.accepted ? COMMON_ERROR_CODE.ERROR_FRIEND_ALREADY_FRIEND : COMMON_ERROR_CODE.ERROR_FRIEND_INVITE_DUPLICATE_REQUEST;
			else if (other.friends.ContainsKey(me.uid)) error = COMMON_ERROR_CODE.ERROR_FRIEND_INVITE_DUPLICATE;
			bool ok = error == COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (ok) other.friends[me.uid] = new Friendship();
			m_proxy.InviteInGameFriendAck(remote, rmiContext, nFriendPID, ok, ok ? 0 : (int)error);
			if (ok && other.automatic) Accept(other, me);
			else if (ok) ResendFriends(other);
			return true;
		}

		// Both become accepted friends; the one who asked sees the new friend.
		void Accept(Player me, Player asker)
		{
			me.friends[asker.uid].accepted = true;
			Friendship friendship;
			if (!asker.friends.TryGetValue(me.uid, out friendship)) asker.friends[me.uid] = friendship = new Friendship();
			friendship.accepted = true;
			ResendFriends(asker);
		}

		bool OnAcceptFriend(HostID remote, RmiContext rmiContext, string strFriendUID, int nFriendPID)
		{
			Player me;
			Friendship friendship;
			if (!m_online.TryGetValue(remote, out me)) return true;
			bool ok = me.friends.TryGetValue(strFriendUID, out friendship) && !friendship.accepted && m_players.ContainsKey(strFriendUID);
			if (ok) Accept(me, m_players[strFriendUID]);
			m_proxy.AcceptInviteInGameFriendAck(remote, rmiContext, strFriendUID, ok, ok ? 0 : (int)COMMON_ERROR_CODE.ERROR_FRIEND_NOT_MY_FRIEND);
			if (ok && IsOnline(m_players[strFriendUID])) m_proxy.NotifyChangeFriendOnlineState(remote, rmiContext, strFriendUID, 1);
			return true;
		}

		bool OnRefuseFriend(HostID remote, RmiContext rmiContext, string strFriendUID, int nFriendPID)
		{
			Player me;
			Friendship friendship;
			if (!m_online.TryGetValue(remote, out me)) return true;
			bool ok = me.friends.TryGetValue(strFriendUID, out friendship) && !friendship.accepted;
			if (ok) me.friends.Remove(strFriendUID);
			m_proxy.RefuseInviteInGameFriendAck(remote, rmiContext, strFriendUID, ok, ok ? 0 : (int)COMMON_ERROR_CODE.ERROR_FRIEND_NOT_MY_FRIEND);
			return true;
		}

		// The blocked friend stays in the blocker's list, marked, and drops out of the list of the one blocked.
		bool OnBlockFriend(HostID remote, string strFriendUID, bool block)
		{
			Player me, other;
			Friendship friendship;
			if (!m_online.TryGetValue(remote, out me)) return true;
			bool ok = m_players.TryGetValue(strFriendUID, out other) && (block ? AreFriends(me, other) : BlockedBy(me, other));
			if (ok)
			{
				if (!me.friends.TryGetValue(other.uid, out friendship)) me.friends[other.uid] = friendship = new Friendship { accepted = true };
				friendship.blocked = block;
				ResendFriends(other);
			}
			int error = ok ? 0 : (int)COMMON_ERROR_CODE.ERROR_FRIEND_NOT_MY_FRIEND;
			if (block) m_proxy.BlockFriendAck(remote, RmiContext.SecureReliableSend, strFriendUID, ok, error);
			else m_proxy.UnBlockFriendAck(remote, RmiContext.SecureReliableSend, strFriendUID, ok, error);
			return true;
		}

		static void DropExpired(Player player)
		{
			DateTime now = DateTime.Now;
			player.giftBox.RemoveAll(g => g.bCanExpired && g.dtExpireDate <= now);
			foreach (Dictionary<(string, RewardType), DateTime> history in new[] { player.giftSent, player.giftAsked })
			{
				foreach ((string, RewardType) key in new List<(string, RewardType)>(history.Keys))
				{
					if (history[key] <= now) history.Remove(key);
				}
			}
		}

		static List<CGiftBoxHistory> History(Dictionary<(string, RewardType), DateTime> history)
		{
			List<CGiftBoxHistory> list = new List<CGiftBoxHistory>();
			foreach (KeyValuePair<(string, RewardType), DateTime> entry in history)
			{
				list.Add(new CGiftBoxHistory { strFriendUID = entry.Key.Item1, rewardType = entry.Key.Item2, dtExpireDate = entry.Value });
			}
			return list;
		}

		bool OnGiftBoxInfo(HostID remote, RmiContext rmiContext)
		{
			Player me;
			if (!m_online.TryGetValue(remote, out me)) return true;
			DropExpired(me);
			m_proxy.NotifyGiftBoxAck(remote, rmiContext, true, new List<CGiftBoxInfo>(me.giftBox), History(me.giftSent), History(me.giftAsked));
			return true;
		}

		// Puts a gift (or an ask) from one player in the other's box. An automatic player takes a gift at once
		// and answers an ask by sending what was asked for.
		void Give(Player from, Player to, RewardType rewardType, bool ask)
		{
			CGiftBoxInfo gift = new CGiftBoxInfo
			{
				i64GiftIdx = ++m_lastGiftIdx, strSenderUID = from.uid, bIsPester = ask, rewardType = rewardType,
				i32ItemCnt = rewardType == RewardType.Chip ? WebServer.GiftChips : 1, strMessage = from.name,
				bCanExpired = true, dtExpireDate = DateTime.Now.AddHours(Xts.Config("GiftChipExpireHours", 0)),
			};
			if (to.automatic)
			{
				if (ask) Give(to, from, rewardType, false);
				return;
			}
			to.giftBox.Add(gift);
			if (to.host != HostID.HostID_None) m_proxy.NotifyInsertGift(to.host, RmiContext.SecureReliableSend, true, gift);
		}

		// Stamina or chips to a friend, or an ask for them: once per friend and reward inside the period of the
		// shard config, and at most DailyMaxSend friends at a time.
		bool OnGiftBoxSendOrAsk(HostID remote, string strUID, RewardType rewardType, bool ask)
		{
			Player me, other = null;
			if (!m_online.TryGetValue(remote, out me)) return true;
			DropExpired(me);
			Dictionary<(string, RewardType), DateTime> history = ask ? me.giftAsked : me.giftSent;
			int hours = Xts.Config(rewardType == RewardType.Stamina ? "StaminaGiftPeriodpHours" : "ChipGiftPeriodpHours", 0);
			DateTime until;
			history.TryGetValue((strUID, rewardType), out until);
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (rewardType != RewardType.Stamina && rewardType != RewardType.Chip) error = COMMON_ERROR_CODE.ERROR_GIFT_BOX_UNKNOWN;
			else if (!m_players.TryGetValue(strUID, out other) || !AreFriends(me, other)) error = ask ? COMMON_ERROR_CODE.ERROR_GIFT_BOX_CANT_PESTER_GIFT_NOT_FRIEND : COMMON_ERROR_CODE.ERROR_GIFT_BOX_CANT_SEND_GIFT_NOT_FRIEND;
			else if (until != default(DateTime)) error = ask ? COMMON_ERROR_CODE.ERROR_GIFT_BOX_CANT_PESTER_EXIST_PESTER_GIFT_HISTORY : COMMON_ERROR_CODE.ERROR_GIFT_BOX_CANT_SEND_EXIST_SEND_GIFT_HISTORY;
			else if (new List<(string, RewardType)>(history.Keys).FindAll(k => k.Item2 == rewardType).Count >= Xts.Config("DailyMaxSend", 0)) error = ask ? COMMON_ERROR_CODE.ERROR_GIFT_BOX_EXCEED_DAILY_PESTER_STAMINA_CNT : COMMON_ERROR_CODE.ERROR_GIFT_BOX_EXCEED_DAILY_SEND_STAMINA_CNT;
			bool ok = error == COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (ok) history[(strUID, rewardType)] = until = DateTime.Now.AddHours(hours);
			CGiftBoxHistory entry = new CGiftBoxHistory { strFriendUID = strUID, rewardType = rewardType, dtExpireDate = until };
			if (ask) m_proxy.GiftBoxPesterAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : (int)error, entry);
			else m_proxy.GiftBoxSendAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : (int)error, entry);
			if (ok) Give(me, other, rewardType, ask);
			return true;
		}

		// Taking a gift adds it to the stored account (stamina up to MaxStamina); taking an ask sends the asker
		// what it asked for.
		bool OnGiftBoxRecv(HostID remote, RmiContext rmiContext, long i64GiftIDX)
		{
			Player me, asker;
			if (!m_online.TryGetValue(remote, out me)) return true;
			DropExpired(me);
			CGiftBoxInfo gift = me.giftBox.Find(g => g.i64GiftIdx == i64GiftIDX);
			COMMON_ERROR_CODE error = gift == null ? COMMON_ERROR_CODE.ERROR_GIFT_BOX_NOT_EXIST_GIFT : COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (gift != null && gift.bIsPester)
			{
				if (m_players.TryGetValue(gift.strSenderUID, out asker)) Give(me, asker, gift.rewardType, false);
			}
			else if (gift != null)
			{
				int max = Xts.Config("MaxStamina", 0);
				long chip = 0;
				int stamina = 0;
				DateTime nextStamina = DateTime.Now;
				Web.WithAccount(me.uid, a =>
				{
					if (gift.rewardType == RewardType.Stamina && a.Stamina >= max) error = COMMON_ERROR_CODE.ERROR_GIFT_BOX_CANT_RECV_MAX_STAMINA;
					else if (gift.rewardType == RewardType.Stamina) a.Stamina += gift.i32ItemCnt;
					else a.Chip += gift.i32ItemCnt;
					chip = a.Chip;
					stamina = a.Stamina;
					nextStamina = a.NextStamina;
				});
				if (error == COMMON_ERROR_CODE.ERROR_SUCCESS && gift.rewardType == RewardType.Stamina) m_proxy.NotifyChangeStaminaAck(remote, rmiContext, stamina, (long)Math.Max(0, (nextStamina - DateTime.Now).TotalSeconds));
				else if (error == COMMON_ERROR_CODE.ERROR_SUCCESS) m_proxy.NotifyChangeChip(remote, rmiContext, chip);
			}
			bool ok = error == COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (ok) me.giftBox.Remove(gift);
			m_proxy.GiftBoxRecvAck(remote, rmiContext, ok, ok ? 0 : (int)error, i64GiftIDX);
			return true;
		}

		// The account was joined to a Facebook id: the player takes its Facebook name.
		bool OnFacebookLogin(HostID remote, RmiContext rmiContext, string strFacebookUID, string strNickName)
		{
			Player me;
			if (!m_online.TryGetValue(remote, out me)) return true;
			me.facebookUID = strFacebookUID;
			me.name = strNickName;
			return true;
		}
	}
}
