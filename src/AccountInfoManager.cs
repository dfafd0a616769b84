/*
 * Keeps a lazily created singleton holding a per-level table of experience caps and level-up
 * rewards, plus two default profile textures. Load fills the table by taking a cached file from
 * ResourceManager, decrypting it with Galnevex_Xts, decoding it as UTF-8 and turning each Node
 * element into a LevelInfo keyed by level. The getters only read that dictionary, so Load must run
 * first; until then lookups return their missing-level defaults and the texture properties return
 * null.
 */
using UnityEngine;
using System.Collections.Generic;

using ICSharpCode.SharpZipLib.Zip;
using BraveRix;

public class AccountInfoManager
{
	private class LevelInfo
	{
		public int id;
		public int level;
		public int maxExp;
		public int levelUpChip;
		public int levelUpCash;
		public int levelUpTicket;
		public int bonusReward;

		public LevelInfo( int _id, int _level, int _maxExp, int _levelUpChip, int _levelUpCash, int _levelUpTicket, int _bonusReward )
		{
			id = _id;
			level = _level;
			maxExp = _maxExp;
			levelUpChip = _levelUpChip;
			levelUpCash = _levelUpCash;
			levelUpTicket = _levelUpTicket;
			bonusReward = _bonusReward;
		}
	}

	private class GradeInfo
	{
		public int id;
		public string name;
		public CommonDefine.UserGrade grade;
		public long minChip;
		public long maxChip;
		public int recommendstage;

		public GradeInfo( int _id, string _name, CommonDefine.UserGrade _grade, long _minChip, long _maxChip, int _recommendstage )
		{
			id = _id;
			name = _name;
			grade = _grade;
			minChip = _minChip;
			maxChip = _maxChip;
			recommendstage = _recommendstage;
		}
	}

	/// <summary>
	/// Keyed by level rather than ID, so each level may appear only once in the source data.
	/// </summary>
	Dictionary<int, LevelInfo>	m_dictLevelInfo = new Dictionary<int, LevelInfo>();

	private const string defaultProfilePath = "Common/ProfileBlank";
	private const string defaultFacebookProfilePath = "Common/DefaultFacebook";

	private const string levelinfo_filename = "New_RefActorLevelInfo.xts";
	private const string gradeinfo_filename = "New_RefActorGrade.xts";

	Texture2D m_texDefaultProfile;
	Texture2D m_texDefaultFacebookProfile;

	private static AccountInfoManager s_instance = null;
	public static AccountInfoManager Instance
	{
		get
		{
			if ( s_instance == null )
				s_instance = new AccountInfoManager();

			return s_instance;
		}
	}

	public void Load()
	{
		LoadLevelInfo();
		LoadDefaultProfile();
	}

	public void LoadDefaultProfile()
	{
		m_texDefaultProfile = Resources.Load( defaultProfilePath ) as Texture2D;
		m_texDefaultFacebookProfile = Resources.Load( defaultFacebookProfilePath ) as Texture2D;
	}

