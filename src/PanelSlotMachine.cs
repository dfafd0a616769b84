/*
 * Drives one slot machine round on screen, from the ready state through spinning, the reel stop
 * and a bonus roll, to the total payout. PlayReady arms the handle and spin options, whose
 * callbacks ask for 1 or 10 plays. PlaySlot sets the reels spinning, and PlayFixed stops them on a
 * given result. From there, callbacks and timed coroutines chain the phases: the reels stop,
 * OnSlotEnd starts the bonus roll, the bonus shows 1.5 seconds later, and the winnings panel plays
 * 1.0 second after that. When that panel ends, the stored result delegate is called, and each
 * phase change switches the effect objects.
 */
using System.Collections;
using UnityEngine;

public class PanelSlotMachine : UIPopupPanel
{
    /// <summary>
    /// Per-state effect settings. Each array is indexed by the integer value of
    /// PhaseMinigame.State, so it needs an entry for every state that is played.
    /// </summary>
    [System.Serializable]public class EffectObject
    {
        public GameObject gameObject;
        public Animation animationObject;
        public string[] stateAnimations;
        public string[] stateMaxChipAnimations;
        public bool[] stateActive;
    }

    public delegate void StartSlotDelegate(int playCount);
    public delegate void VoidDelegate();

    public GameObject btnClose;
    public GameObject handleGuide;
    public GameObject btnPayTable;
    public UILabel labelMaxChips;

    public EffectObject[] effectObjects;

    /// <summary>
    /// Current phase, kept so that a ticket type change can replay the effects for it.
    /// </summary>
    private PhaseMinigame.State m_state;
    private int m_ticketCount;
    private int m_bonus;
    private int m_defaultChip;
    private int m_finalChip;

    /// <summary>
    /// True when the ticket type is Ticket8; it makes Play prefer the max-chip animations.
    /// </summary>
    private bool m_isMaxTicket;

    private StartSlotDelegate m_startSlotDelegate;
    private VoidDelegate m_resultDelegate;

    public PanelSlotMachinePayTable panelSlotMachinePayTable { get { return PrefabManager.Instance.panelSlotMachinePayTable; } }

    public PanelSlotMachineBonus panelSlotMachineBonus;
    public PanelSlotMachineTotalWinning panelSlotMachineTotalWinning;
    public PanelSlotMachineHandle panelSlotMachineHandle;
    public PanelSlotMachineSlotLines panelSlotMachineSlotLines;
    public PanelSlotMachineSpinOption panelSlotMachineSpinOption;
    /// <summary>
    /// Invalid means no type has been applied yet, so the next UpdateTicketCount refreshes
    /// everything.
    /// </summary>
    private CommonDefine.SlotMachineTicketType m_lastTicketType = CommonDefine.SlotMachineTicketType.Invalid;
    public GameObject freeChanceObject;

    public CommonDefine.SlotMachineTicketType SpinOptionTicketType { get { return panelSlotMachineSpinOption.CurrentTicketType; } }

    void Awake()
    {
        panelSlotMachineTotalWinning.Stop();
        UIEventListener.Get(btnPayTable).onClick = OnClickFunction;
    }

    void OnEnable()
    {
        // Resetting to Invalid makes UpdateTicketCount refresh the effects, the handle and the max
        // label, unless GetTicketType itself returns Invalid.
        m_lastTicketType = CommonDefine.SlotMachineTicketType.Invalid;
        UpdateTicketCount();
    }

    /// <summary>
    /// Polls the ticket type on each update, so changes in free-play status or in the selected spin
    /// option show up without any event.
    /// </summary>
    protected override void OnUpdate()
    {
        UpdateTicketCount();
    }

    private void UpdateTicketCount()
    {
        CommonDefine.SlotMachineTicketType ticketType = GetTicketType();
        if (m_lastTicketType != ticketType)
        {
            m_lastTicketType = ticketType;
            m_isMaxTicket = ticketType == CommonDefine.SlotMachineTicketType.Ticket8;
            // Replays the current phase so the effects switch between normal and max-chip
            // animations.
            Play(m_state);
            panelSlotMachineHandle.ChangeTicketType(m_lastTicketType);

            long maxChip = SlotMachineInfoManager.Instance.GetBestPrize(ticketType);
            labelMaxChips.text = Localization.instance.Get("SlotMachine_Max", CommonDefine.NumberToString(maxChip, true));
        }
    }

    public void PlayReady(StartSlotDelegate startSlotDelegate)
    {
        // OnAutoSpin asks for 10 plays, while a full handle pull asks for 1 through
        // OnHandleStartSlot.
        panelSlotMachineSpinOption.Play(OnAutoSpin);
        PopupUI.Instance.CloseTouchDefence();
        freeChanceObject.SetActive(AccountManager.Instance.CanPlayFreeSlotMachine);
        m_startSlotDelegate = startSlotDelegate;
        panelSlotMachineBonus.PlayReady();
        panelSlotMachineHandle.Control(OnHandleDragStart, OnHandleDragStop, OnHandleStartSlot);
        // Halts any reel stop animation still running before the Ready effects play.
        panelSlotMachineSlotLines.StopNow();
        Play(PhaseMinigame.State.Ready);
    }

    public void PlaySlot()
    {
        panelSlotMachineBonus.PlayReady();
        panelSlotMachineHandle.StopControl();
        Play(PhaseMinigame.State.Slot);
        panelSlotMachineSlotLines.PlayLoop();
        // Touch defence is opened while the reels spin and closed again by PlayReady.
        PopupUI.Instance.OpenTouchDefence(0.0f);
    }

