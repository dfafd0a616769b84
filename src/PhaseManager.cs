/*
 * Runs the game as a set of phases, keeping one phase component active at a time and switching
 * between them on request. Awake publishes the singleton. Start finds each phase component in the
 * scene, registers it by its enum value, initializes it and hides it, then enters Initialize.
 * ChangePhase leaves the old phase, closes open overlay UI, toggles the in-game object root,
 * enters the new phase and notifies the loaded stage. It then applies the phase's BGM and back
 * panel from the inspector table. m_lastBGMClip and m_lastPanelBackPanel remember what is applied,
 * so a change only swaps what differs.
 */
using UnityEngine;
using System.Collections.Generic;

public class PhaseManager : MonoBehaviour
{
    /// <summary>
    /// Inspector table of per-phase BGM and back panel; the first entry whose phase matches wins,
    /// and a phase with no entry gets neither.
    /// </summary>
    public PhaseManager.PhaseInfo[] phaseInfo;

    /// <summary>
    /// Kept active only while IsIngamePhase is true for the current phase; may be left unassigned.
    /// </summary>
    public GameObject ingameObjectRoot;

	public Camera m_Panel3DCamera = null;

    /// <summary>
    /// Filled once by InitPhase; a key registered twice keeps its first component.
    /// </summary>
    Dictionary<CommonDefine.Phase, PhaseBase> m_dictPhase = new Dictionary<CommonDefine.Phase, PhaseBase>();

    /// <summary>
    /// Holds None until the second ChangePhase, since it copies m_currentPhase before each switch.
    /// </summary>
    CommonDefine.Phase m_lastPhase = CommonDefine.Phase.None;

    CommonDefine.Phase m_currentPhase = CommonDefine.Phase.None;

    /// <summary>
    /// The back panel shown now; PlayPhaseInfo compares against it to decide whether to swap
    /// panels.
    /// </summary>
    UIPopupPanel m_lastPanelBackPanel = null;

    AudioClip m_lastBGMClip = null;
    /// <summary>
    /// Volume captured by BGMMute(true) and reapplied by BGMMute(false).
    /// </summary>
    float m_lastMuteVolume = 0f;

    //---------------------------------------------------------
    static PhaseManager s_instance = null;

    /// <summary>
    /// Null until this component's Awake has run.
    /// </summary>
    public static PhaseManager Instance
    {
        get
        {
            return s_instance;
        }
    }

	/// <summary>
	/// Returns the CheckAge on this object, adding one on first access so later reads reuse the
	/// same component.
	/// </summary>
	public CheckAge _CheckAge
	{
		get 
		{
			CheckAge _ = GetComponent<CheckAge>();
            if (null == _)
            {
                return gameObject.AddComponent<CheckAge>();
            }
            
			return _;
		}
	}

    void Awake()
    {
        s_instance = this;
    }

    void Start()
    {
        InitPhase();

        StartGame();
    }

    /// <summary>
    /// FindObjectOfType returns the first loaded active object of that type or null, and the
    /// as-cast keeps the typed reference.
    /// </summary>
    void InitPhase()
    {
        RegisterPhase(CommonDefine.Phase.Initialize, FindObjectOfType(typeof(PhaseInitialize)) as PhaseInitialize);
        RegisterPhase(CommonDefine.Phase.CI, FindObjectOfType(typeof(PhaseCI)) as PhaseCI);
        RegisterPhase(CommonDefine.Phase.Title, FindObjectOfType(typeof(PhaseTitle)) as PhaseTitle);
        RegisterPhase(CommonDefine.Phase.Mainmenu, FindObjectOfType(typeof(PhaseMainmenu)) as PhaseMainmenu);
        RegisterPhase(CommonDefine.Phase.GameReady, FindObjectOfType(typeof(PhaseGameReady)) as PhaseGameReady);
        RegisterPhase(CommonDefine.Phase.Game, FindObjectOfType(typeof(PhaseGame)) as PhaseGame);
        RegisterPhase(CommonDefine.Phase.GameResult, FindObjectOfType(typeof(PhaseGameResult)) as PhaseGameResult);
        RegisterPhase(CommonDefine.Phase.SingleGameReady, FindObjectOfType(typeof(PhaseSingleGameReady)) as PhaseSingleGameReady);
		RegisterPhase(CommonDefine.Phase.SingleGame, FindObjectOfType(typeof(PhaseSingleGame)) as PhaseSingleGame);
        RegisterPhase(CommonDefine.Phase.SingleGameResult, FindObjectOfType(typeof(PhaseSingleGameResult)) as PhaseSingleGameResult);
        RegisterPhase(CommonDefine.Phase.Minigame, FindObjectOfType(typeof(PhaseMinigame)) as PhaseMinigame);
        RegisterPhase(CommonDefine.Phase.MinigameRullet, FindObjectOfType(typeof(PhaseMinigameRullet)) as PhaseMinigameRullet);
        RegisterPhase(CommonDefine.Phase.MinigameHighLow, FindObjectOfType(typeof(PhaseMinigameHighLow)) as PhaseMinigameHighLow);

        RegisterPhase(CommonDefine.Phase.OfflineGame, FindObjectOfType(typeof(PhaseOfflineGame)) as PhaseOfflineGame);
        RegisterPhase(CommonDefine.Phase.OfflineGameReady, FindObjectOfType(typeof(PhaseOfflineGameReady)) as PhaseOfflineGameReady);
        RegisterPhase(CommonDefine.Phase.OfflineGameResult, FindObjectOfType(typeof(PhaseOfflineGameResult)) as PhaseOfflineGameResult);

        RegisterPhase(CommonDefine.Phase.MinigameJackpotKing, FindObjectOfType(typeof(PhaseMinigameJackpotKing)) as PhaseMinigameJackpotKing);
        RegisterPhase(CommonDefine.Phase.MinigameJackpotKingReady, FindObjectOfType(typeof(PhaseMinigameJackpotKingReady)) as PhaseMinigameJackpotKingReady);
        RegisterPhase(CommonDefine.Phase.MinigameJackpotKingResult, FindObjectOfType(typeof(PhaseMinigameJackpotKingResult)) as PhaseMinigameJackpotKingResult);
    }

