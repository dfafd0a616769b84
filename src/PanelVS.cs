/*
 * Runs the versus screen, from waiting for an opponent to the start or end of the match.
 * WaitPlayer shows your player and either the friend-response timer or the world map. JoinPlayer
 * shows the rival and stops that waiting panel. JoinPlayerComplete works out the real stake and
 * the pot, and PlayGame or LeaveGame sets the out animation and closes the panel. Init hides all
 * sub-panels and effects once per showing, guarded by m_isInit, which OnOut clears.
 */
using UnityEngine;

public class PanelVS : UIPopupPanel
{
    public PanelVSPlayer panelVSPlayerMy;
    public PanelVSPlayer panelVSPlayerRival;
    public PanelVSBettingPrice panelVSBettingPrice;
    public PanelVSWorldMap panelVSWorldMap;
    public PanelVSWaitingResponse panelVSWaitingResponse;

    public GameObject[] playGameEffects;

    /// <summary>
    /// Matched to chipEffects by position and searched in order; PlayGame shows the first effect
    /// whose value is at least the entry chip.
    /// </summary>
    public int[] chipEffectValues;
    public GameObject[] chipEffects;

    public string playGameAnimation;
    public string leaveGameAnimation;

    public Animation customInAnimationObject;
    public string customInAnimationName;

    /// <summary>
    /// Set by Init and cleared in OnOut, so the reset runs once for each time the panel is shown.
    /// </summary>
    bool m_isInit = false;

    protected override void OnUpdate()
    {
        
    }

    protected override void OnIn(bool isFirstCall)
    {
        Init();
        ActiveAnimation.Play(customInAnimationObject, customInAnimationName,AnimationOrTween.Direction.Forward);
    }

    protected override void OnOut()
    {
        m_isInit = false;
    }

    public void WaitPlayer()
    {
        Init();
        BowlingPlayer[] bowlingPlayers = BowlingPlayerManager.Instance.Players;
        foreach (BowlingPlayer bowlingPlayer in bowlingPlayers)
        {
            if (bowlingPlayer.IsMine)
            {
                panelVSPlayerMy.Play(bowlingPlayer);
            }
        }

        // A friend match shows the response timer; any other mode shows the world map.
        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends)
        {
            panelVSWaitingResponse.Play();
        }
        else
        {
            panelVSWorldMap.Play();
        }
    }

    public void JoinPlayer()
    {
        Init();
        BowlingPlayer[] bowlingPlayers = BowlingPlayerManager.Instance.Players;
        foreach (BowlingPlayer bowlingPlayer in bowlingPlayers)
        {
            if (bowlingPlayer.IsMine == false)
            {
                panelVSPlayerRival.Play(bowlingPlayer);
            }
        }

        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.PlayWithFriends)
        {
            panelVSWaitingResponse.Stop();
        }
        else
        {
            panelVSWorldMap.Stop();
        }
    }

    public void JoinPlayerComplete()
    {
        int bonusRate = BowlingGameSystem.Instance.CurrentGameBonusRate;
        long entryChip = StageManager.Instance.CurrentStageInfo.entryChip;

        // With a bonus rate the stake is multiplied, then lowered to the smallest chip count among
        // players who cannot afford it. Entry 100 at rate 2 gives 200; with players holding 150
        // and 500 chips the stake becomes 150.
        if (bonusRate != 0)
        {
            entryChip *= bonusRate;
            BowlingPlayer[] bowlingPlayers = BowlingPlayerManager.Instance.Players;

            long minChip = long.MaxValue;

            foreach (BowlingPlayer player in bowlingPlayers)
            {
                if (player.Chip < entryChip && minChip > player.Chip)
                {
                    minChip = player.Chip;
                }
            }

            // If every player can afford the multiplied stake, minChip stays at long.MaxValue and
            // the stake is kept.
            if (minChip != long.MaxValue)
            {
                entryChip = minChip;
            }
        }

        // The pot is the stake times the number of players; 150 with two players gives 300.
        long currentGameChip = entryChip * BowlingPlayerManager.Instance.Players.Length;
        // The 0.1 is added before the cast truncates, so a product just under a whole number does
        // not lose one; 300 × 0.9 gives 270.
        long currentGameWinChip = (long)(currentGameChip * StageManager.Instance.CurrentStageInfo.winChipPercent + 0.1f);

        BowlingGameSystem.Instance.SetCurrentGameChip(entryChip, currentGameChip, currentGameWinChip);

        panelVSPlayerMy.UpdateEntryChip(entryChip);
        panelVSPlayerRival.UpdateEntryChip(entryChip);
    }

    public void PlayGame()
    {
        Init();
        panelVSBettingPrice.Play();
        // Set before Out so the panel leaves with the play animation.
        outAnimationName = playGameAnimation;

        foreach (GameObject go in playGameEffects)
        {
            go.SetActive(true);
        }

        int icount = chipEffectValues.Length;
        panelVSPlayerMy.PlayGame();
        panelVSPlayerRival.PlayGame();
        long entryChip = BowlingGameSystem.Instance.CurrentGameEntryChip;
        // With values {100, 1000, 10000} and an entry of 500, only the second effect is shown. An
        // entry above every value shows none.
        for(int i=0; i<icount; ++i)
        {
            if (chipEffectValues[i] >= entryChip)
            {
                chipEffects[i].SetActive(true);
                break;
            }
        }
        Out();
    }

    public void LeaveGame()
    {
        outAnimationName = leaveGameAnimation;
        Out();
    }

    void Init()
    {
        if (m_isInit)
        {
            return;
        }
        foreach (GameObject go in playGameEffects)
        {
            go.SetActive(false);
        }

        foreach(GameObject go in chipEffects)
        {
            go.SetActive(false);
        }

        panelVSPlayerMy.SetActive(false);
        panelVSPlayerRival.SetActive(false);
        panelVSBettingPrice.SetActive(false);
        panelVSWorldMap.SetActive(false);
        panelVSWaitingResponse.SetActive(false);
        m_isInit = true;
        
    }

}
