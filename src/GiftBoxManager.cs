using System;
using System.Collections.Generic;
using MelmeRen;

/// <summary>
/// The player's gift boxes by gift index, and the stamina and chip send and ask (pester) histories
/// the game server returns: each keeps, per friend uid, the time until which that friend cannot be
/// sent to or asked again. The times are compared with SelroTo.ServerTime.
/// </summary>
public class GiftBoxManager
{
	static GiftBoxManager s_instance = null;

	Dictionary<long, CGiftBoxInfo> m_dicMyGiftBox = new Dictionary<long, CGiftBoxInfo>();
	Dictionary<string, DateTime> m_dicStaminaSendHistory = new Dictionary<string, DateTime>();
	Dictionary<string, DateTime> m_dicStaminaPesterHistory = new Dictionary<string, DateTime>();
	Dictionary<string, DateTime> m_dicChipSendHistory = new Dictionary<string, DateTime>();
	Dictionary<string, DateTime> m_dicChipPesterHistory = new Dictionary<string, DateTime>();

	public static GiftBoxManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new GiftBoxManager();
			}
			return s_instance;
		}
	}

	public Dictionary<long, CGiftBoxInfo> DicMyGiftBox
	{
		get
		{
			return m_dicMyGiftBox;
		}
	}

	public Dictionary<string, DateTime> DicStaminaSendHistory
	{
		get
		{
			return m_dicStaminaSendHistory;
		}
	}

	public Dictionary<string, DateTime> DicStaminaPesterHistory
	{
		get
		{
			return m_dicStaminaPesterHistory;
		}
	}

	/// <summary>
	/// Replaces the gift boxes and the histories with the server's; histories of other reward
	/// types are not kept.
	/// </summary>
	public void UpdateGiftBoxInfo(List<CGiftBoxInfo> listMyGiftBox, List<CGiftBoxHistory> listSendHistory, List<CGiftBoxHistory> listPesterHistory)
	{
		m_dicMyGiftBox.Clear();
		foreach (CGiftBoxInfo info in listMyGiftBox)
		{
			AddGiftBox(info);
		}

		m_dicStaminaSendHistory.Clear();
		m_dicChipSendHistory.Clear();
		foreach (CGiftBoxHistory history in listSendHistory)
		{
			SetHistoryTime(history.rewardType, m_dicStaminaSendHistory, m_dicChipSendHistory, history.strFriendUID, history.dtExpireDate);
		}

		m_dicStaminaPesterHistory.Clear();
		m_dicChipPesterHistory.Clear();
		foreach (CGiftBoxHistory history in listPesterHistory)
		{
			SetHistoryTime(history.rewardType, m_dicStaminaPesterHistory, m_dicChipPesterHistory, history.strFriendUID, history.dtExpireDate);
		}
	}

	public void AddGiftBox(CGiftBoxInfo info)
	{
		m_dicMyGiftBox[info.i64GiftIdx] = info;
	}

	public CGiftBoxInfo GetGiftBox(long giftIdx)
	{
		CGiftBoxInfo info = null;
		m_dicMyGiftBox.TryGetValue(giftIdx, out info);
		return info;
	}

	public void RemoveGiftBox(long giftIdx)
	{
		m_dicMyGiftBox.Remove(giftIdx);
	}

	public bool CanSendStamina(string uid)
	{
		return IsTimeOver(m_dicStaminaSendHistory, uid);
	}

	public bool CanReqStamina(string uid)
	{
		return IsTimeOver(m_dicStaminaPesterHistory, uid);
	}

	public bool CanSendChip(string uid)
	{
		return IsTimeOver(m_dicChipSendHistory, uid);
	}

	public bool CanReqChip(string uid)
	{
		return IsTimeOver(m_dicChipPesterHistory, uid);
	}

	public void SetSendStaminaTime(string uid, DateTime expireTime)
	{
		m_dicStaminaSendHistory[uid] = expireTime;
	}

	public void SetReqStaminaTime(string uid, DateTime expireTime)
	{
		m_dicStaminaPesterHistory[uid] = expireTime;
	}

	public void SetSendChipTime(string uid, DateTime expireTime)
	{
		m_dicChipSendHistory[uid] = expireTime;
	}

	public void SetReqChipTime(string uid, DateTime expireTime)
	{
		m_dicChipPesterHistory[uid] = expireTime;
	}

	void SetHistoryTime(RewardType rewardType, Dictionary<string, DateTime> dicStamina, Dictionary<string, DateTime> dicChip, string uid, DateTime expireTime)
	{
		if (rewardType == RewardType.Stamina)
		{
			dicStamina[uid] = expireTime;
		}
		else if (rewardType == RewardType.Chip)
		{
			dicChip[uid] = expireTime;
		}
	}

	/// <summary>
	/// A friend with no history, or whose time has come by server time, can be sent to or asked.
	/// </summary>
	bool IsTimeOver(Dictionary<string, DateTime> dicHistory, string uid)
	{
		DateTime expireTime;
		if (dicHistory.TryGetValue(uid, out expireTime) == false)
		{
			return true;
		}
		return expireTime <= SelroTo.Instance.ServerTime;
	}
}
