/*
 * Fills one jackpot-king ranking slot with either the local player's data or the current top
 * ranker's data, reading both from singletons when Play is called. SetName decides whether the
 * slot shows a single name label or a grouped top-ranker display with a count of the other
 * rankers. The top ranker's profile picture is requested by Facebook UID, so
 * OnUserProfileTextureDelegate may replace the texture after Play has returned.
 */
using UnityEngine;

public class PanelJackpotKingSlot : MonoBehaviour 
{
	public GameObject goManyTopRaker;
	public UILabel labelManyTopRaker;
	public UILabel labelManyTopRakerName;

	public UILabel labelName;
	public UILabel labelPoint;
	public UILabel labelRound;

	public UILabel labelLevel;
	public UITexture texPicture;
	public UITexture texFlag;

	void Awake()
	{

	}

	/// <summary>
	/// When bIsMine is true, the top-ranker flags still go to SetName, so the player's own row can
	/// use the grouped display. When bIsMine and bTopRanker are both false, nothing in the slot is
	/// changed.
	/// </summary>
	public void Play(bool bIsMine, bool bTopRanker, int nTotalTopRankerCnt) 
	{

		if(bIsMine)
		{
			SetName(AccountManager.Instance.Name, bTopRanker, nTotalTopRankerCnt);

            labelLevel.text = AccountManager.Instance.Level.ToString();

			// texFlag is optional; the null check lets slot layouts without a flag use the same
			// code.
			if(null != texFlag)
			{				
				texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(AccountManager.Instance.CountryCode);
			}
			
			texPicture.mainTexture = AccountManager.Instance.ProfileTexture;

			labelPoint.text = JackpotKingUI.Instance.i16MyBestScore.ToString();
			labelRound.text = JackpotKingUI.Instance.i16MyPlayCnt.ToString();
		}
		else if(bTopRanker)
		{
			SetName(JackpotKingUI.Instance.cTopRankInfo.cTopRanker.strName, bTopRanker, nTotalTopRankerCnt);

			labelLevel.text = JackpotKingUI.Instance.cTopRankInfo.cTopRanker.i16Level.ToString();

			if(null != texFlag)
			{		
				texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(JackpotKingUI.Instance.cTopRankInfo.cTopRanker.strCountryCode);

			}


			string strFacebookUID = JackpotKingUI.Instance.cTopRankInfo.cTopRanker.strFacebookUID;
			// Without a UID no request is sent, and texPicture keeps whatever texture it already
			// had.
			if( !string.IsNullOrEmpty(strFacebookUID) )
			{
				FacebookManager.Instance.GetUserProfileTexture( strFacebookUID, OnUserProfileTextureDelegate );
			}
			
			labelPoint.text = JackpotKingUI.Instance.cTopRankInfo.i16BestScore.ToString();
			labelRound.text = JackpotKingUI.Instance.cTopRankInfo.i16PlayCnt.ToString();
		}
	}

	private void SetName(string strName, bool bTopRanker, int nTotalTopRankerCnt)
	{
		if(bTopRanker && nTotalTopRankerCnt > 1)
		{
			labelName.gameObject.SetActive(false);

			if(null != goManyTopRaker)
			{
				goManyTopRaker.SetActive(true);
				labelManyTopRakerName.text = strName;

				// Counts the other top rankers, capped at 999. For example, 5 rankers in total
				// shows 4, and 2000 shows 999.
				int nOtherCnt = Mathf.Min(nTotalTopRankerCnt - 1, 999);
				labelManyTopRaker.text = Localization.instance.Get("PanelPopupJackpotKingLastWeekResult_EndSlot", nOtherCnt);
			}
			return;
		}

		// On the single-name path, the grouped object is hidden only for top-ranker calls. Other
		// calls leave it as it was.
		if(bTopRanker && null != goManyTopRaker)
		{
			goManyTopRaker.SetActive(false);
		}

		labelName.gameObject.SetActive(true);
		labelName.text = strName;
	}

	private void OnUserProfileTextureDelegate( bool success, Texture2D texture )
	{
        // Skips the assignment if the request failed or if texPicture is gone by the time the
        // reply arrives.
        if( success && texPicture != null )
		{
			texPicture.mainTexture = texture;
		}
	}

}
