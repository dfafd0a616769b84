/*
 * Holds the account's reward tables and its per-account reward state. Load clears the granted
 * counts, then LoadReward and LoadPeriodicReward read two cached, encrypted table files, decrypt
 * them and parse each Node element. The one-off rewards are stored by reward type, and the
 * periodic rewards are grouped into lists by periodic type. IsRewardPossible combines the shard
 * configuration switch, the table's maximum count and the counts recorded by Reward or
 * SetRewardInfo. The invite-friend methods walk fixed thresholds of 3, 5, 10, 20, 30 and 40
 * friends in ascending order. Logout clears the per-account counts and the gift box, while the
 * loaded tables stay.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// 유저가 받을 수 있는 보상관련 정보(체크사인, 튜토리얼 보상 등) 관리 클래스
/// </summary>
public class AccountRewardManager
{
	private const string rewardinfo_filename = "New_RefReward.xts";
	private const string periodicrewardinfo_filename = "New_RefPeriodicReward.xts";
	private static AccountRewardManager s_instance;
	
	/// <summary>
	/// Periodic reward counts, indexed by the integer value of the periodic reward type. Only
	/// SetPeriodicRewardCount writes them, and neither Load nor Logout resets them.
	/// </summary>
	private int[] m_nRewardCount= new int[4];

	/// <summary>
	/// 보상타입별 정보 dictionary
	/// </summary>
	private Dictionary<CommonDefine.RewardType, AccountRewardInfo> m_dictRewardInfo = new Dictionary<CommonDefine.RewardType, AccountRewardInfo>();

	/// <summary>
	/// 유저에게 지급된 보상 횟수
	/// </summary>
	private Dictionary<CommonDefine.RewardType, int> m_dictReward = new Dictionary<CommonDefine.RewardType, int>();

	/// <summary>
	/// 정기 보상 정보 dictionary
	/// </summary>
	private Dictionary<CommonDefine.PeriodicRewardType, List<AccountPeriodicRewardInfo>> m_dictPeriodicRewardInfo =
		new Dictionary<CommonDefine.PeriodicRewardType, List<AccountPeriodicRewardInfo>>();

	/// <summary>
	/// 각각의 정기보상 이벤트가 앞으로 얼마만에 다시 체크되야 하는지 값
	/// </summary>
	private Dictionary<CommonDefine.PeriodicRewardType, int> m_dictPeriodicRewardRemainTime = new Dictionary<CommonDefine.PeriodicRewardType, int>();

	/// <summary>
	/// 선물함 목록
	/// </summary>
	private List<AccountGiftBoxInfo> m_listAccountGiftBoxInfo = new List<AccountGiftBoxInfo>();

	#region Public
	/// <summary>
	/// Creates the shared instance on first access and returns that same instance afterwards.
	/// </summary>
	public static AccountRewardManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new AccountRewardManager();
			}

			return s_instance;
		}
	}

	/// <summary>
	/// 각종 보상에 대한 정보를 읽어들여서 m_dictRewardInfo에 저장(각종 보상에 대한 정보는 RefReward.xml 테이블에 저장되어 있음
	/// </summary>
    public void Load()
	{
        //보상 받았다는 정보 삭제
		m_dictReward.Clear();
		m_dictPeriodicRewardRemainTime.Clear();

		// The tables are read again on every Load. Each loader clears its own dictionary first, so
		// a second Load replaces the data instead of appending to it.
		LoadReward();
        LoadPeriodicReward();
	}
	
	private void LoadReward()
	{
		m_dictRewardInfo.Clear();

        //Cache에서 RefReward.xml 데이터 읽어옴
        byte[] cachedData = ResourceManager.Instance.GetCacheData( rewardinfo_filename );

        //읽어온 데이터를 복호화
        byte[] decryptData = BraveRix.Galnevex_Xts.Decrypt( cachedData );

        //복호화한 데이터를 XML 데이터로 변환
        TinyXmlReader reader = new TinyXmlReader( Utility.ToString( decryptData ) );

		// Walks the whole document. Each opening Node tag starts one record, and the inner
		// Read("Node") loop consumes that record's child tags until the Node closes.
		while (reader.Read())
        {
			//Node에 접근
			if ((reader.tagName == "Node") && reader.isOpeningTag)
			{
				// A field missing from a Node keeps the default set here, so a record without
				// RewardType is stored under RewardType.Invalid. Dictionary.Add below throws if
				// two Nodes share the same RewardType.
				CommonDefine.RewardType rewardType = CommonDefine.RewardType.Invalid;
				CommonDefine.RewardCostType costType = CommonDefine.RewardCostType.Invalid;
				int rewardCost = 0;
				int rewardItemId = 0;
				int rewardMaxCount = 0;
				
				// Every tag is tested against each field name, so the order of tags inside a Node
				// does not matter. If a tag repeats, its last value wins.
				while (reader.Read("Node"))
				{
                    if ((reader.tagName == "RewardType") && reader.isOpeningTag)
					{
						// Convert.ToInt32 throws on non-numeric content, and that exception stops
						// the whole load.
						rewardType = (CommonDefine.RewardType)Convert.ToInt32(reader.content);
					}

					if ((reader.tagName == "RewardCostType") && reader.isOpeningTag)
					{
						costType = (CommonDefine.RewardCostType)Convert.ToInt32(reader.content);
					}

					if ((reader.tagName == "RewardCost") && reader.isOpeningTag)
					{
						rewardCost = Convert.ToInt32(reader.content);
					}

					if ((reader.tagName == "RewardItemID") && reader.isOpeningTag)
					{
						rewardItemId = Convert.ToInt32(reader.content);
					}

					if ((reader.tagName == "RewardCnt") && reader.isOpeningTag)
					{
						rewardMaxCount = Convert.ToInt32(reader.content);
					}
				}

                //현재 Tag가 마지막 줄이면 변수에 저장된 정보를 바탕으로 AccountRewardInfo 객체를 생성
				m_dictRewardInfo.Add(rewardType, new AccountRewardInfo(rewardType, costType, rewardCost,
						rewardItemId, rewardMaxCount));
			}
		}
	}

	private void LoadPeriodicReward()
	{
		m_dictPeriodicRewardInfo.Clear();

        //Cache에서 RefPeriodicReward.xml 데이터 읽어옴
        byte[] cachedData = ResourceManager.Instance.GetCacheData(periodicrewardinfo_filename);

        //읽어온 데이터를 복호화
        byte[] decryptData = BraveRix.Galnevex_Xts.Decrypt(cachedData);

        //복호화한 데이터를 XML 데이터로 변환
        TinyXmlReader reader = new TinyXmlReader(Utility.ToString(decryptData));

        while ( reader.Read() )
        {
            //Node에 접근
            if ( (reader.tagName == "Node") && reader.isOpeningTag )
			{
				// Unlike LoadReward, several Nodes may share a reward type here. They are appended
				// to one list in file order, and GetPeriodicReward searches the list in that
				// order.
				int nId = 0;
				CommonDefine.PeriodicRewardType rewardType =
						CommonDefine.PeriodicRewardType.Invalid;
				int rewardCycle = 0;
				int rewardSeq = 0;
				CommonDefine.RewardCostType costType = CommonDefine.RewardCostType.Invalid;
				int rewardCost = 0;
				int rewardItemId = 0;
    
                while ( reader.Read( "Node" ) )
				{
                    if ((reader.tagName == "ID") && reader.isOpeningTag)
					{
						nId = Convert.ToInt32(reader.content);
					}

                    if ((reader.tagName == "RewardType") && reader.isOpeningTag)
					{
						rewardType = (CommonDefine.PeriodicRewardType)
								Convert.ToInt32(reader.content);
					}

                    if ((reader.tagName == "RewardCycle") && reader.isOpeningTag)
					{
						rewardCycle = Convert.ToInt32(reader.content);
					}

                    if ((reader.tagName == "RewardSequence") && reader.isOpeningTag)
					{
						rewardSeq = Convert.ToInt32(reader.content);
					}

                    if ((reader.tagName == "RewardCostType") && reader.isOpeningTag)
					{
						costType = (CommonDefine.RewardCostType)Convert.ToInt32(reader.content);
					}

                    if ((reader.tagName == "RewardCost") && reader.isOpeningTag)
					{
						rewardCost = Convert.ToInt32(reader.content);
					}

                    if ((reader.tagName == "RewardItemID") && reader.isOpeningTag)
					{
						rewardItemId = Convert.ToInt32(reader.content);
					}
				}

                //해당 Reward가 Dictionary에 없으면 새로 추가함
				if ( !m_dictPeriodicRewardInfo.ContainsKey( rewardType ) )
				{
					m_dictPeriodicRewardInfo.Add(rewardType, new List<AccountPeriodicRewardInfo>());
				}
                //변수에 저장된 정보를 바탕으로 Dictionary에 AccountPeriodicRewardInfo 객체를 생성해서 추가
				m_dictPeriodicRewardInfo[rewardType].Add(new AccountPeriodicRewardInfo(nId, rewardType, rewardCycle,
						rewardSeq, costType, rewardCost, rewardItemId));
			}

		}
	}

    /// <summary>
    /// 지급할 정기보상 정보가 있는지 체크하고 있으면 리턴
    /// </summary>
    /// <param name="_RewardType"></param>
    /// <param name="nCurCount"></param>
    /// <returns></returns>
	public AccountPeriodicRewardInfo GetPeriodicReward( CommonDefine.PeriodicRewardType _RewardType, int nCurCount )
	{
		List<AccountPeriodicRewardInfo> data = new List<AccountPeriodicRewardInfo>();
		AccountPeriodicRewardInfo outData = null;

		// If the type has no list, or no entry matches, outData stays null and null is returned.
		if (m_dictPeriodicRewardInfo.TryGetValue( _RewardType, out data ))
		{
			int count = data.Count;
            // nCurCount is the number of rewards already received, so adding one selects the next
            // step. For example, 2 received makes the loop look for rewardOrder 3 and return the
            // first entry with it.
            nCurCount++;

			for (int i = 0; i < count; ++i)
			{
				if (nCurCount == data[i].rewardOrder)
				{
					outData = data[i];
					break;
				}
			}
		}


		return outData;
    }


	/// <summary>
	/// Unlike Load, this also empties the gift box. It keeps the loaded tables and the counts in
	/// m_nRewardCount.
	/// </summary>
	public void Logout()
	{
        //보상 받았다는 정보 삭제
		m_dictReward.Clear();
		m_dictPeriodicRewardRemainTime.Clear();
		m_listAccountGiftBoxInfo.Clear();
	}
	
	//각종 보상에 대한 정보에서 해당 보상 받았다는 정보를 추가
	public void Reward(CommonDefine.RewardType type)
	{
		// The first grant stores 1 and each later grant adds one. IsRewardPossible compares this
		// count with the table's maximum.
		if (!m_dictReward.ContainsKey(type))
		{
			m_dictReward.Add(type, 1);
		}
		else
		{
			m_dictReward[type]++;
		}
    }
	
	//해당 보상을 받을 수 있는지 체크한다.
	public bool IsRewardPossible(CommonDefine.RewardType type)
	{
		//스타트업에서 해당 보상이 가능하도록 되어있지 않으면 항상 false를 리턴
		if (!ShardConfigInfo.Instance.IsRewardPossible(type))
		{
			return false;
		}

		//받을 수 있도록 하겠다고 되어있으면 m_dictRewardInfo에 해당 보상에 대한 정보가 있는지 체크해서
		//없으면 false를 리턴
		AccountRewardInfo info = GetRewardInfo(type);
		if (info == null)
		{
			return false;
		}

		int maxCount = info.rewardMaxCount;
		if (!m_dictReward.ContainsKey(type))
		{//해당 보상이 한번도 지급된 적이 없으면 보상을 해준다.
			return true;
		}
		else
		{//해당 보상이 한번이라도 지급된 경우
		 //보상의 최대 횟수가 0이면 횟수에 상관없이 보상이 가능하도록 한다.
			int count = m_dictReward[type];
			// Example: with rewardMaxCount 3, counts 1 and 2 allow the reward and count 3 refuses
			// it. A rewardMaxCount of 0 means no limit.
			return (maxCount == 0 || maxCount > count);
		}
	}

	//해당 보상 타입의 정보를 리턴
	public AccountRewardInfo GetRewardInfo(CommonDefine.RewardType rewardType)
	{
		AccountRewardInfo accountRewardInfo;
		if (m_dictRewardInfo.TryGetValue(rewardType, out accountRewardInfo))
		{
			return accountRewardInfo;
		}
		return null;
	}


	public AccountRewardInfo GetInviteFriendRewardInfo(CommonDefine.RewardCostType costType, int currentInviteFriendCount)
	{
		// Collects, in ascending threshold order, every invite milestone the player has not
		// reached, meaning its threshold is above the current count. GetRewardInfo adds null for a
		// milestone that is missing from the table.
		List<AccountRewardInfo> rewardInfoList = new List<AccountRewardInfo>();
		
		// 3명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_3) > currentInviteFriendCount)
		{
			rewardInfoList.Add(GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_3));
		}
		
		// 5명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_5) > currentInviteFriendCount)
		{
			rewardInfoList.Add(GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_5));
		}
		
		// 10명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_10) > currentInviteFriendCount)
		{
			rewardInfoList.Add(GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_10));
		}
		
		// 20명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_20) > currentInviteFriendCount)
		{
			rewardInfoList.Add(GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_20));
		}
		
		// 30명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_30) > currentInviteFriendCount)
		{
			rewardInfoList.Add(GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_30));
		}
		
		// 40명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_40) > currentInviteFriendCount)
		{
			rewardInfoList.Add(GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_40));
		}
		
		// Returns the lowest remaining milestone whose cost type matches. Example: with 4 friends
		// and Chip requested, if the 5-friend reward pays Gold and the 10-friend one pays Chip,
		// the 10-friend info is returned.
		foreach (AccountRewardInfo info in rewardInfoList)
		{
			if (info == null) continue;
			if (info.rewardCostType != costType) continue;
			
			return info;
		}
		
		return null;
	}
	
	public int GetInviteFriendRewardCost(CommonDefine.RewardCostType costType, int currentInviteFriendCount)
	{
		AccountRewardInfo info = GetInviteFriendRewardInfo(costType, currentInviteFriendCount);
		// Zero stands for "no matching milestone".
		if (info == null) return 0;
		
		return info.rewardCost;
	}
	
	/// <summary>
	/// Picks only the lowest threshold above the current count and does not filter by cost type. At
	/// exactly 3 friends the 5-friend milestone is chosen, because the test is strict. If that
	/// milestone has no table entry, the result is false and the next threshold is not tried.
	/// Counts of 40 or more also give false.
	/// </summary>
	public bool GetNextInviteFriendReward(int currentInviteFriendCount, out AccountRewardInfo rewardInfo)
	{
		// 3명.
		if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_3) > currentInviteFriendCount)
		{
			rewardInfo = GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_3);
		}
		// 5명.
		else if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_5) > currentInviteFriendCount)
		{
			rewardInfo = GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_5);
		}
		// 10명.
		else if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_10) > currentInviteFriendCount)
		{
			rewardInfo = GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_10);
		}
		// 20명.
		else if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_20) > currentInviteFriendCount)
		{
			rewardInfo = GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_20);
		}
		// 30명.
		else if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_30) > currentInviteFriendCount)
		{
			rewardInfo = GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_30);
		}
		// 40명.
		else if (GetInviteFriendCount(
			CommonDefine.RewardType.InviteFriends_40) > currentInviteFriendCount)
		{
			rewardInfo = GetRewardInfo(
				CommonDefine.RewardType.InviteFriends_40);
		}
		else
		{
			rewardInfo = null;
		}
		
		return (rewardInfo != null);
	}

	/// <summary>
	/// Replaces the granted count with the given value, where Reward instead adds one to it.
	/// </summary>
	public void SetRewardInfo(CommonDefine.RewardType rewardType, int count)
	{
		if (!m_dictReward.ContainsKey(rewardType))
		{
			m_dictReward.Add(rewardType, count);
		}
		else
		{
			m_dictReward[rewardType] = count;
		}
	}

	/// <summary>
	/// Combines Unity's temporary cache folder with the reward table file name.
	/// </summary>
	private string RewardInfoFilePath
	{
		get
		{
			string cachePath = UnityEngine.Application.temporaryCachePath;
			return Path.Combine(cachePath, rewardinfo_filename);
		}
	}

	/// <summary>
	/// Maps each invite-friend reward type to its friend threshold. Any other type yields 0.
	/// </summary>
	public int GetInviteFriendCount(CommonDefine.RewardType rewardType)
	{
		int inviteFriendCount = 0;
		
		switch (rewardType)
		{
		case CommonDefine.RewardType.InviteFriends_3:
			inviteFriendCount = 3;
			break;
		case CommonDefine.RewardType.InviteFriends_5:
			inviteFriendCount = 5;
			break;
		case CommonDefine.RewardType.InviteFriends_10:
			inviteFriendCount = 10;
			break;
		case CommonDefine.RewardType.InviteFriends_20:
			inviteFriendCount = 20;
			break;
		case CommonDefine.RewardType.InviteFriends_30:
			inviteFriendCount = 30;
			break;
		case CommonDefine.RewardType.InviteFriends_40:
			inviteFriendCount = 40;
			break;
		}
		
		return inviteFriendCount;
	}

	public void ClearGiftBox()
	{
		m_listAccountGiftBoxInfo.Clear();
	}

	public void AddGiftBox(CommonDefine.GiftType giftType, int itemId, long rewardValue, string message)
	{
		m_listAccountGiftBoxInfo.Add(new AccountGiftBoxInfo(giftType, itemId, rewardValue, message));
	}

	/// <summary>
	/// Returns the stored list itself, so changes the caller makes also change the gift box.
	/// </summary>
	public List<AccountGiftBoxInfo> GetGiftBox()
	{
		return m_listAccountGiftBoxInfo;
	}

	public void SetPeriodicRewardCount( CommonDefine.PeriodicRewardType _PeriodicRewardType, int nCount )
	{
		// The enum value is used directly as the index into a four-element array, so values
		// outside 0 to 3 throw IndexOutOfRangeException.
		m_nRewardCount[(int)_PeriodicRewardType] = nCount;
	}

	public int GetPeriodicRewardCount( CommonDefine.PeriodicRewardType _PeriodicRewardType )
	{
		return m_nRewardCount[(int)_PeriodicRewardType];
	}

	#endregion

}
