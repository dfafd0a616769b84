// Stand-in for the game server (part of StandIn.GameServer): the player's options and the store-rating reward.
// ChangeActorOption stores the option on the player's web account, so the next web login hands it back
// (arroptioninfo); NotifyStoreRate pays the Rate reward of New_RefReward as often as its RewardCnt allows.
using System.Collections.Generic;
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
			const int rate = (int)CommonDefine.RewardType.Rate;
			Dictionary<string, string> row = Xts.Row("New_RefReward.xts", "RewardType", rate);
			if (row == null || player.rateRewards >= row.Int("RewardCnt") || Web == null)
			{
				m_proxy.NotifyPayReward(remote, RmiContext.SecureReliableSend, false, (int)COMMON_ERROR_CODE.ERROR_FAILED, rate, 0, 0, 0);
				return true;
			}
			player.rateRewards++;
			CommonDefine.RewardCostType costType = (CommonDefine.RewardCostType)row.Int("RewardCostType");
			Award(player, costType, row.Int("RewardItemID"), row.Int("RewardCost"));
			m_proxy.NotifyPayReward(remote, RmiContext.SecureReliableSend, true, (int)COMMON_ERROR_CODE.ERROR_SUCCESS, rate, (byte)costType, row.Int("RewardItemID"), row.Int("RewardCost"));
			return true;
		}
	}
}