    /// <summary>
    /// Duplicate keys are ignored; a newly registered phase is hidden at once so only ChangePhase
    /// shows it.
    /// </summary>
    void RegisterPhase(CommonDefine.Phase phase, PhaseBase phaseBase)
    {
        if (m_dictPhase.ContainsKey(phase))
        {
            return;
        }

        m_dictPhase.Add(phase, phaseBase);
        phaseBase.SetActive(false);
    }

    /// <summary>
    /// Every phase is initialized while hidden before any is entered; m_currentPhase is still None
    /// here, so ChangePhase finds nothing to leave.
    /// </summary>
    void StartGame()
    {
        foreach (PhaseBase phase in m_dictPhase.Values)
        {
            phase.Init();
            phase.SetActive(false);
        }

        ChangePhase(CommonDefine.Phase.Initialize);
    }

    /// <summary>
    /// Returns null for None or any phase not registered, which ChangePhase uses to skip leaving.
    /// </summary>
    PhaseBase GetPhaseBase(CommonDefine.Phase phase)
    {
        if (m_dictPhase.ContainsKey(phase) == false)
        {
            return null;
        }

        return m_dictPhase[phase];
    }

    /// <summary>
    /// With the same clip in two phases the music keeps playing without restarting. Removing a back
    /// panel re-shows the stage object; showing one hides it, except for GameResult. Example: from
    /// a phase with panel A to GameResult with panel B, A.OutNow runs, the stage is shown, B.In
    /// runs and the stage stays visible.
    /// </summary>
    void PlayPhaseInfo(CommonDefine.Phase phase)
    {
        AudioClip bgmAudioClip = null;
        UIPopupPanel backPanel = null;

        foreach (PhaseInfo info in phaseInfo)
        {
            if (info.phase == phase)
            {
                bgmAudioClip = info.bgmAudioClip;
                backPanel = info.backPanel;

                break;
            }
        }

        // The old BGM is stopped only if it is still playing, and m_lastBGMClip becomes null for a
        // phase without music.
        if (m_lastBGMClip != bgmAudioClip)
        {
            if (m_lastBGMClip != null)
            {
                if (AudioManager.Instance.IsPlaying(m_lastBGMClip))
                {
                    AudioManager.Instance.StopOutgameBGM();
                }
            }

            if (bgmAudioClip != null)
            {
                AudioManager.Instance.PlayOutgameBGMClip(bgmAudioClip, true);
            }

            m_lastBGMClip = bgmAudioClip;
        }

        if (m_lastPanelBackPanel != backPanel)
        {
            if (m_lastPanelBackPanel != null)
            {
                m_lastPanelBackPanel.OutNow();

                BowlingStageObject currentStageObject = StageLoader.Instance.CurrentStageObject;
                if (currentStageObject != null)
                {
                    currentStageObject.SetActive(true);
                }
            }

            if (backPanel != null)
            {
                backPanel.In();

                if (phase != CommonDefine.Phase.GameResult)
                {
                    BowlingStageObject currentStageObject = StageLoader.Instance.CurrentStageObject;
                    if (currentStageObject != null)
                    {
                        currentStageObject.SetActive(false);
                    }
                }
            }

            m_lastPanelBackPanel = backPanel;
        }
    }