    public void PlayFixed(int slotId, int ticketCount, int bonus, int defaultChip, VoidDelegate resultDelegate)
    {
        m_ticketCount = ticketCount;
        m_bonus = bonus;
        // The final payout is the base chips times the bonus; for example, 100 chips with bonus 3
        // gives 300, which PlayResult shows.
        m_finalChip = defaultChip * bonus;
        m_defaultChip = defaultChip;
        m_resultDelegate = resultDelegate;
        // The values are stored first because the chain of callbacks and coroutines reads them
        // only after the reels stop.
        PlaySlotFixed(slotId);
    }

    private void PlaySlotFixed(int id)
    {
        panelSlotMachineSlotLines.Stop(id, OnSlotEnd);
    }

    private void PlayXSlot(int ticketCount, int bonus)
    {
        panelSlotMachineBonus.PlayXSlot(ticketCount);
        panelSlotMachineHandle.StopControl();
        Play(PhaseMinigame.State.XSlot);
        // XSlotAnim waits 1.5 seconds while the bonus label cycles, then reveals the real bonus.
        StartCoroutine(XSlotAnim());
    }

    private void PlayXSlotResult(int bonus)
    {
        panelSlotMachineBonus.PlayResult(bonus);
        panelSlotMachineHandle.StopControl();
        Play(PhaseMinigame.State.XSlotResult);
        StartCoroutine(XSlotResultAnim());
    }

    private void PlayResult(int defaultChip, int finalChip, int ticketCount, int bonus)
    {
        // OnResultEnd is passed as the callback, so the result delegate fires when the winnings
        // panel finishes.
        panelSlotMachineTotalWinning.Play(defaultChip, finalChip, ticketCount, bonus, OnResultEnd);
        panelSlotMachineHandle.StopControl();
        Play(PhaseMinigame.State.Result);
        
        string omChip = "chip";
        int level;
        level = AccountManager.Instance.Level;
        
        // Reports the ticket count, the currency name, the final chips and the account level
        // through OmSlot.
        OmniataManager.OmniataManager.Instance.OmSlot(ticketCount, omChip, finalChip, level);
    }

    public void Play(PhaseMinigame.State state)
    {
        // Stored before the effects play so that UpdateTicketCount can replay this phase later.
        m_state = state;
        foreach (EffectObject effect in effectObjects)
            Play(state, effect);
    }

    private void Play(PhaseMinigame.State state, EffectObject effectObject)
    {
        int stateId = (int)state;
        // An effect is shown only in phases where its flag is set, and it is hidden in all others.
        if( effectObject.stateActive[stateId] == true )
        {
            effectObject.gameObject.SetActive(true);
            if (effectObject.animationObject != null)
            {
                string animationName = string.Empty;
                // With the max ticket, a non-empty max-chip animation wins; otherwise the normal
                // one is used. If both are empty, the object stays active with whatever animation
                // it already had.
                if (m_isMaxTicket && string.IsNullOrEmpty(effectObject.stateMaxChipAnimations[stateId]) == false)
                    animationName = effectObject.stateMaxChipAnimations[stateId];
                else if (string.IsNullOrEmpty(effectObject.stateAnimations[stateId]) == false)
                    animationName = effectObject.stateAnimations[stateId];
                if (string.IsNullOrEmpty(animationName) == false)
                {
                    // Stopping first makes the clip restart from its beginning even if it is
                    // already playing.
                    effectObject.animationObject.Stop();
                    effectObject.animationObject.Play(animationName);
                }
            }
        }
        else
        {
            effectObject.gameObject.SetActive(false);
        }
    }

    private CommonDefine.SlotMachineTicketType GetTicketType()
    {
        // Free play takes priority over the selected spin option.
        if (AccountManager.Instance.CanPlayFreeSlotMachine == true)
            return CommonDefine.SlotMachineTicketType.Free;
        return SpinOptionTicketType;
    }

    private void OnHandleDragStart()
    {
        handleGuide.SetActive(false);
    }

    private void OnHandleDragStop()
    {
        handleGuide.SetActive(true);
    }

    private void OnHandleStartSlot()
    {
        if (m_startSlotDelegate != null)
            m_startSlotDelegate(1);
    }

    private void OnAutoSpin()
    {
        if (m_startSlotDelegate != null)
            m_startSlotDelegate(10);
    }

    private void OnSlotEnd()
    {
        PlayXSlot(m_ticketCount, m_bonus);
    }

    private void OnResultEnd()
    {
        // The delegate is cleared after one call, so a second end event does nothing.
        if (m_resultDelegate != null)
            m_resultDelegate();
        m_resultDelegate = null;
    }

    private void OnClickFunction(GameObject go)
    {
        if (btnPayTable == go)
            UIPopupPanelManager.PlayPopup(panelSlotMachinePayTable);
    }

    private IEnumerator XSlotAnim()
    {
        yield return new WaitForSeconds(1.5f);
        PlayXSlotResult(m_bonus);
    }

    private IEnumerator XSlotResultAnim()
    {
        // A pause on the revealed bonus before the winnings panel starts.
        yield return new WaitForSeconds(1.0f);
        PlayResult(m_defaultChip, m_finalChip, m_ticketCount, m_bonus);
    }
}
