/*
 * Shows one player's profile strip in the single-game HUD. Play fills in the name, level, chip
 * count, experience bar, country flag and win streak from a BowlingPlayer and keeps a reference to
 * that player. After that, Update polls the same player every frame: it applies the profile
 * texture once it appears and rewrites the chip label whenever the chip count changes. Clicking
 * the profile button opens the player's own profile popup.
 */
using UnityEngine;

public class PanelGameTopSinglePlayer : MonoBehaviour
{
    public UITexture	texProfile;
    public UILabel		labelName;
    public UILabel		labelLevel;
    public UISprite		spriteExp;

    public UITexture	texFlag;

    public UILabel		labelChip;

    public GameObject	winStreak;
    public UILabel		labelWinStreak;

	public GameObject	btnProfile;

	#region UI 수정 slide
	/// <summary>
	/// 수정일 : 20150127 / 국가대표
	/// </summary>
    public GameObject nationalPlayer = null;

	/// <summary>
	/// State set by Play and read every frame: the player being shown, whether its profile texture
	/// has been applied, and the chip count last written to the label.
	/// </summary>
	private	BowlingPlayer m_bowlingPlayer	= null;
	private	bool		  m_isLoadProfile	= false;
	private	long		  m_lastChip		= 0;
	#endregion
	
	void	Awake()
	{
		UIEventListener.Get( btnProfile ).onClick = OnClickFunction;
	}

	void	Update()
	{
		UpdateProfile();
		UpdateChip();
	}

	private	void	UpdateProfile()
	{
		// Applies the texture once; the flag stops it from being reassigned every frame after it
		// has loaded.
		if( !m_isLoadProfile && m_bowlingPlayer.ProfileTexture != null  )
		{
			texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
			m_isLoadProfile = true;
		}
	}

	private	void	UpdateChip()
    {
		if( m_lastChip != m_bowlingPlayer.Chip )
		{
			labelChip.text = Localization.instance.Get("Number", m_bowlingPlayer.Chip);
			m_lastChip = m_bowlingPlayer.Chip;
		}
	}

    public void Play(BowlingPlayer bowlingPlayer)
    {
		// Setting -1 makes the next Update rewrite the chip label. Clearing the flag lets a newly
		// loaded profile texture replace the default picture set below.
		m_lastChip			= -1;
		m_isLoadProfile		= false;
		m_bowlingPlayer		= bowlingPlayer;

        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();
        }
        else
        {
            texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();
        }

        labelName.text = bowlingPlayer.Name;
        labelLevel.text = bowlingPlayer.Level.ToString();

        labelChip.text = Localization.instance.Get("Number", bowlingPlayer.Chip);

        // Fill is Exp divided by MaxExp, clamped to 0..1; for example, 30 of 120 gives 0.25.
        spriteExp.fillAmount = Mathf.Clamp01( (float)bowlingPlayer.Exp / (float)bowlingPlayer.MaxExp );

        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture( bowlingPlayer.CountryCode );

        // The streak badge appears only from two wins in a row, but the number label is written in
        // every case.
        winStreak.SetActive(bowlingPlayer.CurrentWinStreak > 1);
        labelWinStreak.text = bowlingPlayer.CurrentWinStreak.ToString();

        #region UI 수정 slide
        if (nationalPlayer != null)
        {
			nationalPlayer.SetActive(false);
		}
        #endregion
    }

	public void Stop()
	{
	}

    private void OnClickFunction(GameObject go)
    {
        if (go == btnProfile)
        {
            PopupUI.Instance.OpenMyProfilePopup();
        }
    }
}
