// Stand-in game server, the shop: real-money purchases in two steps (BuyCashStepCheck hands out a purchase token;
// BuyCashStepApply grants the product only for a payment the billing service completed for that token), the shop
// events, buying and equipping balls, pins and lanes for the player's gold, chips or diamonds, and collection
// pieces. What is bought is kept on the player's web account; the client is told with the Notify*Change messages.
using System;
using System.Collections.Generic;
using System.Text.Json;
using BowlingKingCommon;
using MelmeRen;
using Nettention.Proud;

namespace StandIn
{
	public partial class GameServer
	{
		public partial class Player
		{
			// The purchase tokens BuyCashStepCheck handed out, with the product and account each is for.
			public readonly Dictionary<string, (int product, string uid)> purchaseTokens = new Dictionary<string, (int, string)>();
		}

		const string CashShopTable = "New_RefCashShop.xts", PackageTable = "New_RefPackageItem.xts";

		// The shop events CashShopEventInfoReq reports; the host or a test adds them.
		readonly List<CCashShopEventInfo> m_shopEvents = new List<CCashShopEventInfo>();
		readonly Random m_pieceRandom = new Random();

		public void AddShopEvent(int productId, DateTime start, DateTime end)
		{
			lock (m_net.SyncRoot) m_shopEvents.Add(new CCashShopEventInfo { i32ProductID = productId, dtStartTime = start, dtEndTime = end });
		}

		partial void RegisterShop()
		{
			m_stub.CashShopEventInfoReq = (remote, rmiContext) => m_proxy.CashShopEventInfoAck(remote, RmiContext.SecureReliableSend, m_shopEvents.FindAll(e => e.dtEndTime > DateTime.Now));
			m_stub.BuyCashStepCheckReq = OnBuyCashStepCheckReq;
			m_stub.BuyCashStepApplyReq = OnBuyCashStepApplyReq;
			// What changed while the shop was open is already on the account.
			m_stub.RefreshActorDataReq = (remote, rmiContext, types) => m_proxy.RefreshActorDataAck(remote, RmiContext.SecureReliableSend, m_online.ContainsKey(remote));
			m_stub.BuyInGameEquipBallReq = OnBuyInGameEquipBallReq;
			m_stub.BuyInGameEquipPinReq = (remote, rmiContext, id, direct) => BuyCollection(remote, id, direct, true);
			m_stub.BuyInGameEquipLaneReq = (remote, rmiContext, id, direct) => BuyCollection(remote, id, direct, false);
			m_stub.ChangeInGameEquipBallReq = (remote, rmiContext, pid, id) =>
			{
				int error = Equip(remote, a => a.Balls, id, COMMON_ERROR_CODE.ERROR_INGAME_CHANGEBALL_SAME_BALLID, COMMON_ERROR_CODE.ERROR_INGAME_CHANGEBALL_IS_NOT_MY_BALL);
				if (error == 0) m_online[remote].equipBallID = id;
				return m_proxy.ChangeInGameEquipBallAck(remote, RmiContext.SecureReliableSend, pid, error == 0, error, new CEquipBallInfo { m_i32BallID = id });
			};
			m_stub.ChangeInGameEquipPinReq = (remote, rmiContext, pid, id) =>
			{
				int error = Equip(remote, a => a.Pins, id, COMMON_ERROR_CODE.ERROR_INGAME_CHANGEPIN_SAME_PINID, COMMON_ERROR_CODE.ERROR_INGAME_CHANGEPIN_IS_NOT_MY_PIN);
				if (error == 0) m_online[remote].equipPinID = id;
				return m_proxy.ChangeInGameEquipPinAck(remote, RmiContext.SecureReliableSend, pid, error == 0, error, id);
			};
			m_stub.ChangeInGameEquipLaneReq = (remote, rmiContext, pid, id) =>
			{
				int error = Equip(remote, a => a.Lanes, id, COMMON_ERROR_CODE.ERROR_INGAME_CHANGELANE_SAME_LANEID, COMMON_ERROR_CODE.ERROR_INGAME_CHANGELANE_IS_NOT_MY_LANE);
				return m_proxy.ChangeInGameEquipLaneAck(remote, RmiContext.SecureReliableSend, pid, error == 0, error, id);
			};
			m_stub.ReselectRewardPieceReq = OnReselectRewardPieceReq;
		}

