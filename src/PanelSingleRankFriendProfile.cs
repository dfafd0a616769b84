/*
 * Shows another player's ranking profile, which SetData stores; when the panel comes in, the
 * profile, rank and season sections are filled from it. The match button starts a friend battle
 * with that player and moves the menu to stage selection.
 */
using UnityEngine;
using MelmeRen;

public class PanelSingleRankFriendProfile : UIPopupPanel 
{
	public UITexture texFlag;
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UILabel labelGameId;
	public UILabel labelFacebookId;
	public GameObject spriteGoldMedal;
	public GameObject spriteSilverMedal;
	public GameObject spriteBronzeMedal;
	public UILabel labelRankNumber;
	public UILabel labelNoRankNumber;
	public UILabel labelPlayerStat;
	public GameObject btnGameMatch;
	
	/// <summary>
	/// Must be set through SetData before the panel comes in, because OnIn reads it in all three
	/// update steps.
	/// </summary>
	private CRankingUserData m_data;
	
	void Awake()
	{
		UIEventListener.Get(btnGameMatch).onClick	= OnClickFunction;
	}
	
	protected override void OnIn(bool isFirstCall)
	{
		UpdateProfile();
		UpdateRanking();
		UpdateSeasonStats();
	}
	
	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		// The texture arrives later through a callback, so this also checks that the texture
		// widget still exists.
		if (success && texProfile != null)
		{
			texProfile.mainTexture = texture;
		}
	}
	
	public void SetData(CRankingUserData data)
	{
		m_data = data;
	}
	
	void UpdateProfile()
	{
		// The default picture is shown first and is replaced only if a Facebook picture is
		// requested and arrives successfully.
		texProfile.mainTexture	= AccountInfoManager.Instance.DefaultProfileTexture;
		if (!string.IsNullOrEmpty(m_data.FacebookUID))
		{
			FacebookManager.Instance.GetUserProfileTexture(m_data.FacebookUID, OnUserProfileTextureDelegate);
		}
		
		labelLevel.text					= m_data.Level.ToString();
		// Maximum experience comes from the player's own level. For example, 45 experience of 180
		// gives a fill of 0.25.
		spriteExp.fillAmount			= Mathf.Clamp01((float)m_data.Exp / (float)AccountInfoManager.Instance.GetLevelMaxExp(m_data.Level));
		labelGameId.text				= Localization.instance.Get("PopupFriendProfile_GameID", m_data.Nick);
		texFlag.mainTexture				= AccountInfoManager.LoadFlagTexture(m_data.CountryCode);
	}
	
	void UpdateRanking()
	{
		spriteGoldMedal.SetActive(m_data.Ranking == 1);
		spriteSilverMedal.SetActive(m_data.Ranking == 2);
		spriteBronzeMedal.SetActive(m_data.Ranking == 3);

		// Ranks 1 to 3 show a medal and the special label. Every other rank shows the plain label;
		// both labels get the same text.
		bool special = m_data.Ranking == 1 || m_data.Ranking == 2 || m_data.Ranking == 3;
		
		labelRankNumber.gameObject.SetActive(special);
		labelRankNumber.text = CommonDefine.NumberToRankString(m_data.Ranking);
		
		labelNoRankNumber.gameObject.SetActive(!special);
		labelNoRankNumber.text = CommonDefine.NumberToRankString(m_data.Ranking);
	}
	
	void UpdateSeasonStats()
	{
		labelPlayerStat.text = Localization.instance.Get("PopupFriendProfile_SingleRank_SeasonStat", m_data.Score, m_data.TotalGame);
	}
	
    void PlayGameMatch()
    {
    	// The battle is set up first, then this panel and the league rank popup close. UI mode and
    	// game mode are switched before the main menu moves to stage select.
    	PlayWithFriendManager.Instance.ReadyFriendBattle(m_data.UserUID, m_data.UserPID, m_data.Nick, m_data.FacebookUID, m_data.CountryCode);
    	Out();
    	PopupUI.Instance.CloseLeagueRank();
        
        GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
    	GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
        
    	PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
    }
    
    void OnClickFunction(GameObject go)
    {
        if (go == btnGameMatch)
        {
            PlayGameMatch();
        }
    }
}
