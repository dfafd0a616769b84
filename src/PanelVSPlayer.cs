/*
 * Shows one player's card on the versus screen: name, level, flag, win streak and stake. Play
 * fills the card with the default profile picture, and Update then polls the player until the real
 * picture is there. UpdateEntryChip picks a normal or a long label by the length of the formatted
 * stake. PlayGame later counts the chosen label down to zero.
 */
using UnityEngine;
using System;

public class PanelVSPlayer : MonoBehaviourObject
{
    private const int entryChipLongLabelLength = 9;
    private const float chipAnimStartTime = 1.2f;
    private const float chipAnimEndTime = 2.42f;

    public UITexture texProfile;
    public UILabel labelName;
    public UILabel labelLevel;

    public UITexture texPhoto;
    public UITexture texFlag;

    public UILabel labelEntryChip;
    public UILabel labelEntryChipLong;
    public GameObject winStreak;
    public UILabel labelWinStreak;
    public GameObject nationalPlayer;

    public string inAnimation;

    /// <summary>
    /// Reset by Play; Update swaps in the player's picture on the first frame it is not null, then
    /// stops checking.
    /// </summary>
    bool m_isLoadProfile = false;
    long m_entryChip;
    /// <summary>
    /// The label chosen by UpdateEntryChip; PlayGame animates this one and leaves the other label
    /// empty.
    /// </summary>
    UILabel m_currentLabel;
    BowlingPlayer m_bowlingPlayer;
    void Update()
    {
        if( m_isLoadProfile == false && m_bowlingPlayer.ProfileTexture != null)
        {
            texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
            m_isLoadProfile = true;
        }
    }
    public void Play(BowlingPlayer player)
    {
        SetActive(true);
        m_bowlingPlayer = player;
        labelName.text = UIUtility.SetLabelTextPossible(labelName, player.Name, player.UID);
        labelLevel.text = player.Level.ToString();
        texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();

        // The streak badge shows only from two wins in a row, but its label is filled either way.
        winStreak.SetActive(player.CurrentWinStreak > 1);
        labelWinStreak.text = player.CurrentWinStreak.ToString();
        // Shows the stage's base stake; PanelVS later calls UpdateEntryChip again with the
        // adjusted stake.
        UpdateEntryChip(StageManager.Instance.CurrentStageInfo.entryChip);

        if (string.IsNullOrEmpty(inAnimation) == false && _animation != null)
        {
            _animation.Play(inAnimation);
        }
        
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(player.CountryCode);

        if (nationalPlayer != null)
        {
            nationalPlayer.SetActive(false);
        }

        m_isLoadProfile = false;

    }

    public void PlayGame()
    {
        // Counts from the stored stake down to 0 with this class's timing constants.
        StartCoroutine(UIUtility.ChipLabelAnim(m_currentLabel, chipAnimStartTime, chipAnimEndTime, m_entryChip, 0, true));
    }

    public void Stop()
    {
        SetActive(false);
    }

    public void UpdateEntryChip(long entryChip)
    {
        m_entryChip = entryChip;

        String entryChipText = Localization.instance.Get("Number", m_entryChip);
        // A formatted stake of nine characters or more goes to the long label; shorter text goes
        // to the normal label, and the unused label is cleared.
        if (entryChipText.Length >= entryChipLongLabelLength)
        {
            labelEntryChipLong.text = entryChipText;
            labelEntryChip.text = string.Empty;
            m_currentLabel = labelEntryChipLong;
        }
        else
        {
            labelEntryChipLong.text = string.Empty;
            labelEntryChip.text = entryChipText;
            m_currentLabel = labelEntryChip;
        }
    }

}