		// A product the shop sells, for an account that may still buy it (a one-time product once), gets a token.
		bool OnBuyCashStepCheckReq(HostID remote, RmiContext rmiContext, string strToUID, int i32ProductID)
		{
			Player player;
			Dictionary<string, string> product = Xts.Row(CashShopTable, "ID", i32ProductID);
			bool bought = false;
			bool allowed = m_online.TryGetValue(remote, out player) && product != null
				&& Web.WithAccount(strToUID, a => bought = a.OneTimePurchases.Contains(i32ProductID))
				&& (product.Int("Repurchase") == 1 || !bought);
			string token = string.Empty;
			if (allowed)
			{
				token = Guid.NewGuid().ToString("N");
				player.purchaseTokens[token] = (i32ProductID, strToUID);
			}
			m_proxy.BuyCashStepCheckAck(remote, RmiContext.SecureReliableSend, allowed, token);
			return true;
		}

		// The same request restores a purchase at login. Nothing is granted without the billing service's answer
		// that the payment for this token completed.
		bool OnBuyCashStepApplyReq(HostID remote, RmiContext rmiContext, string strToUID, int i32ProductID, byte btStoreType, string strPurchaseToken, string strPurchaseInfo)
		{
			Player player;
			(int product, string uid) pending;
			bool paid = m_online.TryGetValue(remote, out player) && player.purchaseTokens.TryGetValue(strPurchaseToken ?? string.Empty, out pending)
				&& pending == (i32ProductID, strToUID) && IsPaid(strPurchaseInfo, strPurchaseToken);
			if (paid)
			{
				player.purchaseTokens.Remove(strPurchaseToken);
				Grant(strToUID, i32ProductID);
				if (strToUID == player.uid) SendPurse(remote, player.uid);
			}
			m_proxy.BuyCashStepApplyAck(remote, RmiContext.SecureReliableSend, paid, strPurchaseToken);
			return true;
		}

		// The purchase data is the billing service's answer: status "completed", a payment id, the token as request id.
		static bool IsPaid(string purchaseInfo, string token)
		{
			try
			{
				using (JsonDocument info = JsonDocument.Parse(purchaseInfo ?? string.Empty))
				using (JsonDocument answer = JsonDocument.Parse(info.RootElement.GetProperty("PurchaseData").GetString()))
				{
					JsonElement a = answer.RootElement, value;
					return a.TryGetProperty("status", out value) && value.GetString() == "completed" && a.TryGetProperty("payment_id", out value)
						&& a.TryGetProperty("request_id", out value) && value.GetString() == token;
				}
			}
			catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
			{
				return false;
			}
		}

		// The product's package items (their event amount while a shop event runs for it) into the account.
		void Grant(string uid, int productId)
		{
			Dictionary<string, string> product = Xts.Row(CashShopTable, "ID", productId);
			bool inEvent = m_shopEvents.Exists(e => e.i32ProductID == productId && e.dtStartTime <= DateTime.Now && DateTime.Now < e.dtEndTime);
			List<Dictionary<string, string>> items = Xts.Rows(PackageTable).FindAll(r => r.Int("ID") == product.Int("PackageItemID"));
			Web.WithAccount(uid, a =>
			{
				foreach (Dictionary<string, string> item in items)
				{
					long amount = inEvent && item.Int("EventAmount") > 0 ? item.Int("EventAmount") : item.Int("Amount");
					int id = item.Int("ItemID"), count;
					switch ((CommonDefine.PackageItemType)item.Int("ItemType"))
					{
						case CommonDefine.PackageItemType.Cash: a.Cash += amount; break;
						case CommonDefine.PackageItemType.Chip: case CommonDefine.PackageItemType.RefillChip: a.Chip += amount; break;
						case CommonDefine.PackageItemType.Ticket: a.Ticket += (int)amount; break;
						case CommonDefine.PackageItemType.InGameItem: a.Items[id] = (a.Items.TryGetValue(id, out count) ? count : 0) + (int)amount; break;
						case CommonDefine.PackageItemType.Ball: if (!a.Balls.Exists(b => b.Id == id)) a.Balls.Add(new WebGear { Id = id }); break;
						case CommonDefine.PackageItemType.Diamond: a.Diamond += (int)amount; break;
						case CommonDefine.PackageItemType.Stamina: a.Stamina += (int)amount; break;
					}
				}
				a.Purchases[productId] = (a.Purchases.TryGetValue(productId, out int times) ? times : 0) + 1;
				if (product.Int("Repurchase") == 0) a.OneTimePurchases.Add(productId);
			});
		}

		// The account's purse and in-game items as they are now.
		void SendPurse(HostID remote, string uid)
		{
			long cash = 0, chip = 0;
			int ticket = 0, diamond = 0;
			Dictionary<int, int> items = new Dictionary<int, int>();
			Web.WithAccount(uid, a => { cash = a.Cash; chip = a.Chip; ticket = a.Ticket; diamond = a.Diamond; items = new Dictionary<int, int>(a.Items); });
			m_proxy.NotifyChangeGold(remote, RmiContext.SecureReliableSend, cash);
			m_proxy.NotifyChangeChip(remote, RmiContext.SecureReliableSend, chip);
			m_proxy.NotifyChangeTicket(remote, RmiContext.SecureReliableSend, ticket);
			m_proxy.NotifyChangeDiamond(remote, RmiContext.SecureReliableSend, diamond);
			foreach (KeyValuePair<int, int> item in items) m_proxy.NotifyChangeConsumeItem(remote, RmiContext.SecureReliableSend, item.Key, (short)item.Value);
		}