	void LoadLevelInfo()
	{
		// Cleared first so that calling Load again replaces the table instead of failing on
		// duplicate keys.
		m_dictLevelInfo.Clear();

		byte[] fileData = ResourceManager.Instance.GetCacheData( levelinfo_filename );
		byte[] decryData = Galnevex_Xts.Decrypt( fileData );

		string strData = Utility.ToString(decryData);		
		TinyXmlReader XmlReader = new TinyXmlReader( strData );

		while ( XmlReader.Read() )
		{
			// Each Node element becomes one entry; its child tags may come in any order, and any
			// that are absent keep the defaults below.
			if ( XmlReader.tagName == "Node" && XmlReader.isOpeningTag )
			{
				int id = 0;
				int level = 0;
				int maxExp = 0;
				int rewardChip = 0;
				int rewardGold = 0;
				int rewardTicket = 0;
				// Bonus_Check defaults to 1, the same value GetLevelRewardBonus returns for an
				// unknown level.
				int bonusReward = 1;

				// Convert.ToInt32 throws FormatException on non-numeric content, which aborts the
				// whole load.
				while ( XmlReader.Read( "Node" ) )
				{
					if ( XmlReader.tagName == "ID" && XmlReader.isOpeningTag )
					{
						id = System.Convert.ToInt32( XmlReader.content );
					}

					if ( XmlReader.tagName == "Level" && XmlReader.isOpeningTag )
					{
						level = System.Convert.ToInt32( XmlReader.content );
					}

					if ( XmlReader.tagName == "CurLevelMaxExp" && XmlReader.isOpeningTag )
					{
						maxExp = System.Convert.ToInt32( XmlReader.content );
					}

					if ( XmlReader.tagName == "Reward_Chip" && XmlReader.isOpeningTag )
					{
						rewardChip = System.Convert.ToInt32( XmlReader.content );
					}

					// Reward_Gold is stored as the cash reward.
					if ( XmlReader.tagName == "Reward_Gold" && XmlReader.isOpeningTag )
					{
						rewardGold = System.Convert.ToInt32( XmlReader.content );
					}

					if ( XmlReader.tagName == "Reward_Ticket" && XmlReader.isOpeningTag )
					{
						rewardTicket = System.Convert.ToInt32( XmlReader.content );
					}

					if ( XmlReader.tagName == "Bonus_Check" && XmlReader.isOpeningTag )
					{
						bonusReward = System.Convert.ToInt32( XmlReader.content );
					}
				}

				// Dictionary.Add throws ArgumentException if two nodes share a level.
				m_dictLevelInfo.Add( level, new LevelInfo( id, level, maxExp, rewardChip, rewardGold, rewardTicket, bonusReward ) );
			}
		}
	}

	public int GetLevelMaxExp( int level )
	{
		LevelInfo info;
		if ( !m_dictLevelInfo.TryGetValue( level, out info ) )
		{
			// Unknown levels give 1, not 0.
			return 1;
		}

		return info.maxExp;
	}

	public int GetLevelRewardBonus( int level )
	{
		LevelInfo info;
		if ( !m_dictLevelInfo.TryGetValue( level, out info ) )
		{
			return 1;
		}

		return info.bonusReward;
	}

	public int GetNextBonusRewardLevel( int level )
	{
		// Scans upward from the next level and returns the first one whose bonus is 2 or more. For
		// example, from level 5, with level 6 at bonus 1 and level 7 at bonus 2, it returns 7. The
		// scan stops at the first level missing from the table and then returns 0.
		int levelCheck = level + 1;

		while ( true )
		{
			LevelInfo info;
			if ( !m_dictLevelInfo.TryGetValue( levelCheck, out info ) )
			{
				break;
			}

			if ( 1.999f < info.bonusReward )
			{
				return levelCheck;
			}

			levelCheck++;
		}

		return 0;
	}

	public void GetLevelUpReward( int level, out int chip, out int cash, out int ticket )
	{
		LevelInfo info;
		if ( !m_dictLevelInfo.TryGetValue( level, out info ) )
		{
			// A missing level gives zero for all three rewards.
			chip = 0;
			cash = 0;
			ticket = 0;

			return;
		}

		chip = info.levelUpChip;
		cash = info.levelUpCash;
		ticket = info.levelUpTicket;
	}

	static string FlagPath( string countryPath )
	{
		// Lowercases the code, so "KR" becomes "Flag/kr".
		return string.Concat( "Flag/", countryPath.ToLower() );
	}

	public static Texture LoadFlagTexture( string countryPath )
	{
		Texture2D tex = Resources.Load( FlagPath( countryPath ) ) as Texture2D;
		if ( tex == null )
		{
			// Falls back to the "none" flag; the result is still null if that resource is missing
			// too.
			tex = Resources.Load( FlagPath( "none" ) ) as Texture2D;
		}

		return tex;
	}

	public Texture2D GetDefaultProfileTexture()
	{
		return m_texDefaultProfile;
	}

	public Texture2D DefaultProfileTexture
	{
		get { return m_texDefaultProfile; }
	}

	public Texture2D DefaultFacebookProfileTexture
	{
		get { return m_texDefaultFacebookProfile; }
	}
}
