using System.Collections.Generic;

using BraveRix;

/// <summary>
/// Hi-Lo minigame tables: the entry fee of each chip type (the server's section ID) and the chips
/// won at each play step, loaded from two encrypted cached files. A chip type or step that is not
/// in the tables gives 0.
/// </summary>
public class HighLowManager
{
	const string entryfee_filename = "New_RefHiLowEntryFee.xts";
	const string reward_filename = "New_RefHiLowReward.xts";

	static HighLowManager s_instance = null;

	Dictionary<int, int> m_dictEntryFee = new Dictionary<int, int>();
	// chip type -> (play step -> reward chips)
	Dictionary<int, Dictionary<int, int>> m_dictRewardChip = new Dictionary<int, Dictionary<int, int>>();

	public static HighLowManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new HighLowManager();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Each loader clears its table first, so a second Load replaces the tables.
	/// </summary>
	public void Load()
	{
		LoadEntryFee();
		LoadRewardChip();
	}

	public int GetentryFee(CommonDefine.HiLoChipsType chipsType)
	{
		int entryFee = 0;
		m_dictEntryFee.TryGetValue((int)chipsType, out entryFee);
		return entryFee;
	}

	public int GetrewardChip(int chipsType, int playStep)
	{
		Dictionary<int, int> dictStep = null;
		int rewardChip = 0;
		if (m_dictRewardChip.TryGetValue(chipsType, out dictStep))
		{
			dictStep.TryGetValue(playStep, out rewardChip);
		}
		return rewardChip;
	}

	// Node: SectionID, EntryFee
	void LoadEntryFee()
	{
		m_dictEntryFee.Clear();

		byte[] data = ResourceManager.Instance.GetCacheData(entryfee_filename);
		byte[] decData = Galnevex_Xts.Decrypt(data);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decData));
		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				int sectionID = 0;
				int entryFee = 0;

				while (xml.Read("Node"))
				{
					if (xml.tagName == "SectionID" && xml.isOpeningTag)
					{
						sectionID = System.Convert.ToInt32(xml.content);
					}
					if (xml.tagName == "EntryFee" && xml.isOpeningTag)
					{
						entryFee = System.Convert.ToInt32(xml.content);
					}
				}

				m_dictEntryFee[sectionID] = entryFee;
			}
		}
	}

	// Node: SectionID, PlayStepNo, RewardChip
	void LoadRewardChip()
	{
		m_dictRewardChip.Clear();

		byte[] data = ResourceManager.Instance.GetCacheData(reward_filename);
		byte[] decData = Galnevex_Xts.Decrypt(data);

		TinyXmlReader xml = new TinyXmlReader(Utility.ToString(decData));
		while (xml.Read())
		{
			if (xml.tagName == "Node" && xml.isOpeningTag)
			{
				int sectionID = 0;
				int playStep = 0;
				int rewardChip = 0;

				while (xml.Read("Node"))
				{
					if (xml.tagName == "SectionID" && xml.isOpeningTag)
					{
						sectionID = System.Convert.ToInt32(xml.content);
					}
					if (xml.tagName == "PlayStepNo" && xml.isOpeningTag)
					{
						playStep = System.Convert.ToInt32(xml.content);
					}
					if (xml.tagName == "RewardChip" && xml.isOpeningTag)
					{
						rewardChip = System.Convert.ToInt32(xml.content);
					}
				}

				Dictionary<int, int> dictStep = null;
				if (m_dictRewardChip.TryGetValue(sectionID, out dictStep) == false)
				{
					dictStep = new Dictionary<int, int>();
					m_dictRewardChip.Add(sectionID, dictStep);
				}
				dictStep[playStep] = rewardChip;
			}
		}
	}
}
