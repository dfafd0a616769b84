/*
 * Displays one row of a ranking list from one of three sources: a current ranking entry via Play,
 * a friend via PlayFriendInfo, or a past-season entry via PlayLastRankInfo. Each Play method
 * stores its source and clears the other two, so the challenge button and the picture fetch in
 * OnEnable use whichever is set, checked in that order. m_isCallLoadPicture limits the picture
 * request to once per Play call. It is set early when the row is the player's own, which uses the
 * stored profile texture instead. Challenging closes the ranking popup and switches to the
 * play-with-friends stage select.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupTotalRankingSlot : MonoBehaviour {

	public GameObject BtnChallenge;
	
	public UILabel labelLevel;
	public UILabel labelTotalWinning;
	
	public UITexture texPicture;

	public UILabel labelRankNumber;
	public UILabel labelName;

	public UISprite SpriteMedal;
	public UITexture texFlag;

	/// <summary>
	/// Each Play method resets it; it is set once a picture request is made or the own texture is
	/// applied.
	/// </summary>
	bool					m_isCallLoadPicture ;

	CRankingUserData		m_RankInfo;
	FriendInfo				m_FriendInfo;
	CRankingUserHistory		m_LastRankInfo;

	PanelSingleRankFriendProfile m_panelProfile;

	void Awake() {

		if( null != BtnChallenge ){
			
			UIEventListener.Get(BtnChallenge).onClick = OnClickFunction;
		}
	}
	
	private void OnClickFunction( GameObject go ) {

		if( go == BtnChallenge ){
			PlayGameMatch();
		}
	}
	
	void PlayGameMatch() {

		// The three sources are tried in order; with none set no battle is readied, but the popup
		// still closes and the modes still change.
		if(m_RankInfo != null) {

			PlayWithFriendManager.Instance.ReadyFriendBattle( m_RankInfo.UserUID,
				m_RankInfo.UserPID,
				m_RankInfo.Nick,
				m_RankInfo.FacebookUID,
				m_RankInfo.CountryCode);
			
		}else if(m_FriendInfo != null) {

			PlayWithFriendManager.Instance.ReadyFriendBattle( m_FriendInfo.uid,
				m_FriendInfo.pid,
				m_FriendInfo.name,
				m_FriendInfo.facebookId,
				m_FriendInfo.countryCode);
			
		}
		else if( m_LastRankInfo != null ){
			PlayWithFriendManager.Instance.ReadyFriendBattle( m_LastRankInfo.UserUID,
			                                                 m_LastRankInfo.UserPID,
			                                                 m_LastRankInfo.Nick,
			                                                 m_LastRankInfo.FacebookUID,
			                                                 m_LastRankInfo.CountryCode);
		}

		PopupUI.Instance.ClosTotalRanking();

		GameManager.Instance.ChangeUIMode( CommonDefine.UIMode.Ranking_PlayWithFriends ) ;
		GameManager.Instance.ChangeGameMode( CommonDefine.GameMode.PlayWithFriends ) ;
		
		PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
	}

	void OnEnable(){
	
		// The picture fetch runs on enable, not in Play; the ranking popup calls Play before
		// activating a clone, so this fires right after with the new data.
		if( m_isCallLoadPicture ){
			return ;
		}

		m_isCallLoadPicture	= true ;

		if( null != m_RankInfo ) {
			
			if(string.IsNullOrEmpty(m_RankInfo.FacebookUID) == false) {

				// Entries without a Facebook id keep whatever texture the picture already shows.
				FacebookManager.Instance.GetUserProfileTexture( m_RankInfo.FacebookUID, OnUserProfileTextureDelegate);
			}

		}else if( null != m_FriendInfo ){

			if(string.IsNullOrEmpty(m_FriendInfo.facebookId) == false) {
	
				FacebookManager.Instance.GetUserProfileTexture( m_FriendInfo.facebookId, OnUserProfileTextureDelegate);
			}
		}
		else if( m_LastRankInfo != null ){
			
			if(string.IsNullOrEmpty(m_LastRankInfo.FacebookUID) == false) {
				
				FacebookManager.Instance.GetUserProfileTexture( m_LastRankInfo.FacebookUID, OnUserProfileTextureDelegate);
			}
		}
	}
	
	public void PlayFriendInfo(FriendInfo info) {
		
		// Clearing the flag and the other two sources lets the next enable fetch this friend's
		// picture.
		m_isCallLoadPicture = false;
		
		m_FriendInfo			= info;
		m_RankInfo				= null;
		m_LastRankInfo			= null;
		
		if(m_FriendInfo != null) {
			
			labelName.gameObject.SetActive(true);
			labelLevel.gameObject.SetActive(false);
			
			labelRankNumber.gameObject.SetActive(true);
			
			labelTotalWinning.gameObject.SetActive(true);
			
			SpriteMedal.gameObject.SetActive(false);
			
			labelName.text = m_FriendInfo.name;
		
			// Friends have no rank or win figures here, so both show a dash and the level label is
			// hidden.
			labelRankNumber.text = "-";
		
			labelTotalWinning.text = "-";
		
			if( null != BtnChallenge ){
				
				BtnChallenge.SetActive(true);
			}
			if( null != texFlag ){
				
				texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.countryCode);
			}

			// For the player's own entry the stored profile texture is used, and the flag blocks a
			// fetch.
			if(m_FriendInfo.pid == AccountManager.Instance.PID) {

				m_isCallLoadPicture	= true ;

				texPicture.mainTexture	= AccountManager.Instance.ProfileTexture;
			}
		}
	}

	public void PlayLastRankInfo(CRankingUserHistory info) {


		m_isCallLoadPicture = false;
		
		m_LastRankInfo	= info;
		m_RankInfo			= null;
		m_FriendInfo		= null;


		if(info != null){

			if(info.UserPID == AccountManager.Instance.PID) {
				
				if( null != BtnChallenge ){
					
					BtnChallenge.SetActive(false);
				}

				m_isCallLoadPicture = true;
				
				texPicture.mainTexture	= AccountManager.Instance.ProfileTexture;
				
			}else {
				
				if( null != BtnChallenge ){
					
					BtnChallenge.SetActive(true);
				}
			}

			labelName.gameObject.SetActive(true);
			
			labelTotalWinning.gameObject.SetActive(true);

			if( null != texFlag ){
				
				texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
			}

			labelLevel.gameObject.SetActive(true);
			
			labelName.text	= UIUtility.SetLabelTextPossible( labelName, info.Nick , info.UserUID );

			// Ranks 1 to 3 show a medal sprite instead of the number; any other value, including 0
			// or negative, is printed as is.
			if(info.Ranking == 1) {
				
				labelRankNumber.gameObject.SetActive(false);
				
				SpriteMedal.gameObject.SetActive(true);
				
				SpriteMedal.spriteName = "MedalGold";
				
				
			}else if(info.Ranking == 2) {
				
				labelRankNumber.gameObject.SetActive(false);
				
				SpriteMedal.gameObject.SetActive(true);
				
				SpriteMedal.spriteName = "MedalSilver";
				
			}else if(info.Ranking == 3) {
				
				labelRankNumber.gameObject.SetActive(false);
				
				SpriteMedal.gameObject.SetActive(true);
				
				SpriteMedal.spriteName = "MedalBronze";
				
			}else {
				
				SpriteMedal.gameObject.SetActive(false);

				labelRankNumber.gameObject.SetActive(true);

				labelRankNumber.text = info.Ranking.ToString() ;
			}
			
			// The winnings label shows the score, cast to float for formatting.
			labelTotalWinning.text = CommonDefine.NumberToString( (float)info.Score, true) ;

			labelLevel.text = info.i16Level.ToString();

		}

	}
	
	public void Play(CRankingUserData info) {
		
		m_isCallLoadPicture = false;
		
		m_RankInfo			= info;
		m_FriendInfo		= null;
		m_LastRankInfo		= null;
		
		// A null entry shows the player's own account, with dashes for rank and winnings and no
		// challenge button.
		if(info == null) {

			labelName.gameObject.SetActive(true);
			labelLevel.gameObject.SetActive(true);
			
			labelRankNumber.gameObject.SetActive(true);
			
			labelTotalWinning.gameObject.SetActive(true);
			
			SpriteMedal.gameObject.SetActive(false);

			labelName.text = AccountManager.Instance.Name ;
			labelLevel.text = AccountManager.Instance.Level.ToString();
			
			labelRankNumber.text = "-";
			
			labelTotalWinning.text = "-";
			
			if( null != BtnChallenge ){
				
				BtnChallenge.SetActive(false);
			}
			
			if( null != texFlag ){
				
				texFlag.mainTexture =  AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
			}
			
			
		}else {
			
			if(info.UserPID == AccountManager.Instance.PID) {
				
				if( null != BtnChallenge ){
					
					BtnChallenge.SetActive(false);
				}

				m_isCallLoadPicture = true;
				
				texPicture.mainTexture	= AccountManager.Instance.ProfileTexture;
				
			}else {
				
				if( null != BtnChallenge ){

					BtnChallenge.SetActive(true);
				}
			}

			labelName.gameObject.SetActive(true);
			
			labelTotalWinning.gameObject.SetActive(true);
			
			if( null != texFlag ){
				
				texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
			}

			labelLevel.gameObject.SetActive(true);
			
			labelName.text	= UIUtility.SetLabelTextPossible( labelName, info.Nick , info.UserUID );
			
			if(info.Ranking == 1) {
				
				labelRankNumber.gameObject.SetActive(false);
				
				SpriteMedal.gameObject.SetActive(true);
				
				SpriteMedal.spriteName = "MedalGold";
				
				
			}else if(info.Ranking == 2) {
				
				labelRankNumber.gameObject.SetActive(false);
				
				SpriteMedal.gameObject.SetActive(true);
				
				SpriteMedal.spriteName = "MedalSilver";
				
			}else if(info.Ranking == 3) {
				
				labelRankNumber.gameObject.SetActive(false);
				
				SpriteMedal.gameObject.SetActive(true);
				
				SpriteMedal.spriteName = "MedalBronze";
				
			}else {
				
				SpriteMedal.gameObject.SetActive(false);
				
				labelRankNumber.gameObject.SetActive(true);
				
				// Unlike past-season rows, a rank of 0 or below shows a dash here.
				if(0 >= info.Ranking) {
					
					labelRankNumber.text = "-";
					
				}else {
					
					labelRankNumber.text = info.Ranking.ToString();
				}
			}
			
			// The score is shown only when the win count is above 0, so TotalWin 0 with score 500
			// shows a dash.
			if(0 >= info.TotalWin) {
				
				labelTotalWinning.text = "-";
				
			}else {
				
				labelTotalWinning.text = CommonDefine.NumberToString( info.Score, true) ;
			}
			
			labelLevel.text = info.Level.ToString();
		}
	}

	/// <summary>
	/// A failed fetch leaves the current picture; the null check covers an unassigned texture
	/// field.
	/// </summary>
	void OnUserProfileTextureDelegate(bool success, Texture2D texture) {

		if( success ){
			if( texPicture != null )
				texPicture.mainTexture	= texture;
		}
	}
}
