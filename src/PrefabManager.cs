/*
 * Creates UI panels and bowling game objects on first use and caches them, so each later read
 * hands back the same component. Awake stores this component in a static field, and other code
 * reaches every getter through Instance once this object has woken. Most getters follow one
 * pattern. If the cached field compares equal to null, the getter asks Utility.InstantiatePanel
 * for an object from a prefab path, under one of four parent transforms and at a fixed position,
 * and then caches the requested component from that object. A few getters choose between cached
 * variants by GameManager's current game mode, and the rail and pin getters also switch which
 * variant is active.
 */
using UnityEngine;

public class PrefabManager : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Awake and never cleared in this class, so it is null until Awake has run.
	/// If a second PrefabManager wakes, it overwrites this field, and the earlier object's caches
	/// can no longer be reached through Instance.
	/// </summary>
	private static PrefabManager	s_instance;
	/// <summary>
	/// Returns null when read before this object's Awake has run, so callers that run earlier in
	/// the same frame must not rely on it. After this object is destroyed, Unity's overloaded ==
	/// treats the stored reference as null.
	/// </summary>
	public static PrefabManager Instance
	{
		get
		{
			return s_instance;
		}
	}

	/// <summary>
	/// These public anchors are never assigned in this class, so they must be set before any getter
	/// that uses them is read. Centered popups are parented here, and a null anchor is passed on to
	/// InstantiatePanel unchanged.
	/// </summary>
	public Transform	m_tfAnchorCenter;
	/// <summary>
	/// Parent for strips and banners, most of whose prefab names end in T, such as the shop top,
	/// the game tops, the rank strips and the network warning. Several of these get large negative
	/// z offsets.
	/// </summary>
	public Transform	m_tfAnchorTop;
	/// <summary>
	/// Parent for the bottom bars. Every prefab placed under this anchor has a name ending in B,
	/// for example the score lines, the button bars and the shop back button.
	/// </summary>
	public Transform	m_tfAnchorBottom;
	/// <summary>
	/// Parent for the bowling objects: question box, caster, both rail variants, the ball
	/// controller and both pin sets. The bowling camera and the 3D UI root are instead created with
	/// a null parent.
	/// </summary>
	public Transform	m_tfGame;
	public Camera		UI2DCamera = null;
	
	/// <summary>
	/// Cache for the main menu component; it stays null until the getter below first succeeds.
	/// </summary>
	private PanelMainMenu					m_panelMainMenu = null;
	/// <summary>
	/// The first read creates the panel, and so does the first read after its object has been
	/// destroyed; every other read returns the cached component without touching the scene.
	/// </summary>
	public PanelMainMenu panelMainMenu
	{
		get
		{
			// This is UnityEngine.Object's overloaded ==, so a destroyed panel also counts as
			// null, and the next read builds a fresh copy instead of handing back a dead
			// reference.
			if(null == m_panelMainMenu)
			{
				// The arguments are the prefab path, the parent anchor and a position. Most
				// centered popups pass Vector3.zero, and the ones with fixed offsets are noted at
				// their own getters.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMainMenu", m_tfAnchorCenter, Vector3.zero);

				// If instantiation returns null, the cache stays null and the caller receives
				// null. Nothing is logged here, and the next read simply tries again.
				if(null != gameObject)
				{
					// GetComponent looks only at the returned object itself, not at its children,
					// so the prefab's top object must carry the component. Without it the cache
					// stays null and each later read instantiates another copy.
					m_panelMainMenu = gameObject.GetComponent<PanelMainMenu>();
				}
			}
			
			return m_panelMainMenu;
		}
	}
	
	/// <summary>
	/// Cache for the ball-unlocked popup. The cache is set only when the returned object carries a
	/// PanelPopupBallUnlocked component.
	/// </summary>
	private PanelPopupBallUnlocked			m_panelBallUnlocked = null;
	public PanelPopupBallUnlocked panelBallUnlocked
	{
		get
		{
			if(null == m_panelBallUnlocked)
			{
				// The prefab named LevelUp&Unlock must carry PanelPopupBallUnlocked on its top
				// object. panelLevelUp further down loads a different prefab, PanelPopupLevelUp,
				// so the two getters own separate objects.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLevelUp&Unlock", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelBallUnlocked = gameObject.GetComponent<PanelPopupBallUnlocked>();
				}
			}
			
			return m_panelBallUnlocked;
		}
	}

	/// <summary>
	/// Popup reached when a diamond cost cannot be met; like the other Common popups, it is
	/// centered at zero.
	/// </summary>
	private PanelPopupDiamondNeeded			m_panelPopupDiamondNeeded = null;
	public PanelPopupDiamondNeeded panelPopupDiamondNeeded
	{
		get
		{
			if(null == m_panelPopupDiamondNeeded)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupDiamondNeeded", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupDiamondNeeded = gameObject.GetComponent<PanelPopupDiamondNeeded>();
				}
			}
			
			return m_panelPopupDiamondNeeded;
		}
	}
	
	
	/// <summary>
	/// The player's own profile popup; panelPopupFriendProfile below uses a different prefab and
	/// type, so opening one never creates the other.
	/// </summary>
	private PanelPopupMyProfile				m_panelPopupMyProfile = null;
	public PanelPopupMyProfile panelPopupMyProfile
	{
		get
		{
			if(null == m_panelPopupMyProfile)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMyProfile", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupMyProfile = gameObject.GetComponent<PanelPopupMyProfile>();
				}
			}
			
			return m_panelPopupMyProfile;
		}
	}

	/// <summary>
	/// The invite list and the already-invited list below come from two separate OutGame prefabs,
	/// each with its own cache.
	/// </summary>
	private PanelPopupInviteFriendsList		m_panelInviteFriendsList = null;
	public PanelPopupInviteFriendsList panelInviteFriendsList
	{
		get
		{
			if(null == m_panelInviteFriendsList)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupInviteFriendsList", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelInviteFriendsList = gameObject.GetComponent<PanelPopupInviteFriendsList>();
				}
			}
			
			return m_panelInviteFriendsList;
		}
	}

	private PanelPopupAlreadyInvitedFriendsList		m_panelPopupAlreadyInvitedFriendsList = null;
	public PanelPopupAlreadyInvitedFriendsList panelPopupAlreadyInvitedFriendsList
	{
		get
		{
			if(null == m_panelPopupAlreadyInvitedFriendsList)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAlreadyInvitedFriendsList", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupAlreadyInvitedFriendsList = gameObject.GetComponent<PanelPopupAlreadyInvitedFriendsList>();
				}
			}
			
			return m_panelPopupAlreadyInvitedFriendsList;
		}
	}


	/// <summary>
	/// Created under the center anchor the first time any code reads it; until then no age-check
	/// object exists in the scene.
	/// </summary>
	private PanelCheckAge					m_panelCheckAge = null;
	public PanelCheckAge panelCheckAge
	{
		get
		{
			if(null == m_panelCheckAge)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelCheckAge", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelCheckAge = gameObject.GetComponent<PanelCheckAge>();
				}
			}
			
			return m_panelCheckAge;
		}
	}

	private PanelPopupFriendProfile			m_panelPopupFriendProfile = null;
	public PanelPopupFriendProfile panelPopupFriendProfile
	{
		get
		{
			if(null == m_panelPopupFriendProfile)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupFriendProfile", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupFriendProfile = gameObject.GetComponent<PanelPopupFriendProfile>();
				}
			}
			
			return m_panelPopupFriendProfile;
		}
	}

	/// <summary>
	/// Two update popups exist side by side. This one loads PanelPopupUpdate, while
	/// panelPopupNewUpdate loads PanelPopupNewVersionAvailable from Common. Reading one does not
	/// create the other.
	/// </summary>
	private PanelPopupUpdate				m_panelPopupUpdate = null;
	public PanelPopupUpdate panelPopupUpdate
	{
		get
		{
			if(null == m_panelPopupUpdate)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupUpdate", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupUpdate = gameObject.GetComponent<PanelPopupUpdate>();
				}
			}
			
			return m_panelPopupUpdate;
		}
	}

	private PanelPopupNewUpdate				m_panelPopupNewUpdate = null;
	public PanelPopupNewUpdate panelPopupNewUpdate
	{
		get
		{
			if(null == m_panelPopupNewUpdate)
			{
				// The prefab name differs from the component type, so the PanelPopupNewUpdate
				// component must sit on the top object of the NewVersionAvailable prefab.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupNewVersionAvailable", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupNewUpdate = gameObject.GetComponent<PanelPopupNewUpdate>();
				}
			}
			
			return m_panelPopupNewUpdate;
		}
	}

	
	
	private PanelPopupRate					m_panelPopupRate = null;
	public PanelPopupRate panelPopupRate
	{
		get
		{
			if(null == m_panelPopupRate)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupRate", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupRate = gameObject.GetComponent<PanelPopupRate>();
				}
			}
			
			return m_panelPopupRate;
		}
	}

	private PanelPopupHooray				m_panelPopupHooray = null;
	public PanelPopupHooray panelPopupHooray
	{
		get
		{
			if(null == m_panelPopupHooray)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupHooray", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupHooray = gameObject.GetComponent<PanelPopupHooray>();
				}
			}
			
			return m_panelPopupHooray;
		}
	}

	private PanelCredits					m_panelCredits = null;
	public PanelCredits panelCredits
	{
		get
		{
			if(null == m_panelCredits)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelCredits", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelCredits = gameObject.GetComponent<PanelCredits>();
				}
			}
			
			return m_panelCredits;
		}
	}

	/// <summary>
	/// This prefab lives in the Shop folder, but like the popups it is placed under the center
	/// anchor at zero.
	/// </summary>
	private PanelFacebookLoginAd				m_panelFacebookLoginAd = null;
	public PanelFacebookLoginAd panelFacebookLoginAd
	{
		get
		{
			if(null == m_panelFacebookLoginAd)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelFacebookLoginAd", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelFacebookLoginAd = gameObject.GetComponent<PanelFacebookLoginAd>();
				}
			}
			
			return m_panelFacebookLoginAd;
		}
	}

	/// <summary>
	/// The reward popup and the invite popup below are separate prefabs with separate caches, even
	/// though their field names are alike.
	/// </summary>
	private PanelPopupInviteFriendsReward	m_panelInviteFriendFacebookReward = null;
	public PanelPopupInviteFriendsReward panelInviteFriendFacebookReward
	{
		get
		{
			if(null == m_panelInviteFriendFacebookReward)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupInviteFriendsReward", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelInviteFriendFacebookReward = gameObject.GetComponent<PanelPopupInviteFriendsReward>();
				}
			}
			
			return m_panelInviteFriendFacebookReward;
		}
	}

	private PanelPopupInviteFriendFacebook	m_panelInviteFriendFacebook = null;
	public PanelPopupInviteFriendFacebook panelInviteFriendFacebook
	{
		get
		{
			if(null == m_panelInviteFriendFacebook)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupInviteFriendFacebook", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelInviteFriendFacebook = gameObject.GetComponent<PanelPopupInviteFriendFacebook>();
				}
			}
			
			return m_panelInviteFriendFacebook;
		}
	}

	/// <summary>
	/// The PanelPopupLeagueRanking prefab path is also used by panelPopupLeagueRankingInfo, which
	/// asks for a different component type. Reading both getters instantiates the prefab twice, and
	/// each copy must carry the component its own getter asks for.
	/// </summary>
	private PanelPopupLeagueRank			m_panelLeagueRank = null;
	public PanelPopupLeagueRank panelLeagueRank
	{
		get
		{
			if(null == m_panelLeagueRank)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLeagueRanking", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelLeagueRank = gameObject.GetComponent<PanelPopupLeagueRank>();
				}
			}
			
			return m_panelLeagueRank;
		}
	}

	/// <summary>
	/// Win, Lose and Draw all use the base UIPopupPanel type and are placed under the center anchor
	/// at fixed offsets. Win and Lose sit at y 134, Draw at y 139, and all three at z 0.
	/// </summary>
	private UIPopupPanel					m_panelWin = null;
	public UIPopupPanel panelWin
	{
		get
		{
			if(null == m_panelWin)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelWin", m_tfAnchorCenter, new Vector3(0, 134, 0));

				if(null != gameObject)
				{
					m_panelWin = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelWin;
		}
	}

	private UIPopupPanel					m_panelLose = null;
	public UIPopupPanel panelLose
	{
		get
		{
			if(null == m_panelLose)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelLose", m_tfAnchorCenter, new Vector3(0, 134, 0));

				if(null != gameObject)
				{
					m_panelLose = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelLose;
		}
	}
	
	private UIPopupPanel					m_panelDraw = null;
	public UIPopupPanel panelDraw
	{
		get
		{
			if(null == m_panelDraw)
			{
				// Draw's y offset of 139 differs from the 134 used by Win and Lose; the offsets
				// are passed as they stand.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelDraw", m_tfAnchorCenter, new Vector3(0, 139, 0));
				
				if(null != gameObject)
				{
					m_panelDraw = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelDraw;
		}
	}
	
	/// <summary>
	/// This score panel is separate from the mode-chosen panelScore3Line further down; it loads
	/// PanelScoreB under the bottom anchor at y 85.
	/// </summary>
	private PanelScore						m_panelScore = null;
	public PanelScore panelScore
	{
		get
		{
			if(null == m_panelScore)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelScoreB", m_tfAnchorBottom, new Vector3(0.0f, 85.0f, 0.0f));

				if(null != gameObject)
				{
					m_panelScore = gameObject.GetComponent<PanelScore>();
				}
			}
			
			return m_panelScore;
		}
	}

	/// <summary>
	/// Result screen from the OutGame folder, distinct from the Win, Lose and Draw popups above.
	/// </summary>
	private PanelResult						m_panelResult = null;
	public PanelResult panelResult
	{
		get
		{
			if(null == m_panelResult)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelResult", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelResult = gameObject.GetComponent<PanelResult>();
				}
			}
			
			return m_panelResult;
		}
	}
	
	private PanelPopupSaveYourChips			m_panelPopupSaveYourChips = null;
	public PanelPopupSaveYourChips panelPopupSaveYourChips
	{
		get
		{
			if(null == m_panelPopupSaveYourChips)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupSaveYourChips", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupSaveYourChips = gameObject.GetComponent<PanelPopupSaveYourChips>();
				}
			}
			
			return m_panelPopupSaveYourChips;
		}
	}

	/// <summary>
	/// Language selection popup. Like most OutGame popups it is centered at zero, so only the
	/// prefab's own layout decides where it appears.
	/// </summary>
	private PanelPopupLanguage				m_panelPopupLanguage = null;
	public PanelPopupLanguage panelPopupLanguage
	{
		get
		{
			if(null == m_panelPopupLanguage)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupLanguage", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupLanguage = gameObject.GetComponent<PanelPopupLanguage>();
				}
			}
			
			return m_panelPopupLanguage;
		}
	}
	
	/// <summary>
	/// The component type is PanelPopupWebView, but the prefab loaded is PanelPopupMoreGames, whose
	/// top object must carry that component.
	/// </summary>
	private PanelPopupWebView				m_panelPopupWebView = null;
	public PanelPopupWebView panelPopupWebView
	{
		get
		{
			if(null == m_panelPopupWebView)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMoreGames", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupWebView = gameObject.GetComponent<PanelPopupWebView>();
				}
			}
			
			return m_panelPopupWebView;
		}
	}

	private PanelPopupSearchNew				m_panelPopupSearchNew = null;
	public PanelPopupSearchNew panelPopupSearchNew
	{
		get
		{
			if(null == m_panelPopupSearchNew)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSearchNew", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupSearchNew = gameObject.GetComponent<PanelPopupSearchNew>();
				}
			}
			
			return m_panelPopupSearchNew;
		}
	}

	private PanelPopupRewardCenter			m_panelPopupRewardCenter = null;
	public PanelPopupRewardCenter panelPopupRewardCenter
	{
		get
		{
			if(null == m_panelPopupRewardCenter)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupRewardCenter", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupRewardCenter = gameObject.GetComponent<PanelPopupRewardCenter>();
				}
			}
			
			return m_panelPopupRewardCenter;
		}
	}

	/// <summary>
	/// Popup for the ad-free offer; each read after the first returns this cached instance, even if
	/// the popup is currently hidden.
	/// </summary>
	private PanelPopupADFree				m_panelPopupADFree = null;
	public PanelPopupADFree panelPopupADFree
	{
		get
		{
			if(null == m_panelPopupADFree)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupADFree", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupADFree = gameObject.GetComponent<PanelPopupADFree>();
				}
			}
			
			return m_panelPopupADFree;
		}
	}

	private PanelPopupCrossPromotion		m_panelPopupCrossPromotion = null;
	public PanelPopupCrossPromotion panelPopupCrossPromotion
	{
		get
		{
			if(null == m_panelPopupCrossPromotion)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupClossPromotion", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupCrossPromotion = gameObject.GetComponent<PanelPopupCrossPromotion>();
				}
			}
			
			return m_panelPopupCrossPromotion;
		}
	}

	private PanelPopupSleepFriends			m_panelPopupSleepFriends = null;
	public PanelPopupSleepFriends panelPopupSleepFriends
	{
		get
		{
			if(null == m_panelPopupSleepFriends)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSleepFriends", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupSleepFriends = gameObject.GetComponent<PanelPopupSleepFriends>();
				}
			}
			
			return m_panelPopupSleepFriends;
		}
	}
	
	/// <summary>
	/// Loaded from the Common folder and centered at zero, like its tier-popup neighbours below.
	/// </summary>
	private PanelMegaChance					m_panelMegaChance = null;
	public PanelMegaChance panelMegaChance
	{
		get
		{
			if(null == m_panelMegaChance)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelMegaChance", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelMegaChance = gameObject.GetComponent<PanelMegaChance>();
				}
			}
			
			return m_panelMegaChance;
		}
	}

	private PanelPopupTierInstantCollect	m_panelPopupTierInstantCollect = null;
	public PanelPopupTierInstantCollect panelPopupTierInstantCollect
	{
		get
		{
			if(null == m_panelPopupTierInstantCollect)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierInstantCollect", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupTierInstantCollect = gameObject.GetComponent<PanelPopupTierInstantCollect>();
				}
			}
			
			return m_panelPopupTierInstantCollect;
		}
	}

	private PanelPopupTierUnLock			m_panelPopupTierUnLock = null;
	public PanelPopupTierUnLock panelPopupTierUnLock
	{
		get
		{
			if(null == m_panelPopupTierUnLock)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierUnLock", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupTierUnLock = gameObject.GetComponent<PanelPopupTierUnLock>();
				}
			}
			
			return m_panelPopupTierUnLock;
		}
	}
	
	/// <summary>
	/// Placed under the top anchor at z -1100 rather than at zero; a change to this offset changes
	/// its depth relative to the other top-anchored strips.
	/// </summary>
	private PanelGotapieceT					m_panelGotapieceT = null;
	public PanelGotapieceT panelGotapieceT
	{
		get
		{
			if(null == m_panelGotapieceT)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelGotapieceT", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -1100.0f));

				if(null != gameObject)
				{
					m_panelGotapieceT = gameObject.GetComponent<PanelGotapieceT>();
				}
			}
			
			return m_panelGotapieceT;
		}
	}

	private PanelPopupTierPieceGet			m_panelPopupTierPieceGet = null;
	public PanelPopupTierPieceGet panelPopupTierPieceGet
	{
		get
		{
			if(null == m_panelPopupTierPieceGet)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierPieceGet", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupTierPieceGet = gameObject.GetComponent<PanelPopupTierPieceGet>();
				}
			}
			
			return m_panelPopupTierPieceGet;
		}
	}
	
	/// <summary>
	/// The tier congratulations popup is a separate prefab from panelPopupCongratulations further
	/// down, and each has its own cache.
	/// </summary>
	private PanelPopupTierGetCongratulations		m_panelPopupTierGetCongratulations = null;
	public PanelPopupTierGetCongratulations panelPopupTierGetCongratulations
	{
		get
		{
			if(null == m_panelPopupTierGetCongratulations)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupTierGetCongratulations", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupTierGetCongratulations = gameObject.GetComponent<PanelPopupTierGetCongratulations>();
				}
			}
			
			return m_panelPopupTierGetCongratulations;
		}
	}

	private PanelNationalSelected			m_panelNationalSelected = null;
	public PanelNationalSelected panelNationalSelected
	{
		get
		{
			if(null == m_panelNationalSelected)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelNationalSelected", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelNationalSelected = gameObject.GetComponent<PanelNationalSelected>();
				}
			}
			
			return m_panelNationalSelected;
		}
	}
	
	private PanelPopupGiftList				m_panelPopupGiftList = null;
	public PanelPopupGiftList panelPopupGiftList
	{
		get
		{
			if(null == m_panelPopupGiftList)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupGiftList", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupGiftList = gameObject.GetComponent<PanelPopupGiftList>();
				}
			}
			
			return m_panelPopupGiftList;
		}
	}

	/// <summary>
	/// The path contains an ampersand, Send&amp;RequestChipList. It must match the asset name
	/// exactly, or InstantiatePanel gets no object and this getter returns null.
	/// </summary>
	private PanelPopupSendReqChipList		m_panelPopupSendReqChipList = null;
	public PanelPopupSendReqChipList panelPopupSendReqChipList
	{
		get
		{
			if(null == m_panelPopupSendReqChipList)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSend&RequestChipList", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupSendReqChipList = gameObject.GetComponent<PanelPopupSendReqChipList>();
				}
			}
			
			return m_panelPopupSendReqChipList;
		}
	}
	
	private PanelPopupCongratulations		m_panelPopupCongratulations = null;
	public PanelPopupCongratulations panelPopupCongratulations
	{
		get
		{
			if(null == m_panelPopupCongratulations)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupCongratulations", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupCongratulations = gameObject.GetComponent<PanelPopupCongratulations>();
				}
			}
			
			return m_panelPopupCongratulations;
		}
	}

	/// <summary>
	/// The stamina notice and the chip notice below share the PanelPopupStaminaNotice type but load
	/// different prefabs, so they are two independent objects with two caches.
	/// </summary>
	private PanelPopupStaminaNotice			m_panelPopupStaminaNotice = null;
	public PanelPopupStaminaNotice panelPopupStaminaNotice
	{
		get
		{
			if(null == m_panelPopupStaminaNotice)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupStaminaNotice", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupStaminaNotice = gameObject.GetComponent<PanelPopupStaminaNotice>();
				}
			}

			return m_panelPopupStaminaNotice;
		}
	}

	/// <summary>
	/// The type is PanelPopupStaminaNotice, but the prefab is PanelPopupChipNotice from Common,
	/// whose top object must carry that component.
	/// </summary>
	private PanelPopupStaminaNotice			m_panelPopupChipNotice = null;
	public PanelPopupStaminaNotice panelPopupChipNotice
	{
		get
		{
			if(null == m_panelPopupChipNotice)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupChipNotice", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupChipNotice = gameObject.GetComponent<PanelPopupStaminaNotice>();
				}
			}
			
			return m_panelPopupChipNotice;
		}
	}
	
	/// <summary>
	/// This field has no initializer, but reference fields start out null in C#, so the getter
	/// behaves like the others.
	/// </summary>
	private PanelPopupChallengeRanking		m_panelPopupChallengeRanking;
	public PanelPopupChallengeRanking  panelPopupChallengeRanking
	{
		get
		{
			if(null == m_panelPopupChallengeRanking)
			{
				// Unlike most centered popups, this one is offset to y 479 under the center
				// anchor.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupChallengeRanking", m_tfAnchorCenter, new Vector3(0.0f, 479.0f, 0.0f));
				
				if(null != gameObject)
				{
					m_panelPopupChallengeRanking = gameObject.GetComponent<PanelPopupChallengeRanking>();
				}
				
			}
			return m_panelPopupChallengeRanking;
		}
	}

	/// <summary>
	/// Challenge reward reads come from the PanelPopupStageInfo prefab, whose top object must carry
	/// a PanelPopupChallengeReward component.
	/// </summary>
	private PanelPopupChallengeReward m_panelPopupChallengeReward;
	public PanelPopupChallengeReward  panelPopupChallengeReward
	{
		get
		{
			if(null == m_panelPopupChallengeReward)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupStageInfo", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupChallengeReward = gameObject.GetComponent<PanelPopupChallengeReward>();
				}
				
			}
			return m_panelPopupChallengeReward;
		}
	}

	/// <summary>
	/// A plain UIPopupPanel from the SlotMachine folder; callers only get the base popup API, not a
	/// dedicated type.
	/// </summary>
	private UIPopupPanel					m_panelTouchDefence = null;
	public UIPopupPanel panelTouchDefence
	{
		get
		{
			if(null == m_panelTouchDefence)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelTouchDefence", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelTouchDefence = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelTouchDefence;
		}
	}
	
	/// <summary>
	/// Uses the same PanelPopupGiftbox type as panelPopupGiftbox further down, but from the
	/// WeeklyChallengeAllClear prefab, so the two are separate instances.
	/// </summary>
	private PanelPopupGiftbox				m_panelPopupWeeklyChallengeAllClear = null;
	public PanelPopupGiftbox panelPopupWeeklyChallengeAllClear
	{
		get
		{
			if(null == m_panelPopupWeeklyChallengeAllClear)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupWeeklyChallengeAllClear", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupWeeklyChallengeAllClear = gameObject.GetComponent<PanelPopupGiftbox>();
				}
			}
			
			return m_panelPopupWeeklyChallengeAllClear;
		}
	}

	private PanelPopupLeagueRankTotalWinning				m_panelPopupLeagueRankTotalWinning = null;
	public PanelPopupLeagueRankTotalWinning panelPopupLeagueRankTotalWinning
	{
		get
		{
			if(null == m_panelPopupLeagueRankTotalWinning)
			{
				// The prefab is named PanelPopupMultyRanking, and the getter asks it for
				// PanelPopupLeagueRankTotalWinning.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMultyRanking", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupLeagueRankTotalWinning = gameObject.GetComponent<PanelPopupLeagueRankTotalWinning>();
				}
			}
			
			return m_panelPopupLeagueRankTotalWinning;
		}
	}

	/// <summary>
	/// The prefab path is the same as panelLeagueRank's, and this getter asks for
	/// PanelPopupLeagueRankingInfo. Reading both getters leaves two copies of that prefab in the
	/// scene.
	/// </summary>
	private PanelPopupLeagueRankingInfo		m_panelPopupLeagueRankingInfo = null;
	public PanelPopupLeagueRankingInfo panelPopupLeagueRankingInfo
	{
		get
		{
			if(null == m_panelPopupLeagueRankingInfo)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLeagueRanking", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupLeagueRankingInfo = gameObject.GetComponent<PanelPopupLeagueRankingInfo>();
				}
			}
			
			return m_panelPopupLeagueRankingInfo;
		}
	}

	private PanelPopupRankingInfo			m_panelPopupRankingInfo = null;
	public PanelPopupRankingInfo panelPopupRankingInfo
	{
		get
		{
			if(null == m_panelPopupRankingInfo)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupRankingInfo", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupRankingInfo = gameObject.GetComponent<PanelPopupRankingInfo>();
				}
			}
			
			return m_panelPopupRankingInfo;
		}
	}

	/// <summary>
	/// The component type says LastTotalRanking, and the prefab loaded is
	/// PanelPopupLastWeekRanking.
	/// </summary>
	private PanelPopupLastTotalRanking		m_panelPopupLastTotalRanking = null;
	public PanelPopupLastTotalRanking panelPopupLastTotalRanking
	{
		get
		{
			if(null == m_panelPopupLastTotalRanking)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupLastWeekRanking", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupLastTotalRanking = gameObject.GetComponent<PanelPopupLastTotalRanking>();
				}
			}
			
			return m_panelPopupLastTotalRanking;
		}
	}

	/// <summary>
	/// Top-anchored strip for the play-with-friends screen, returned as a base UIPopupPanel.
	/// </summary>
	private UIPopupPanel					m_panelPlayWithFriendsTop = null;
	public UIPopupPanel panelPlayWithFriendsTop
	{
		get
		{
			if(null == m_panelPlayWithFriendsTop)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPlaywithFriendsT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPlayWithFriendsTop = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelPlayWithFriendsTop;
		}
	}

	/// <summary>
	/// This reuses the PanelShopBack prefab that panelShopBack also loads. Each getter keeps its
	/// own cache, so reading both creates two backgrounds, and this one sits at (5.960464, 0, 10)
	/// instead of zero.
	/// </summary>
	private UIPopupPanel					m_panelPlayWithFriendsBack = null;
	public UIPopupPanel panelPlayWithFriendsBack
	{
		get
		{
			if(null == m_panelPlayWithFriendsBack)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBack", m_tfAnchorCenter, new Vector3(5.960464f, 0.0f, 10.0f));

				if(null != gameObject)
				{
					m_panelPlayWithFriendsBack = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelPlayWithFriendsBack;
		}
	}
	
	/// <summary>
	/// The shop back button goes under the bottom anchor at (-0.0001237392, 9.155273, 0), and those
	/// values are passed as they stand.
	/// </summary>
	private PanelShopBackBtn				m_panelShopBackBtn = null;
	public PanelShopBackBtn panelShopBackBtn
	{
		get
		{
			if(null == m_panelShopBackBtn)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBackBtnB", m_tfAnchorBottom, new Vector3(-0.0001237392f, 9.155273f, 0.0f));

				if(null != gameObject)
				{
					m_panelShopBackBtn = gameObject.GetComponent<PanelShopBackBtn>();
				}
			}
			
			return m_panelShopBackBtn;
		}
	}

	/// <summary>
	/// The same prefab as panelPlayWithFriendsBack, but a separate instance at zero under the
	/// center anchor.
	/// </summary>
	private UIPopupPanel					m_panelShopBack = null;
	public UIPopupPanel panelShopBack
	{
		get
		{
			if(null == m_panelShopBack)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBack", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopBack = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelShopBack;
		}
	}

	private PanelShopMain					m_panelShopMain = null;
	public PanelShopMain panelShopMain
	{
		get
		{
			if(null == m_panelShopMain)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopMain", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopMain = gameObject.GetComponent<PanelShopMain>();
				}
			}
			
			return m_panelShopMain;
		}
	}

	private PanelShopBall					m_panelShopBall = null;
	public PanelShopBall panelShopBall
	{
		get
		{
			if(null == m_panelShopBall)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopBall", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopBall = gameObject.GetComponent<PanelShopBall>();
				}
			}
			
			return m_panelShopBall;
		}
	}

	/// <summary>
	/// Six getters, for cash, chips, powers, tickets, diamonds and stamina, share the
	/// PanelShopCategory type. Each loads its own prefab into its own cache, so showing one
	/// category does not create the others.
	/// </summary>
	private PanelShopCategory				m_panelShopCash = null;
	public PanelShopCategory panelShopCash
	{
		get
		{
			if(null == m_panelShopCash)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopCash", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopCash = gameObject.GetComponent<PanelShopCategory>();
				}
			}
			
			return m_panelShopCash;
		}
	}

	private PanelShopCategory				m_panelShopChip = null;
	public PanelShopCategory panelShopChip
	{
		get
		{
			if(null == m_panelShopChip)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopChips", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopChip = gameObject.GetComponent<PanelShopCategory>();
				}
			}
			
			return m_panelShopChip;
		}
	}

	private PanelShopCategory				m_panelShopPower = null;
	public PanelShopCategory panelShopPower
	{
		get
		{
			if(null == m_panelShopPower)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopPowers", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopPower = gameObject.GetComponent<PanelShopCategory>();
				}
			}
			
			return m_panelShopPower;
		}
	}
	
	private PanelShopCategory				m_panelShopTicket = null;
	public PanelShopCategory panelShopTicket
	{
		get
		{
			if(null == m_panelShopTicket)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopTickets", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopTicket = gameObject.GetComponent<PanelShopCategory>();
				}
			}
			
			return m_panelShopTicket;
		}
	}

	/// <summary>
	/// The only shop page with its own type, PanelShopLimitedEdition, although the getter is named
	/// panelShopSpecial.
	/// </summary>
	private PanelShopLimitedEdition			m_panelShopSpecial = null;
	public PanelShopLimitedEdition panelShopSpecial
	{
		get
		{
			if(null == m_panelShopSpecial)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopLimitedEdition", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopSpecial = gameObject.GetComponent<PanelShopLimitedEdition>();
				}
			}
			
			return m_panelShopSpecial;
		}
	}

	private PanelShopCategory				m_panelShopDiamond = null;
	public PanelShopCategory panelShopDiamond
	{
		get
		{
			if(null == m_panelShopDiamond)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopDiamond", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopDiamond = gameObject.GetComponent<PanelShopCategory>();
				}
			}
			
			return m_panelShopDiamond;
		}
	}
	
	private PanelShopCategory				m_panelShopStamina = null;
	public PanelShopCategory panelShopStamina
	{
		get
		{
			if(null == m_panelShopStamina)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopStamina", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopStamina = gameObject.GetComponent<PanelShopCategory>();
				}
			}
			
			return m_panelShopStamina;
		}
	}

	/// <summary>
	/// This component is taken from the PanelPopupPurchasing prefab; the getter's name and the
	/// type's name both differ from the asset's name.
	/// </summary>
	private PanelPopupIng					m_panelPopupIng = null;
	public PanelPopupIng panelPopupIng
	{
		get
		{
			if(null == m_panelPopupIng)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupPurchasing", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupIng = gameObject.GetComponent<PanelPopupIng>();
				}
			}
			
			return m_panelPopupIng;
		}
	}
	
	/// <summary>
	/// The shop top strip is attached to the top anchor, apart from the centered shop pages it
	/// accompanies.
	/// </summary>
	private PanelShopT						m_panelShopTop = null;
	public PanelShopT panelShopTop
	{
		get
		{
			if(null == m_panelShopTop)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelShopT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelShopTop = gameObject.GetComponent<PanelShopT>();
				}
			}
			
			return m_panelShopTop;
		}
	}

	/// <summary>
	/// Returns a PanelPlayWithFriends component, loaded from PanelPlaywithFriends under the center
	/// anchor. It has nothing to do with panelMainMenu.
	/// </summary>
	private PanelPlayWithFriends			m_panelMain = null;
	public PanelPlayWithFriends panelMain
	{
		get
		{
			if(null == m_panelMain)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPlaywithFriends", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelMain = gameObject.GetComponent<PanelPlayWithFriends>();
				}
			}
			
			return m_panelMain;
		}
	}

	/// <summary>
	/// The component type and the prefab are both PanelSingleMap, reached here through the name
	/// panelSingleMain.
	/// </summary>
	private PanelSingleMap					m_panelSingleMain = null;
	public PanelSingleMap panelSingleMain
	{
		get
		{
			if(null == m_panelSingleMain)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelSingleMap", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelSingleMain = gameObject.GetComponent<PanelSingleMap>();
				}
			}
			
			return m_panelSingleMain;
		}
	}

	private PanelMySingleInfo				m_panelMySingleInfo = null;
	public PanelMySingleInfo panelMySingleInfo
	{
		get
		{
			if(null == m_panelMySingleInfo)
			{
				// Placed under the top anchor at z -100.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMySingleInfo", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -100.0f));

				if(null != gameObject)
				{
					m_panelMySingleInfo = gameObject.GetComponent<PanelMySingleInfo>();
				}
			}
			
			return m_panelMySingleInfo;
		}
	}

	/// <summary>
	/// The getter is named panelNewHurdleEffect, but it loads the PanelSkillEffect prefab and type.
	/// </summary>
	private PanelSkillEffect				m_panelNewHurdleEffect = null;
	public PanelSkillEffect panelNewHurdleEffect
	{
		get
		{
			if(null == m_panelNewHurdleEffect)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSkillEffect", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelNewHurdleEffect = gameObject.GetComponent<PanelSkillEffect>();
				}
			}
			
			return m_panelNewHurdleEffect;
		}
	}

	/// <summary>
	/// Placed under the top anchor at z -1000, the same offset used for the achievement banner and
	/// the achievement reward strip.
	/// </summary>
	private PanelFriendOnline				m_panelFriendOnline = null;
	public PanelFriendOnline panelFriendOnline
	{
		get
		{
			if(null == m_panelFriendOnline)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelFriendOnlineT", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -1000.0f));

				if(null != gameObject)
				{
					m_panelFriendOnline = gameObject.GetComponent<PanelFriendOnline>();
				}
			}
			
			return m_panelFriendOnline;
		}
	}

	private PanelGameMatch					m_panelGameMatch = null;
	public PanelGameMatch panelGameMatch
	{
		get
		{
			if(null == m_panelGameMatch)
			{
				// Placed under the top anchor at z -900.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelGameMatchT", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -900.0f));

				if(null != gameObject)
				{
					m_panelGameMatch = gameObject.GetComponent<PanelGameMatch>();
				}
			}
			
			return m_panelGameMatch;
		}
	}

	/// <summary>
	/// The cached type is PanelMyInfo, loaded from the PanelMyInfoT prefab.
	/// </summary>
	private PanelMyInfo						m_panelTopMenu = null;
	public PanelMyInfo panelTopMenu
	{
		get
		{
			if(null == m_panelTopMenu)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMyInfoT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelTopMenu = gameObject.GetComponent<PanelMyInfo>();
				}
			}
			
			return m_panelTopMenu;
		}
	}
	
	/// <summary>
	/// This total-winning popup comes from the SlotMachine folder. It is separate from
	/// panelPopupLeagueRankTotalWinning, which uses another type and prefab.
	/// </summary>
	private PanelPopupTotalWinning			m_panelSlotMachineTotalWinning = null;
	public PanelPopupTotalWinning panelSlotMachineTotalWinning
	{
		get
		{
			if(null == m_panelSlotMachineTotalWinning)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupTotalWinning", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelSlotMachineTotalWinning = gameObject.GetComponent<PanelPopupTotalWinning>();
				}
			}
			
			return m_panelSlotMachineTotalWinning;
		}
	}
	
	/// <summary>
	/// The cached type is PanelBtnOption, loaded from the PanelBtnOptionB prefab under the bottom
	/// anchor.
	/// </summary>
	private PanelBtnOption					m_panelBottomMenu = null;
	public PanelBtnOption panelBottomMenu
	{
		get
		{
			if(null == m_panelBottomMenu)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelBtnOptionB", m_tfAnchorBottom, Vector3.zero);

				if(null != gameObject)
				{
					m_panelBottomMenu = gameObject.GetComponent<PanelBtnOption>();
				}
			}
			
			return m_panelBottomMenu;
		}
	}
	
	private PanelStageSelect				m_panelStageSelect = null;
	public PanelStageSelect panelStageSelect
	{
		get
		{
			if(null == m_panelStageSelect)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelStageSelect", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelStageSelect = gameObject.GetComponent<PanelStageSelect>();
				}
			}
			
			return m_panelStageSelect;
		}
	}

	/// <summary>
	/// The arrow overlay is a separate prefab from panelStageSelect, so each can be created or
	/// destroyed without the other.
	/// </summary>
	private PanelStageSelectArrow				m_panelStageSelectArrow = null;
	public PanelStageSelectArrow panelStageSelectArrow
	{
		get
		{
			if(null == m_panelStageSelectArrow)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelStageSelectArrow", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelStageSelectArrow = gameObject.GetComponent<PanelStageSelectArrow>();
				}
			}
			
			return m_panelStageSelectArrow;
		}
	}
	
	/// <summary>
	/// Several top-anchored icons and rank strips from here on are cached only as the base
	/// UIPopupPanel.
	/// </summary>
	private UIPopupPanel					m_panelMiniGameIcon = null;
	public UIPopupPanel panelMiniGameIcon
	{
		get
		{
			if(null == m_panelMiniGameIcon)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMiniGameIconT", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelMiniGameIcon = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelMiniGameIcon;
		}
	}

	private UIPopupPanel					m_panelMyRankStage = null;
	public UIPopupPanel panelMyRankStage
	{
		get
		{
			if(null == m_panelMyRankStage)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelRankStageT", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelMyRankStage = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelMyRankStage;
		}
	}

	private UIPopupPanel					m_panelMyRank = null;
	public UIPopupPanel panelMyRank
	{
		get
		{
			if(null == m_panelMyRank)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelRankT", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelMyRank = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelMyRank;
		}
	}

	private UIPopupPanel					m_panelEquipmentIcon = null;
	public UIPopupPanel panelEquipmentIcon
	{
		get
		{
			if(null == m_panelEquipmentIcon)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelEquipmentIconT", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelEquipmentIcon = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelEquipmentIcon;
		}
	}

	/// <summary>
	/// Top-anchored icon from the PanelNewVersion prefab, separate from both update popups near the
	/// top of the class.
	/// </summary>
	private UIPopupPanel					m_panelNewUpdateIcon = null;
	public UIPopupPanel panelNewUpdateIcon
	{
		get
		{
			if(null == m_panelNewUpdateIcon)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelNewVersion", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelNewUpdateIcon = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelNewUpdateIcon;
		}
	}
	

	private PanelMiniGamesMenu				m_panelMiniGamesMenu = null;
	public PanelMiniGamesMenu panelMiniGamesMenu
	{
		get
		{
			if(null == m_panelMiniGamesMenu)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelMiniGamesMenu", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelMiniGamesMenu = gameObject.GetComponent<PanelMiniGamesMenu>();
				}
			}
			
			return m_panelMiniGamesMenu;
		}
	}

	private PanelPopupNotice				m_panelPopupNotice = null;
	public PanelPopupNotice panelPopupNotice
	{
		get
		{
			if(null == m_panelPopupNotice)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupNotice", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupNotice = gameObject.GetComponent<PanelPopupNotice>();
				}
			}
			
			return m_panelPopupNotice;
		}
	}

	/// <summary>
	/// A second PanelPopupGiftbox cache, independent of panelPopupWeeklyChallengeAllClear.
	/// </summary>
	private PanelPopupGiftbox				m_panelPopupGiftbox = null;
	public PanelPopupGiftbox panelPopupGiftbox
	{
		get
		{
			if(null == m_panelPopupGiftbox)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupGiftbox", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupGiftbox = gameObject.GetComponent<PanelPopupGiftbox>();
				}
			}
			
			return m_panelPopupGiftbox;
		}
	}
	
	private PanelStageTop					m_panelStageTop = null;
	public PanelStageTop panelStageTop
	{
		get
		{
			if(null == m_panelStageTop)
			{
				// Placed under the top anchor at z -10.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelStageT", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -10.0f));

				if(null != gameObject)
				{
					m_panelStageTop = gameObject.GetComponent<PanelStageTop>();
				}
			}
			
			return m_panelStageTop;
		}
	}
	
	/// <summary>
	/// The cached type is PanelCachChip, while the prefab is PanelCashChipT under the top anchor;
	/// both names are used exactly as spelled.
	/// </summary>
	private PanelCachChip					m_panelCashChip = null;
	public PanelCachChip panelCashChip
	{
		get
		{
			if(null == m_panelCashChip)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelCashChipT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelCashChip = gameObject.GetComponent<PanelCachChip>();
				}
			}
			
			return m_panelCashChip;
		}
	}

	private PanelChallengeAccept			m_panelChallengeAccept = null;
	public PanelChallengeAccept panelChallengeAccept
	{
		get
		{
			if(null == m_panelChallengeAccept)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelChallengeAccept", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelChallengeAccept = gameObject.GetComponent<PanelChallengeAccept>();
				}
			}
			
			return m_panelChallengeAccept;
		}
	}

	private PanelPopupFriendStamina			m_panelPopupFriendStamina = null;
	public PanelPopupFriendStamina panelPopupFriendStamina
	{
		get
		{
			if(null == m_panelPopupFriendStamina)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupFriendStamina", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupFriendStamina = gameObject.GetComponent<PanelPopupFriendStamina>();
				}
			}
			
			return m_panelPopupFriendStamina;
		}
	}

	private PanelPopupEvent					m_panelPopupEvent = null;
	public PanelPopupEvent panelPopupEvent
	{
		get
		{
			if(null == m_panelPopupEvent)
			{
				// The event popup and the main event popup both sit at z -50 under the center
				// anchor.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupEvent", m_tfAnchorCenter, new Vector3(0.0f, 0.0f, -50.0f));

				if(null != gameObject)
				{
					m_panelPopupEvent = gameObject.GetComponent<PanelPopupEvent>();
				}
			}
			
			return m_panelPopupEvent;
		}
	}
	
	private PanelPopupMainEvent						m_panelPopupMainEvent = null;
	public PanelPopupMainEvent panelPopupMainEvent
	{
		get
		{
			if(null == m_panelPopupMainEvent)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupMainEvent", m_tfAnchorCenter, new Vector3(0.0f, 0.0f, -50.0f));
				
				if(null != gameObject)
				{
					m_panelPopupMainEvent = gameObject.GetComponent<PanelPopupMainEvent>();
				}
			}
			
			return m_panelPopupMainEvent;
		}
	}
	
	private PanelPopupStaminaNeeded			m_panelPopupStaminaNeeded = null;
	public PanelPopupStaminaNeeded panelPopupStaminaNeeded
	{
		get
		{
			if(null == m_panelPopupStaminaNeeded)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupStaminaNeeded", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupStaminaNeeded = gameObject.GetComponent<PanelPopupStaminaNeeded>();
				}
			}
			
			return m_panelPopupStaminaNeeded;
		}
	}
	
	private PanelPopupSingleReward			m_panelPopupSingleReward = null;
	public PanelPopupSingleReward panelPopupSingleReward
	{
		get
		{
			if(null == m_panelPopupSingleReward)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleReward", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupSingleReward = gameObject.GetComponent<PanelPopupSingleReward>();
				}
			}
			
			return m_panelPopupSingleReward;
		}
	}
	
	private PanelPopupWhyWait				m_panelPopupWhyWait = null;
	public PanelPopupWhyWait panelPopupWhyWait
	{
		get
		{
			if(null == m_panelPopupWhyWait)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupWhyWait", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupWhyWait = gameObject.GetComponent<PanelPopupWhyWait>();
				}
			}
			
			return m_panelPopupWhyWait;
		}
	}
	
	/// <summary>
	/// The bonus result comes from a top-anchored T prefab, not from a centered popup.
	/// </summary>
	private PanelResultYouGotBonus			m_panelResultYouGotBonus = null;
	public PanelResultYouGotBonus panelResultYouGotBonus
	{
		get
		{
			if(null == m_panelResultYouGotBonus)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelResultYouGotBonusT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelResultYouGotBonus = gameObject.GetComponent<PanelResultYouGotBonus>();
				}
			}
			
			return m_panelResultYouGotBonus;
		}
	}

	private UIPopupPanel					m_panelLevelUp = null;
	public UIPopupPanel panelLevelUp
	{
		get
		{
			if(null == m_panelLevelUp)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupLevelUp", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelLevelUp = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelLevelUp;
		}
	}

	/// <summary>
	/// The settings panel and the settings top strip below are two prefabs with separate caches,
	/// one under the center anchor and one under the top anchor.
	/// </summary>
	private UIPopupPanel					m_panelSettings = null;
	public UIPopupPanel panelSettings
	{
		get
		{
			if(null == m_panelSettings)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelSettings", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelSettings = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelSettings;
		}
	}
	
	private UIPopupPanel					m_panelSettingT = null;
	public UIPopupPanel panelSettingT
	{
		get
		{
			if(null == m_panelSettingT)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Shop/Prefabs/PanelSettingsT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelSettingT = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelSettingT;
		}
	}

	private PanelPopupGameMatchReception	m_panelPopupGameMatchReception = null;
	public PanelPopupGameMatchReception panelPopupGameMatchReception
	{
		get
		{
			if(null == m_panelPopupGameMatchReception)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupGameMatchReception", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupGameMatchReception = gameObject.GetComponent<PanelPopupGameMatchReception>();
				}
			}
			
			return m_panelPopupGameMatchReception;
		}
	}

	private PanelBtnBack					m_panelBtnBack = null;
	public PanelBtnBack panelBtnBack
	{
		get
		{
			if(null == m_panelBtnBack)
			{
				// Placed under the bottom anchor at z -100, unlike the other bottom panels, which
				// sit at zero.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelBtnBackB", m_tfAnchorBottom, new Vector3(0.0f, 0.0f, -100.0f));

				if(null != gameObject)
				{
					m_panelBtnBack = gameObject.GetComponent<PanelBtnBack>();
				}
			}
			
			return m_panelBtnBack;
		}
	}

	private PanelJackpotResult				m_panelPopupJackpotKingResult = null;
	public PanelJackpotResult panelPopupJackpotKingResult
	{
		get
		{
			if(null == m_panelPopupJackpotKingResult)
			{
				// The jackpot result and the once-more panel below both sit at z -10 under the
				// center anchor.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingResult", m_tfAnchorCenter, new Vector3(0, 0, -10));

				if(null != gameObject)
				{
					m_panelPopupJackpotKingResult = gameObject.GetComponent<PanelJackpotResult>();
				}
			}
			
			return m_panelPopupJackpotKingResult;
		}
	}

	private PanelJackpotResultAd				m_panelJackpotResultAd = null;
	public PanelJackpotResultAd panelJackpotResultAd
	{
		get
		{
			if(null == m_panelJackpotResultAd)
			{
				// The cached type is PanelJackpotResultAd, loaded from the PanelOnceMore prefab.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelOnceMore", m_tfAnchorCenter, new Vector3(0, 0, -10));
				
				if(null != gameObject)
				{
					m_panelJackpotResultAd = gameObject.GetComponent<PanelJackpotResultAd>();
				}
			}
			
			return m_panelJackpotResultAd;
		}
	}
	
	private PanelPopupSingleClear			m_panelPopupSingleClear = null;
	public PanelPopupSingleClear panelPopupSingleClear
	{
		get
		{
			if(null == m_panelPopupSingleClear)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleClear", m_tfAnchorCenter, new Vector3(0, 0, -10));
				
				if(null != gameObject)
				{
					m_panelPopupSingleClear = gameObject.GetComponent<PanelPopupSingleClear>();
				}
			}
			
			return m_panelPopupSingleClear;
		}
	}

	private PanelPopupSingleFailed			m_panelPopupSingleFailed = null;
	public PanelPopupSingleFailed panelPopupSingleFailed
	{
		get
		{
			if(null == m_panelPopupSingleFailed)
			{
				// The only centered popup here with fractional x and y, (1.518987, -0.7594936),
				// together with z -10.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSingleFailed", m_tfAnchorCenter, new Vector3(1.518987f, -0.7594936f, -10f));

				if(null != gameObject)
				{
					m_panelPopupSingleFailed = gameObject.GetComponent<PanelPopupSingleFailed>();
				}
			}
			
			return m_panelPopupSingleFailed;
		}
	}

	private PanelPopupMissionClear			m_panelPopupMissionClear = null;
	public PanelPopupMissionClear panelPopupMissionClear
	{
		get
		{
			if(null == m_panelPopupMissionClear)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupMissionClear", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupMissionClear = gameObject.GetComponent<PanelPopupMissionClear>();
				}
			}
			
			return m_panelPopupMissionClear;
		}
	}
	
	/// <summary>
	/// When this public flag is true, the getter returns null without creating anything and without
	/// clearing the cache. Setting it back to false returns the cached panel again, if it still
	/// exists.
	/// </summary>
	public bool bOnDestryNetworkUnstable = false;
	private PanelNetworkUnstable			m_panelNetworkUnstable = null;
	public PanelNetworkUnstable panelNetworkUnstable
	{
		get
		{
			// The flag is checked before the cache, so even an existing panel is withheld while it
			// is set, and callers must accept null.
			if(bOnDestryNetworkUnstable)
			{
				return null;
			}

			if(null == m_panelNetworkUnstable)
			{
				// Placed under the top anchor at (0, 150, -1500), the deepest z offset used in
				// this class.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelNetworkUnstableT", m_tfAnchorTop, new Vector3(0.0f, 150.0f, -1500.0f));
				
				if(null != gameObject)
				{
					m_panelNetworkUnstable = gameObject.GetComponent<PanelNetworkUnstable>();
				}
			}
			
			return m_panelNetworkUnstable;
		}
	}

	private PanelHiLo						m_panelHiLo = null;
	public PanelHiLo panelHiLo
	{
		get
		{
			if(null == m_panelHiLo)
			{
				// The HiLo panel and the roulette panel below each come from their own folders
				// under UI and are centered at zero.
				GameObject	gameObject = Utility.InstantiatePanel("UI/HiLo/Prefabs/PanelHiLo", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelHiLo = gameObject.GetComponent<PanelHiLo>();
				}
			}
			
			return m_panelHiLo;
		}
	}
	
	private PanelRoulette					m_panelRoulette = null;
	public PanelRoulette panelRoulette
	{
		get
		{
			if(null == m_panelRoulette)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Roulette/Prefabs/PanelRoulette", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelRoulette = gameObject.GetComponent<PanelRoulette>();
				}
			}
			
			return m_panelRoulette;
		}
	}

	private PanelVS							m_panelVS = null;
	public PanelVS panelVS
	{
		get
		{
			if(null == m_panelVS)
			{
				// Placed under the center anchor at z 20, the only positive z offset under that
				// anchor.
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelVsC", m_tfAnchorCenter, new Vector3(0.0f, 0.0f, 20.0f));

				if(null != gameObject)
				{
					m_panelVS = gameObject.GetComponent<PanelVS>();
				}
			}
			
			return m_panelVS;
		}
	}

	private BowlingQuestionBox				m_bowlingQuestionBox = null;
	public BowlingQuestionBox bowlingQuestionBox
	{
		get
		{
			if(null == m_bowlingQuestionBox)
			{
				// The first of the bowling objects. These go under m_tfGame, and their paths start
				// with Game/ rather than UI/.
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingQuestionBox", m_tfGame, Vector3.zero);
				
				if(null != gameObject)
				{
					m_bowlingQuestionBox = gameObject.GetComponent<BowlingQuestionBox>();
				}
			}
			
			return m_bowlingQuestionBox;
		}
	}

	private BowlingCaster					m_bowlingCaster = null;
	public BowlingCaster bowlingCaster
	{
		get
		{
			if(null == m_bowlingCaster)
			{
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingCaster", m_tfGame, Vector3.zero);
				
				if(null != gameObject)
				{
					m_bowlingCaster = gameObject.GetComponent<BowlingCaster>();
				}
			}
			
			return m_bowlingCaster;
		}
	}
	
	private PanelPopupFail					m_panelPopupFail = null;
	public PanelPopupFail panelPopupFail
	{
		get
		{
			if(null == m_panelPopupFail)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupFail", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupFail = gameObject.GetComponent<PanelPopupFail>();
				}
			}
			
			return m_panelPopupFail;
		}
	}
	
	private PanelPopupSpecialOfferPackage	m_panelPopupSpecialOfferPackage = null;
	public PanelPopupSpecialOfferPackage panelPopupSpecialOfferPackage
	{
		get
		{
			if(null == m_panelPopupSpecialOfferPackage)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupSpecialOfferPackage", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupSpecialOfferPackage = gameObject.GetComponent<PanelPopupSpecialOfferPackage>();
				}
			}
			
			return m_panelPopupSpecialOfferPackage;
		}
	}

	private PanelAchievement				m_panelBannerAchievement = null;
	public PanelAchievement panelBannerAchievement
	{
		get
		{
			if(null == m_panelBannerAchievement)
			{
				// The achievement banner uses the PanelAchievement type, and the reward strip
				// further down reuses PanelPopupAchievementReward from a different prefab.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelAchievementT", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -1000.0f));
				
				if(null != gameObject)
				{
					m_panelBannerAchievement = gameObject.GetComponent<PanelAchievement>();
				}
			}
			return m_panelBannerAchievement;
		}
	}
	
	private PanelPopupAchievementReward		m_panelPopupAchievement = null;
	public PanelPopupAchievementReward panelPopupAchievement
	{
		get
		{
			if(null == m_panelPopupAchievement)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAchievementReward", m_tfAnchorCenter, new Vector3(0, 0, -10));
				
				if(null != gameObject)
				{
					m_panelPopupAchievement = gameObject.GetComponent<PanelPopupAchievementReward>();
				}
			}
			
			return m_panelPopupAchievement;
		}
	}

	/// <summary>
	/// Shares the PanelPopupAchievementReward type with panelPopupAchievement but keeps its own
	/// cache, so the centered popup and this top strip are separate objects.
	/// </summary>
	private PanelPopupAchievementReward		m_panelAchievementRewardT = null;
	public PanelPopupAchievementReward panelAchievementRewardT
	{
		get
		{
			if(null == m_panelAchievementRewardT)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelAchievementRewardT", m_tfAnchorTop, new Vector3(0.0f, 0.0f, -1000.0f));
				
				if(null != gameObject)
				{
					m_panelAchievementRewardT = gameObject.GetComponent<PanelPopupAchievementReward>();
				}
			}
			
			return m_panelAchievementRewardT;
		}
	}

	private PanelPopupAchievementList		m_panelPopupAchievementList = null;
	public PanelPopupAchievementList panelPopupAchievementList
	{
		get
		{
			if(null == m_panelPopupAchievementList)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/OutGame/Prefabs/PanelPopupAchievement", m_tfAnchorCenter, new Vector3(0, 0, -10));

				if(null != gameObject)
				{
					m_panelPopupAchievementList = gameObject.GetComponent<PanelPopupAchievementList>();
				}
			}
			
			return m_panelPopupAchievementList;
		}
	}

	private PanelSlotMachine				m_panelSlotMachine = null;
	public PanelSlotMachine panelSlotMachine
	{
		get
		{
			if(null == m_panelSlotMachine)
			{
				// The two-argument Vector3 constructor sets z to 0, so this panel lands at (0,
				// -10, 0), while other slot panels sit at zero.
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelSlotMachine", m_tfAnchorCenter, new Vector3(0.0f, -10.0f));

				if(null != gameObject)
				{
					m_panelSlotMachine = gameObject.GetComponent<PanelSlotMachine>();
				}
			}
			
			return m_panelSlotMachine;
		}
	}
	
	private PanelSlotMachinePayTable		m_panelSlotMachinePayTable = null;
	public PanelSlotMachinePayTable panelSlotMachinePayTable
	{
		get
		{
			if(null == m_panelSlotMachinePayTable)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelSlotMachinePayTable", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelSlotMachinePayTable = gameObject.GetComponent<PanelSlotMachinePayTable>();
				}
			}
			
			return m_panelSlotMachinePayTable;
		}
	}
	
	/// <summary>
	/// Cache backing bowlingRail10; it is declared here because the mode-based getter below shares
	/// it.
	/// </summary>
	private BowlingRail						m_bowlingRail10 = null;
	/// <summary>
	/// Every read picks a rail for the current game mode and also changes which rail object is
	/// active. A read is therefore never free of side effects.
	/// </summary>
	public BowlingRail bowlingRail
	{
		get
		{
			BowlingRail rail = null;
			
			// GameManager.Instance must already exist. MinigameJackpotKing is the only mode that
			// uses the 100 rail; every other mode uses the 10 rail.
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
			{
				// This null test goes through the lazy getter, so it creates the other rail if it
				// is missing and then hides it. After the first read in either mode, both rails
				// exist.
				if (null != bowlingRail10)
				{
					bowlingRail10.gameObject.SetActive(false);
				}
				// The rail chosen here is not checked for null, so this read requires its prefab
				// to instantiate and carry a BowlingRail.
				bowlingRail100.gameObject.SetActive(true);
				rail = bowlingRail100;
			}
			else
			{
				if (null != bowlingRail100)
				{
					bowlingRail100.gameObject.SetActive(false);
				}
				bowlingRail10.gameObject.SetActive(true);
				rail = bowlingRail10;
			}
			return rail;
		}
	}

	/// <summary>
	/// A direct read only creates and returns this rail. It does not touch the active flags, unlike
	/// the mode-based getter above.
	/// </summary>
	public BowlingRail bowlingRail10
	{
		get
		{
			if(null == m_bowlingRail10)
			{
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingRail", m_tfGame, Vector3.zero);
				
				if(null != gameObject)
				{
					m_bowlingRail10 = gameObject.GetComponent<BowlingRail>();
				}
			}
			
			return m_bowlingRail10;
		}
	}

	/// <summary>
	/// The JackpotKing rail, loaded from BowlingRail100 under m_tfGame at zero.
	/// </summary>
	private BowlingRail						m_bowlingRail100 = null;
	public BowlingRail bowlingRail100
	{
		get
		{
			if(null == m_bowlingRail100)
			{
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingRail100", m_tfGame, Vector3.zero);
				
				if(null != gameObject)
				{
					m_bowlingRail100 = gameObject.GetComponent<BowlingRail>();
				}
			}
			
			return m_bowlingRail100;
		}
	}
	
	private BowlingBallController			m_bowlingBallController = null;
	public BowlingBallController bowlingBallController
	{
		get
		{
			if(null == m_bowlingBallController)
			{
				// Placed under m_tfGame at (0, 1.4, 0). The ball and the ball network object
				// getters below go through this getter, so reading either of them creates the
				// controller first.
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingBallController", m_tfGame, new Vector3(0.0f, 1.4f, 0.0f));

				if(null != gameObject)
				{
					m_bowlingBallController = gameObject.GetComponent<BowlingBallController>();
				}
			}
			
			return m_bowlingBallController;
		}
	}
	
	public BowlingBall bowlingBall
	{
		get
		{
			// No cache of its own; it forwards to the controller's m_bowlingBall on every read.
			return bowlingBallController.m_bowlingBall;
		}
	}

	public BowlingNetworkObject ballNetworkObject
	{
		get
		{
			// Like bowlingBall, this forwards through the controller and adds no cache.
			return bowlingBallController.ballNetworkObject;
		}
	}

	private BowlingPins						m_bowlingPins10 = null;
	/// <summary>
	/// Mirrors bowlingRail. In JackpotKing mode, the first read creates BowlingPins100 and
	/// activates it, and the null test also creates BowlingPins and deactivates it. Any other mode
	/// does the reverse.
	/// </summary>
	public BowlingPins bowlingPins
	{
		get
		{
			BowlingPins pins = null;

			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
			{
				if (null != bowlingPins10)
				{
					bowlingPins10.gameObject.SetActive(false);
				}
				// The chosen pin set is not null-checked, so its prefab must instantiate with a
				// BowlingPins component.
				bowlingPins100.gameObject.SetActive(true);
				pins = bowlingPins100;
			}
			else
			{
				if (null != bowlingPins100)
				{
					bowlingPins100.gameObject.SetActive(false);
				}
				bowlingPins10.gameObject.SetActive(true);
				pins = bowlingPins10;
			}
			return pins;
		}
	}

	/// <summary>
	/// A direct read creates the 10-pin set without touching either pin set's active state.
	/// </summary>
	public BowlingPins bowlingPins10
	{
		get
		{
			if(null == m_bowlingPins10)
			{
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingPins", m_tfGame, Vector3.zero);
				
				if(null != gameObject)
				{
					m_bowlingPins10 = gameObject.GetComponent<BowlingPins>();
				}
			}
			
			return m_bowlingPins10;
		}
	}

	private BowlingPins						m_bowlingPins100 = null;
	public BowlingPins bowlingPins100
	{
		get
		{
			if(null == m_bowlingPins100)
			{
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingPins100", m_tfGame, Vector3.zero);
				
				if(null != gameObject)
				{
					m_bowlingPins100 = gameObject.GetComponent<BowlingPins>();
				}
			}
			
			return m_bowlingPins100;
		}
	}

	private BowlingNetworkObjects			m_bowlingNetworkObjects = null;
	public BowlingNetworkObjects bowlingNetworkObjects
	{
		get
		{
			// This goes through bowlingPins, so it returns the network objects of the pin set that
			// matches the mode, and it switches the pin sets' active states on every read.
			return bowlingPins.bowlingNetworkObjects;
		}
	}

	private BowlingCamera					m_bowlingCamera = null;
	public BowlingCamera bowlingCamera
	{
		get
		{
			if(null == m_bowlingCamera)
			{
				// Created with a null parent at (0, 1.9, 3.429337), so the camera does not move
				// with any of the anchors.
				GameObject	gameObject = Utility.InstantiatePanel("Game/Prefabs/BowlingCamera", null, new Vector3(0.0f, 1.9f, 3.429337f));

				if(null != gameObject)
				{
					m_bowlingCamera = gameObject.GetComponent<BowlingCamera>();
				}
			}
			
			return m_bowlingCamera;
		}
	}
	
	/// <summary>
	/// This cache holds the Camera found through the bowling camera, not a camera owned directly by
	/// this class.
	/// </summary>
	private Camera					m_GameCamera = null;
	public Camera GameCamera
	{
		get
		{
			if(null == m_GameCamera)
			{
				// The Camera is read from cameraTransform, not from the BowlingCamera object
				// itself. The first read therefore also creates the camera prefab. If no Camera is
				// found there, the cache stays null and the lookup repeats on later reads.
				m_GameCamera = bowlingCamera.cameraTransform.GetComponent<Camera>();
			}
			return m_GameCamera;
		}
	}
	
	private PanelPopupPause					m_panelPopupPause = null;
	public PanelPopupPause panelPopupPause
	{
		get
		{
			if(null == m_panelPopupPause)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPopupPause", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupPause = gameObject.GetComponent<PanelPopupPause>();
				}
			}
			
			return m_panelPopupPause;
		}
	}

	private PanelPopupPauseWarning			m_panelPopupPauseWarning = null;
	public PanelPopupPauseWarning panelPopupPauseWarning
	{
		get
		{
			if(null == m_panelPopupPauseWarning)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPopupPauseWarning", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupPauseWarning = gameObject.GetComponent<PanelPopupPauseWarning>();
				}
			}
			
			return m_panelPopupPauseWarning;
		}
	}

	private PanelBtn						m_panelBtn = null;
	public PanelBtn panelBtn
	{
		get
		{
			if(null == m_panelBtn)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelBtnB", m_tfAnchorBottom, Vector3.zero);

				if(null != gameObject)
				{
					m_panelBtn = gameObject.GetComponent<PanelBtn>();
				}
			}
			
			return m_panelBtn;
		}
	}
	
	/// <summary>
	/// Chooses the top strip with the same mode split as panelScore3Line. The single and jackpot
	/// tops convert to PanelGameTopBase, and nothing else is activated or hidden.
	/// </summary>
	public PanelGameTopBase panelGameTop
	{
		get
		{
			PanelGameTopBase gameTop = null;
			
			if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single ||
			    GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
			{
				gameTop = panelSingleGameTop;
			}
			else if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
			{
				gameTop = panelJackpoKingTop;
			}
			else
			{
				gameTop = panelOneOnOneGameTop;
			}
			return gameTop;
		}
	}
	
	private PanelGameTopBase				m_panelOneOnOneGameTop = null;
	public PanelGameTopBase panelOneOnOneGameTop
	{
		get
		{
			if(null == m_panelOneOnOneGameTop)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelGameT", m_tfAnchorTop, Vector3.zero);

				if(null != gameObject)
				{
					m_panelOneOnOneGameTop = gameObject.GetComponent<PanelGameTopBase>();
				}
			}
			
			return m_panelOneOnOneGameTop;
		}
	}
	
	private PanelGameTopSingle				m_panelSingleGameTop = null;
	public PanelGameTopSingle panelSingleGameTop
	{
		get
		{
			if(null == m_panelSingleGameTop)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleGameT", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelSingleGameTop = gameObject.GetComponent<PanelGameTopSingle>();
				}
			}
			
			return m_panelSingleGameTop;
		}
	}
	
	private PanelGameTopJackpot				m_panelJackpoKingTop = null;
	public PanelGameTopJackpot panelJackpoKingTop
	{
		get
		{
			if(null == m_panelJackpoKingTop)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingGameT", m_tfAnchorTop, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelJackpoKingTop = gameObject.GetComponent<PanelGameTopJackpot>();
				}
			}
			
			return m_panelJackpoKingTop;
		}
	}

	private UIPopupPanel					m_panelRivalTurn = null;
	public UIPopupPanel panelRivalTurn
	{
		get
		{
			if(null == m_panelRivalTurn)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelRivalTurn", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelRivalTurn = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelRivalTurn;
		}
	}

	private PanelJackpotKing				m_panelJackpotKing = null;
	public PanelJackpotKing panelJackpotKing
	{
		get
		{
			if(null == m_panelJackpotKing)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelJackpotKing", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelJackpotKing = gameObject.GetComponent<PanelJackpotKing>();
				}
			}
			
			return m_panelJackpotKing;
		}
	}
	
	private PanelPopupJackpotKingInfo		m_panelPopupJackpotKingInfo = null;
	public PanelPopupJackpotKingInfo panelPopupJackpotKingInfo
	{
		get
		{
			if(null == m_panelPopupJackpotKingInfo)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupJackpoKingInfo", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupJackpotKingInfo = gameObject.GetComponent<PanelPopupJackpotKingInfo>();
				}
			}
			
			return m_panelPopupJackpotKingInfo;
		}
	}

	private PanelPopupJackpotKingLastWeekResult		m_panelPopupJackpotKingLastWeekResult = null;
	public PanelPopupJackpotKingLastWeekResult panelPopupJackpotKingLastWeekResult
	{
		get
		{
			if(null == m_panelPopupJackpotKingLastWeekResult)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/SlotMachine/Prefabs/PanelPopupJackpotKingLastWeekResult", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelPopupJackpotKingLastWeekResult = gameObject.GetComponent<PanelPopupJackpotKingLastWeekResult>();
				}
			}
			
			return m_panelPopupJackpotKingLastWeekResult;
		}
	}
	
	
	private Transform						m_tfUIRoot3D = null;
	public Transform tfUIRoot3D
	{
		get
		{
			if(null == m_tfUIRoot3D)
			{
				// Created with a null parent. The result's transform is read without a null check,
				// so this getter throws if the UIRoot(3D) prefab cannot be instantiated.
				m_tfUIRoot3D = Utility.InstantiatePanel("Game/Prefabs/UIRoot(3D)", null, Vector3.zero).transform;
			}
			
			return m_tfUIRoot3D;
		}
	}
	
	private Camera							m_UI3DCamera = null;
	public Camera UI3DCamera
	{
		get
		{
			if(null == m_UI3DCamera)
			{
				// GetComponentInChildren searches the root and then its descendants and by default
				// skips inactive objects. The first active Camera it finds becomes the 3D UI
				// camera.
				m_UI3DCamera = tfUIRoot3D.GetComponentInChildren<Camera>();
			}
			
			return m_UI3DCamera;
		}
	}

	private PanelPlayingTutorial			m_panelPlayingTutorial = null;
	public PanelPlayingTutorial panelPlayingTutorial
	{
		get
		{
			if(null == m_panelPlayingTutorial)
			{
				// The tutorial is not instantiated on its own; it is looked up by name under the
				// 3D root, which this read creates if needed. If UIRoot(3D) has no child named
				// PanelPlayingTutorial3D, FindChild returns null and the GetComponent call throws.
				m_panelPlayingTutorial = tfUIRoot3D.FindChild ("PanelPlayingTutorial3D").GetComponent<PanelPlayingTutorial>();
			}
			
			return m_panelPlayingTutorial;
		}
	}
	
	private PanelSingleIntro				m_panelSingleIntro = null;
	public PanelSingleIntro panelSingleIntro
	{
		get
		{
			if(null == m_panelSingleIntro)
			{
				// The single intro and the jackpot intro below both sit at z -50 under the center
				// anchor.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleIntro", m_tfAnchorCenter, new Vector3(0, 0, -50));

				if(null != gameObject)
				{
					m_panelSingleIntro = gameObject.GetComponent<PanelSingleIntro>();
				}
			}
			
			return m_panelSingleIntro;
		}
	}
	
	private PanelJackpotIntro				m_panelJackpoKingIntro = null;
	public PanelJackpotIntro panelJackpoKingIntro
	{
		get
		{
			if(null == m_panelJackpoKingIntro)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingIntro", m_tfAnchorCenter, new Vector3(0, 0, -50));
				
				if(null != gameObject)
				{
					m_panelJackpoKingIntro = gameObject.GetComponent<PanelJackpotIntro>();
				}
			}
			
			return m_panelJackpoKingIntro;
		}
	}

	private PanelStrike						m_panelStrike = null;
	public PanelStrike panelStrike
	{
		get
		{
			if(null == m_panelStrike)
			{
				// Strike and spare sit at z -50, while the perfect game, gutter and timeout panels
				// that follow sit at zero.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelStrike", m_tfAnchorCenter, new Vector3(0f, 0f, -50f));

				if(null != gameObject)
				{
					m_panelStrike = gameObject.GetComponent<PanelStrike>();
				}
			}
			
			return m_panelStrike;
		}
	}

	private UIPopupPanel					m_panelSpare = null;
	public UIPopupPanel panelSpare
	{
		get
		{
			if(null == m_panelSpare)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSpare", m_tfAnchorCenter, new Vector3(0f, 0f, -50f));

				if(null != gameObject)
				{
					m_panelSpare = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelSpare;
		}
	}
	
	private UIPopupPanel					m_panelPerfectGame = null;
	public UIPopupPanel panelPerfectGame
	{
		get
		{
			if(null == m_panelPerfectGame)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelPerfectgame", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPerfectGame = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelPerfectGame;
		}
	}

	private UIPopupPanel					m_panelGutter = null;
	public UIPopupPanel panelGutter
	{
		get
		{
			if(null == m_panelGutter)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelGutter", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelGutter = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelGutter;
		}
	}
	
	private UIPopupPanel					m_panelTimeOut = null;
	public UIPopupPanel panelTimeOut
	{
		get
		{
			if(null == m_panelTimeOut)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTimeOut", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelTimeOut = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			
			return m_panelTimeOut;
		}
	}

	private PanelHitPinNumber				m_panelHitPinNumber = null;
	public PanelHitPinNumber panelHitPinNumber
	{
		get
		{
			if(null == m_panelHitPinNumber)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelHitPinNumber", m_tfAnchorCenter, Vector3.zero);
				
				if(null != gameObject)
				{
					m_panelHitPinNumber = gameObject.GetComponent<PanelHitPinNumber>();
				}
			}
			
			return m_panelHitPinNumber;
		}
	}

	private PanelTurn						m_panelTurn = null;
	public PanelTurn panelTurn
	{
		get
		{
			if(null == m_panelTurn)
			{
				// Placed at y 192, the same offset as the jackpot turn mark; the single turn mark
				// below sits at zero.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTurnMark", m_tfAnchorCenter, new Vector3(0f, 192f, 0f));

				if(null != gameObject)
				{
					m_panelTurn = gameObject.GetComponent<PanelTurn>();
				}
			}
			
			return m_panelTurn;
		}
	}

	private PanelPopupChangeBall			m_panelPopupChangeBall = null;
	public PanelPopupChangeBall panelPopupChangeBall
	{
		get
		{
			if(null == m_panelPopupChangeBall)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelPopupChangeBall", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelPopupChangeBall = gameObject.GetComponent<PanelPopupChangeBall>();
				}
			}
			
			return m_panelPopupChangeBall;
		}
	}

	private PanelTurnMarkSingle				m_panelTurnSingle = null;
	public PanelTurnMarkSingle panelTurnSingle
	{
		get
		{
			if(null == m_panelTurnSingle)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelTurnMarkSingle", m_tfAnchorCenter, Vector3.zero);

				if(null != gameObject)
				{
					m_panelTurnSingle = gameObject.GetComponent<PanelTurnMarkSingle>();
				}
			}
			
			return m_panelTurnSingle;
		}
	}
	
	private PanelTurnMarkJackpot			m_panelTurnMarkJackpot = null;
	public PanelTurnMarkJackpot panelTurnMarkJackpot
	{
		get
		{
			if(null == m_panelTurnMarkJackpot)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelJackpotKingTurnMark", m_tfAnchorCenter, new Vector3(0f, 192f, 0f));

				if(null != gameObject)
				{
					m_panelTurnMarkJackpot = gameObject.GetComponent<PanelTurnMarkJackpot>();
				}
			}
			
			return m_panelTurnMarkJackpot;
		}
	}

	private PanelTurnText					m_panelTurnText = null;
	public PanelTurnText panelTurnText
	{
		get
		{
			if(null == m_panelTurnText)
			{
				// Placed under the top anchor at (0, -175, -50).
				GameObject	gameObject = Utility.InstantiatePanel("UI/Common/Prefabs/PanelTurnText", m_tfAnchorTop, new Vector3(0.0f, -175.0f, -50.0f));

				if(null != gameObject)
				{
					m_panelTurnText = gameObject.GetComponent<PanelTurnText>();
				}
			}
			
			return m_panelTurnText;
		}
	}
	
	private UIPopupPanel					m_panelMakeSpare = null;
	public UIPopupPanel panelMakeSpare
	{
		get
		{
			if(null == m_panelMakeSpare)
			{
				// Placed under the center anchor at z -5.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelMakeSpares", m_tfAnchorCenter, new Vector3(0, 0, -5));
				
				if(null != gameObject)
				{
					m_panelMakeSpare = gameObject.GetComponent<UIPopupPanel>();
				}
			}
			return m_panelMakeSpare;
		}
	}
	
	/// <summary>
	/// Picks the score panel for the current mode, and only the chosen panel is created: Single or
	/// OffLineGame gets the single panel, MinigameJackpotKing the jackpot panel, and any other mode
	/// the one-on-one panel. Unlike the rail and pin getters, the panels of other modes are not
	/// hidden.
	/// </summary>
	public PanelScore3LineBase panelScore3Line
	{
		get
		{
			PanelScore3LineBase _PanelScore3LineBase = null;
			
			if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single  ||
			   GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
			{
				// This assignment compiles only because PanelSingleScore derives from
				// PanelScore3LineBase, and the jackpot branch relies on the same conversion.
				_PanelScore3LineBase = panelSingleScoreB;
			}
			else if(GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
			{
				_PanelScore3LineBase = panelJackpotKingScoreB;
			}
			else
			{
				_PanelScore3LineBase = panelOneOnOneScore3Line;
			}
			
			return _PanelScore3LineBase;
		}
	}

	private PanelScore3LineBase				m_panelOneOnOneScore3Line = null;
	public PanelScore3LineBase panelOneOnOneScore3Line
	{
		get
		{
			if(null == m_panelOneOnOneScore3Line)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelScore3LineB", m_tfAnchorBottom, Vector3.zero);

				if(null != gameObject)
				{
					m_panelOneOnOneScore3Line = gameObject.GetComponent<PanelScore3LineBase>();
				}
			}
			
			return m_panelOneOnOneScore3Line;
		}
	}
	
	private PanelSingleScore				m_panelSingleScoreB = null;
	public PanelSingleScore panelSingleScoreB
	{
		get
		{
			if(null == m_panelSingleScoreB)
			{
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelSingleScoreB", m_tfAnchorBottom, Vector3.zero);

				if(null != gameObject)
				{
					m_panelSingleScoreB = gameObject.GetComponent<PanelSingleScore>();
				}
			}
			
			return m_panelSingleScoreB;
		}
	}
	
	private PanelSingleScore				m_panelJackpotKingScoreB = null;
	public PanelSingleScore panelJackpotKingScoreB
	{
		get
		{
			if(null == m_panelJackpotKingScoreB)
			{
				// The jackpot score uses the PanelSingleScore type, like the single score, but
				// loads PanelScore2LineB into its own cache.
				GameObject	gameObject = Utility.InstantiatePanel("UI/Game/Prefabs/PanelScore2LineB", m_tfAnchorBottom, Vector3.zero);

				if(null != gameObject)
				{
					m_panelJackpotKingScoreB = gameObject.GetComponent<PanelSingleScore>();
				}
			}
			
			return m_panelJackpotKingScoreB;
		}
	}
    
    private void Awake()
    {
        // Only the shared instance is registered here. Every panel and game object is created
        // later, by the first read of its getter.
        s_instance = this;
    }
}
