// Stand-in for the game server (part of StandIn.GameServer): the player's options and the store-rating reward.
// ChangeActorOption stores the option on the player's web account, so the next web login hands it back
// (arroptioninfo); NotifyStoreRate pays the Rate reward of New_RefReward as often as its RewardCnt allows.
using System;
using System.IO;
using System.Xml.Linq;
using BowlingKingCommon;
using Nettention.Proud;

namespace StandIn
{
	public partial class GameServer
	{
		public partial class Player
		{
			// How many times the store-rating reward was paid.
			public int rateRewards;
		}

		partial void RegisterOptions()
		{
			m_stub.ChangeActorOption = OnChangeActorOption;
			m_stub.NotifyStoreRate = OnNotifyStoreRate;
		}

		bool OnChangeActorOption(HostID remote, RmiContext rmiContext, byte btOptionType, string strValue)
		{
			Player player;
			if (m_online.TryGetValue(remote, out player) && Web != null)
			{
				Web.WithAccount(player.uid, a => a.Options[btOptionType] = strValue ?? string.Empty);
			}
			return true;
		}

		bool OnNotifyStoreRate(HostID remote, RmiContext rmiContext)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player))
			{
				return true;
			}
			const int rate = 0;   // CommonDefine.RewardType.Rate
			XElement row = RewardRow(rate);
			int costType = row == null ? -1 : (int)row.Element("RewardCostType");
			int cost = row == null ? 0 : (int)row.Element("RewardCost");
			int itemId = row == null ? 0 : (int)row.Element("RewardItemID");
			if (row == null || player.rateRewards >= (int)row.Element("RewardCnt") || Web == null)
			{
				m_proxy.NotifyPayReward(remote, RmiContext.SecureReliableSend, false, 1, rate, 0, 0, 0);
				return true;
			}
			player.rateRewards++;
			long purse = 0;
			Web.WithAccount(player.uid, a =>
			{
				switch (costType)
				{
					case 0: purse = a.Cash += cost; break;
					case 1: purse = a.Chip += cost; break;
					case 2: purse = a.Ticket += cost; break;
					case 5: purse = a.Diamond += cost; break;
				}
			});
			switch (costType)
			{
				case 0: m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, purse); break;
				case 1: m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, purse); break;
				case 2: m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, (int)purse); break;
				case 5: m_proxy.NotifyChangeDiamond(remote, RmiContext.SecureReliableSend, (int)purse); break;
			}
			m_proxy.NotifyPayReward(remote, RmiContext.SecureReliableSend, true, 0, rate, (byte)costType, itemId, cost);
			return true;
		}

		// The New_RefReward row of a reward type, or null.
		static XElement RewardRow(int rewardType)
		{
			string file = Path.Combine(WebServer.XtsFolder, "New_RefReward.xts");
			if (!File.Exists(file)) return null;
			foreach (XElement node in XDocument.Load(file).Root.Elements("Node"))
			{
				if ((int)node.Element("RewardType") == rewardType) return node;
			}
			return null;
		}
	}
}