		// Cost type 0 is the account's gold (the client's cash), 1 its chips.
		static bool Pay(WebAccount a, long costType, long cost)
		{
			if (costType == (long)CommonDefine.CostType.Cash)
			{
				if (a.Cash < cost) return false;
				a.Cash -= cost;
			}
			else
			{
				if (a.Chip < cost) return false;
				a.Chip -= cost;
			}
			return true;
		}

		// A ball the shop sells (display type 1); below its buy level the unlock price applies, as the shop shows.
		bool OnBuyInGameEquipBallReq(HostID remote, RmiContext rmiContext, int i32BallID)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			Dictionary<string, string> row = Xts.Row("New_RefBallShop.xts", "RefBallID", i32BallID);
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_BUY_INGAME_EQUIP_BALL_UNKNOWN_ERROR;
			if (row != null && row.Int("IsDisplay") == 1)
			{
				Web.WithAccount(player.uid, a =>
				{
					string price = a.Level < row.Int("BuyLevel") ? "Unlock" : "Buy";
					if (a.Balls.Exists(b => b.Id == i32BallID)) error = COMMON_ERROR_CODE.ERROR_BUY_INGAME_EQUIP_BALL_ALREADY_MY_BALL;
					else if (!Pay(a, row.Int(price + "CostType"), row.Int(price + "Cost"))) error = COMMON_ERROR_CODE.ERROR_BUY_INGAME_EQUIP_BALL_NOT_ENOUGH_COST;
					else
					{
						a.Balls.Add(new WebGear { Id = i32BallID });
						error = COMMON_ERROR_CODE.ERROR_SUCCESS;
					}
				});
			}
			bool ok = error == COMMON_ERROR_CODE.ERROR_SUCCESS;
			if (ok) SendPurse(remote, player.uid);
			m_proxy.BuyInGameEquipBallAck(remote, RmiContext.SecureReliableSend, ok, ok ? 0 : (int)error, i32BallID);
			return true;
		}