    /// <summary>
    /// Minigame, MinigameRullet, MinigameHighLow and the menu phases return false, so
    /// ingameObjectRoot is hidden for them.
    /// </summary>
    bool IsIngamePhase(CommonDefine.Phase phase)
    {
        switch (phase)
        {
            case CommonDefine.Phase.GameReady:
            case CommonDefine.Phase.Game:
            case CommonDefine.Phase.GameResult:
            case CommonDefine.Phase.SingleGameReady:
			case CommonDefine.Phase.SingleGame:
            case CommonDefine.Phase.SingleGameResult:
            case CommonDefine.Phase.OfflineGame:
            case CommonDefine.Phase.OfflineGameReady:
            case CommonDefine.Phase.OfflineGameResult:
            case CommonDefine.Phase.MinigameJackpotKing:
            case CommonDefine.Phase.MinigameJackpotKingReady:
            case CommonDefine.Phase.MinigameJackpotKingResult:
                return true;
        }

        return false;

    }

    //---------------------------------------------------------
    public void ChangePhase(CommonDefine.Phase phase)
    {
        // Leave runs before the old phase is hidden, and changing to the current phase leaves and
        // re-enters it.
        PhaseBase lastPhaseBase = GetPhaseBase(m_currentPhase);
        if (lastPhaseBase != null)
        {
            lastPhaseBase.Leave();
            lastPhaseBase.SetActive(false);
        }

        // Shop, profile and friends overlays close before the generic popup sweep, so each closes
        // through its own path first.
        if (ShopUI.Instance.IsOpenShop)
        {
            ShopUI.Instance.CloseAll();
        }

        PopupUI.Instance.CloseProfilePopup();

        if (PlayWithFriendsUI.Instance.IsOpen)
        {
            PlayWithFriendsUI.Instance.Close();
        }

        UIPopupPanelManager.CloseAll();

        m_lastPhase = m_currentPhase;
        m_currentPhase = phase;

		// The in-game root is toggled before Enter, so the entering phase already sees the right
		// objects active or inactive.
		if (null != ingameObjectRoot)
		{
			ingameObjectRoot.SetActive(IsIngamePhase(phase));
		}

        PhaseBase currentPhaseBase = GetPhaseBase(phase);
        currentPhaseBase.SetActive(true);
        currentPhaseBase.Enter();

        // The stage hears of the change after the phase has entered.
        BowlingStageObject currentStageObject = StageLoader.Instance.CurrentStageObject;
        if (currentStageObject != null)
        {
            currentStageObject.OnPhaseChange(phase);
        }

        // BGM and back panel are applied last, after the phase and the stage have updated.
        PlayPhaseInfo(phase);

        // Forces a full garbage collection on every phase change.
        System.GC.Collect();
    }


    /// <summary>
    /// Does nothing unless the tracked BGM clip is playing. Muting stores the current volume and
    /// sets it to 0; unmuting reapplies the stored value.
    /// </summary>
    public void BGMMute(bool isMute)
    {
        if (AudioManager.Instance.IsPlaying(m_lastBGMClip) == false)
        {
            return;
        }

        if (isMute)
        {
            m_lastMuteVolume = AudioManager.Instance.GetVolume(m_lastBGMClip);
            AudioManager.Instance.SetVolume(m_lastBGMClip, 0f);
        }
        else
        {
            AudioManager.Instance.SetVolume(m_lastBGMClip, m_lastMuteVolume);
        }
    }




    public CommonDefine.Phase CurrentPhase
    {
        get { return m_currentPhase; }
    }
    public CommonDefine.Phase LastPhase
    {
        get { return m_lastPhase; }
    }
    /// <summary>
    /// 0 when the current phase has no registered component, such as None before the first change.
    /// </summary>
    public int CurrentPhaseCount
    {
        get
        {
            PhaseBase currentPhaseBase = GetPhaseBase(m_currentPhase);
            if (currentPhaseBase == null)
            {
                return 0;
            }

            return currentPhaseBase.PhaseCount;
        }
    }

    /// <summary>
    /// Serializable so phaseInfo entries can be edited in the inspector.
    /// </summary>
    [System.Serializable]
    public class PhaseInfo
    {
        public CommonDefine.Phase phase;

        public AudioClip bgmAudioClip;

        public UIPopupPanel backPanel;
    }
}
