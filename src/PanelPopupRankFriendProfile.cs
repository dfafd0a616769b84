/*
 * Shows another player's ranking profile from the CRankingUserData given to SetData. SetData must
 * run before the popup opens, because every OnIn step reads m_data. The portrait starts as the
 * default texture and is replaced only if a Facebook picture loads. The game-match button appears
 * only for other players; it readies a friend battle, closes this popup and the league ranking,
 * and sends the main menu to stage select in friend-play mode.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupRankFriendProfile : UIPopupPanel
{
	public UITexture texFlag;
	public UITexture texProfile;
	public UILabel labelLevel;
	public UISprite spriteExp;
	public UILabel labelGameId;
	public UILabel labelFacebookId;

	public UISprite spriteTier;
	public UILabel labelRankNumber;

	public UILabel labelPlayerStat;
	public UILabel labelWinStreak;
	public UILabel label1on1Stat;

	public GameObject btnGameMatch;

	private CRankingUserData m_data;

	void Awake()
	{
		UIEventListener.Get(btnGameMatch).onClick = OnClickFunction;
	}

	protected override void OnIn (bool isFirstCall)
	{
		UpdateProfile();
		UpdatePlayerStat();
		Update1on1Stat();
		UpdateGameMatch();
	}

	void OnUserProfileTextureDelegate(bool success, Texture2D texture)
	{
		if(success)
		{
			// The null check covers the texture being destroyed before the async picture arrives;
			// a failed load keeps the default.
			if(texProfile != null)
				texProfile.mainTexture = texture;
		}
	}

	public void SetData(CRankingUserData data)
	{
		m_data = data;
	}

	void UpdateProfile()
	{
		// 기본이미지
		texProfile.mainTexture = AccountInfoManager.Instance.DefaultProfileTexture;

		if(string.IsNullOrEmpty(m_data.FacebookUID) == false)
		{
			FacebookManager.Instance.GetUserProfileTexture(m_data.FacebookUID, OnUserProfileTextureDelegate);
		}

		// 레벨
		labelLevel.text = m_data.Level.ToString();

		// 현재
		spriteExp.fillAmount = Mathf.Clamp01((float)m_data.Exp / (float)AccountInfoManager.Instance.GetLevelMaxExp(m_data.Level));

		// id
		labelGameId.text = Localization.instance.Get("PopupFriendProfile_GameID",
		                                             UIUtility.SetLabelTextPossible(labelGameId, m_data.Nick, m_data.UserUID));
		
		// 국기
		texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_data.CountryCode);

		// 랭킹 관련
		spriteTier.gameObject.SetActive(true);
		// The rank number is shown only for Tier 1, though its text is set either way.
		labelRankNumber.gameObject.SetActive(m_data.Tier == 1);
		labelRankNumber.text = CommonDefine.NumberToRankString(m_data.Ranking);
	}

	void UpdatePlayerStat()
	{
		// 승률
		int winRate = 0;
		if(m_data.TotalGame != 0)
		{
			// The win rate is truncated to a whole percent: 2 wins in 3 games gives 66. With zero
			// games it stays 0, which avoids dividing by zero.
			winRate = (int)((float)m_data.TotalWin / (float)m_data.TotalGame * 100.0f);
		}
		labelPlayerStat.text = Localization.instance.Get("PopupFriendProfile_PlayerStat", m_data.TotalWin, m_data.TotalGame, winRate);

		// 최고 승수
		labelWinStreak.text = m_data.TopWinStreak.ToString();
	}

	void Update1on1Stat()
	{
		label1on1Stat.text = Localization.instance.Get ("PopupFriendProfile_1on1Stat", m_data.Score);
	}

	void UpdateGameMatch()
	{
		// Hidden on the player's own profile, so the player cannot challenge themselves.
		btnGameMatch.SetActive(m_data.UserUID != AccountManager.Instance.UID);
	}

	void PlayGameMatch()
	{
		PlayWithFriendManager.Instance.ReadyFriendBattle(m_data.UserUID, m_data.UserPID, m_data.Nick, m_data.FacebookUID, m_data.CountryCode);
		Out ();

		// 리그 닫기
		PopupUI.Instance.CloseLeagueRank();

		// Both the UI mode and the game mode are set to friend play before the main menu moves to
		// stage select.
		GameManager.Instance.ChangeUIMode(CommonDefine.UIMode.PlayWithFriends);
		GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);

		PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
	}

	void OnClickFunction(GameObject go)
	{
		if(go == btnGameMatch)
		{
			PlayGameMatch();
		}

    }

}