		// A pin or lane bought outright (direct) or activated once all its pieces are collected, for diamonds as the
		// shop shows; the one before it in its set (its prerequisite) must be active.
		bool BuyCollection(HostID remote, int id, bool direct, bool pin)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			Dictionary<string, string> shop = Xts.Row(pin ? "New_RefPinShop.xts" : "New_RefLaneShop.xts", pin ? "PinID" : "LaneID", id);
			Dictionary<string, string> info = Xts.Row(pin ? "New_RefPin.xts" : "New_RefLane.xts", "ID", id);
			int code = pin ? 2150 : 2200;   // + 1 unknown, 2 not having, 3 not enough cost, 4 active error
			int error = code + 1, pieces = PieceCount(pin);
			if (shop != null && info != null)
			{
				Web.WithAccount(player.uid, a =>
				{
					List<WebGear> owned = pin ? a.Pins : a.Lanes;
					WebGear gear = owned.Find(g => g.Id == id);
					int prerequisite = info.Int(pin ? "PrerequisitePinID" : "PrerequisiteLaneID");
					int cost = shop.Int(direct ? "DirectCost" : "ActiveCost");
					if (gear != null && gear.Active) error = code + 4;
					else if (prerequisite != 0 && !owned.Exists(g => g.Id == prerequisite && g.Active)) error = code + 2;
					else if (!direct && (gear == null || gear.Pieces != new string('1', pieces))) error = code + 2;
					else if (a.Diamond < cost) error = code + 3;
					else
					{
						a.Diamond -= cost;
						if (gear == null) owned.Add(gear = new WebGear { Id = id });
						gear.Pieces = new string('1', pieces);
						gear.Active = true;
						error = 0;
					}
				});
			}
			if (error == 0) SendPurse(remote, player.uid);
			if (pin) m_proxy.BuyInGameEquipPinAck(remote, RmiContext.SecureReliableSend, error == 0, error, id);
			else m_proxy.BuyInGameEquipLaneAck(remote, RmiContext.SecureReliableSend, error == 0, error, id);
			return true;
		}

		// Marks the one to equip among the account's active balls, pins or lanes: 0, or the error code.
		int Equip(HostID remote, Func<WebAccount, List<WebGear>> gear, int id, COMMON_ERROR_CODE same, COMMON_ERROR_CODE notMine)
		{
			Player player;
			int error = (int)notMine;
			if (!m_online.TryGetValue(remote, out player)) return error;
			Web.WithAccount(player.uid, a =>
			{
				WebGear chosen = gear(a).Find(g => g.Id == id && g.Active);
				if (chosen == null) return;
				if (chosen.Equipped)
				{
					error = (int)same;
					return;
				}
				foreach (WebGear g in gear(a)) g.Equipped = g == chosen;
				error = 0;
			});
			return error;
		}

		static int PieceCount(bool pin)
		{
			return pin ? Xts.Config("PinEquipPieceMaxCount", 10) : Xts.Config("LaneEquipPieceMaxCount", 20);
		}

		// A piece of a pin or lane won on this stage (its gain stage, 0 for any), for the match's result to give: of
		// the first one unlocked and not yet active, one slot drawn at random (it may be one already held).
		void RewardPiece(Player player, int stageId)
		{
			foreach (bool pin in new[] { true, false })
			{
				foreach (Dictionary<string, string> info in Xts.Rows(pin ? "New_RefPin.xts" : "New_RefLane.xts"))
				{
					int id = info.Int("ID");
					int prerequisite = info.Int(pin ? "PrerequisitePinID" : "PrerequisiteLaneID");
					bool open = false;
					Web.WithAccount(player.uid, a =>
					{
						List<WebGear> owned = pin ? a.Pins : a.Lanes;
						open = !owned.Exists(g => g.Id == id && g.Active) && (prerequisite == 0 || owned.Exists(g => g.Id == prerequisite && g.Active));
					});
					long gainStage = info.Int("GainStageID");
					if (open && (gainStage == 0 || gainStage == stageId))
					{
						GivePiece(player, id, pin);
						return;
					}
				}
			}
		}

		void GivePiece(Player player, int id, bool pin)
		{
			int pieces = PieceCount(pin), slot = m_pieceRandom.Next(pieces);
			string collection = string.Empty;
			Web.WithAccount(player.uid, a =>
			{
				List<WebGear> owned = pin ? a.Pins : a.Lanes;
				WebGear gear = owned.Find(g => g.Id == id);
				if (gear == null) owned.Add(gear = new WebGear { Id = id, Active = false });
				char[] held = gear.Pieces.PadRight(pieces, '0').ToCharArray();
				held[slot] = '1';
				gear.Pieces = collection = new string(held);
			});
			if (pin) m_proxy.RewardPinPieceAck(player.host, RmiContext.SecureReliableSend, true, 0, id, collection, (byte)slot);
			else m_proxy.RewardLanePieceAck(player.host, RmiContext.SecureReliableSend, true, 0, id, collection, (byte)slot);
		}

		// Another draw of the piece just won, for the diamonds the reselect table asks at this count.
		bool OnReselectRewardPieceReq(HostID remote, RmiContext rmiContext, int i32StageID, int i32EquipID, byte btReselectCnt)
		{
			Player player;
			if (!m_online.TryGetValue(remote, out player)) return true;
			Dictionary<string, string> price = Xts.Row("New_RefRewardReselection.xts", "SelectCnt", btReselectCnt);
			bool pin = Xts.Row("New_RefPin.xts", "ID", i32EquipID) != null;
			COMMON_ERROR_CODE error = COMMON_ERROR_CODE.ERROR_BUY_INGAME_EQUIP_PIECE_RESELECT_WRONG_RESELCT_COUNT;
			if (price != null)
			{
				Web.WithAccount(player.uid, a =>
				{
					WebGear gear = (pin ? a.Pins : a.Lanes).Find(g => g.Id == i32EquipID && !g.Active);
					if (gear == null) error = COMMON_ERROR_CODE.ERROR_BUY_INGAME_EQUIP_PIECE_RESELECT_UNKNOWN_ERROR;
					else if (a.Diamond < price.Int("Cost")) error = COMMON_ERROR_CODE.ERROR_BUY_INGAME_EQUIP_PIECE_RESELECT_NOT_ENOUGH_COST;
					else
					{
						a.Diamond -= price.Int("Cost");
						error = COMMON_ERROR_CODE.ERROR_SUCCESS;
					}
				});
			}
			if (error == COMMON_ERROR_CODE.ERROR_SUCCESS)
			{
				SendPurse(remote, player.uid);
				GivePiece(player, i32EquipID, pin);
			}
			else if (pin) m_proxy.RewardPinPieceAck(remote, RmiContext.SecureReliableSend, false, (int)error, i32EquipID, string.Empty, 0);
			else m_proxy.RewardLanePieceAck(remote, RmiContext.SecureReliableSend, false, (int)error, i32EquipID, string.Empty, 0);
			return true;
		}
	}
}
