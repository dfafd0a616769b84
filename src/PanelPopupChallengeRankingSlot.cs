/*
 * Fills one row of the challenge ranking list from a CRankingUserData entry: name, rank or medal,
 * level, clear time and stage reached. For the local player, the profile picture comes from the
 * account's cached texture. For anyone else, it is requested from Facebook in OnEnable. Play
 * resets m_isCallLoadPicture and OnEnable sets it, so the request happens at most once per Play,
 * and a texture arrives later through OnUserProfileTextureDelegate.
 */
using System;
using FacebookPlugin.Reward;
using MelmeRen;
using UnityEngine;
using BowlingPlugin.Common;
using OmniataManager;
using FacebookPlugin;
using FacebookPlugin.Leaderboard;
using LitJson;

public class PanelPopupChallengeRankingSlot : MonoBehaviour
{
    public UILabel labelStage;
    public UILabel labelLevel;
    public UILabel labelClearTime;
    public UITexture texPicture;
    public UILabel labelRankNumber;
    public UILabel labelName;
    public UISprite SpriteMedal;

    /// <summary>
    /// Becomes true once a picture source has been chosen for the current data, so repeated enables
    /// do not request the same picture again.
    /// </summary>
    bool m_isCallLoadPicture = false;
    CRankingUserData m_info;
    PanelSingleRankFriendProfile m_panelProfile;

    void Awake()
    {
    }

    /// <summary>
    /// The picture is fetched here rather than in Play, so a slot filled while inactive loads its
    /// picture when it is shown. If Play runs while the slot is already active, no request is made
    /// until the slot is next enabled.
    /// </summary>
    void OnEnable()
    {
        if (m_isCallLoadPicture == true)
        {
            return;
        }

        m_isCallLoadPicture = true;

        // 로딩 함수 호출.
        if (m_info != null)
        {
            if (!string.IsNullOrEmpty(m_info.FacebookUID))
            {
                FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, OnUserProfileTextureDelegate);
            }
        }
    }
    
    public void Play(CRankingUserData info)
    {
        m_isCallLoadPicture = false;

        if(info != null)
        {
            // The local player's own row uses the cached account texture and marks the loading as
            // done, which skips the Facebook request.
            if (info.UserPID == AccountManager.Instance.PID)
            {
                m_isCallLoadPicture = true;
                texPicture.mainTexture = AccountManager.Instance.ProfileTexture;
            }

            labelName.gameObject.SetActive(true);
			labelLevel.gameObject.SetActive(true);
			labelClearTime.gameObject.SetActive(true);
			m_info = info;

			labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, info.UserUID);
            // Ranks 1, 2 and 3 replace the number with a gold, silver or bronze medal sprite.
            if (info.Ranking == 1)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalGold";
            }
            else if (info.Ranking == 2)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalSilver";
            }
            else if (info.Ranking == 3)
            {
                labelRankNumber.gameObject.SetActive(false);
                SpriteMedal.gameObject.SetActive(true);
                SpriteMedal.spriteName = "MedalBronze";
            }
            else
            {
                SpriteMedal.gameObject.SetActive(false);
                labelRankNumber.gameObject.SetActive(true);

                // A rank of zero or below means the player is unranked, and the label shows "-"
                // instead of a number.
                if (0 >= info.Ranking)
                {
                    // 기존앱과 마찬가지로 이름도 "-"로 되어있기 마찬가지로 여기서도 "-"로 한다.
                    labelRankNumber.text = "-";
                }
                else
                {
                    labelRankNumber.text = info.Ranking.ToString();
                }
            }
           
            
            // DateTime.MinValue marks a missing clear time and leaves the label blank. Any other
            // time is shown as month/day and 24-hour time to the second.
            if (DateTime.MinValue == info.ClearTime)
            {
                labelClearTime.text = string.Empty;
            }
            else
            {
                labelClearTime.text = string.Format("{0:MM/dd HH:mm:ss}", info.ClearTime);
            }

            labelLevel.text = info.Level.ToString();

            // 스테이지 클리어
            if (info.Score <= 0)
            {
                // A score of zero or below leaves the stage text empty. A positive score is passed
                // into the localized stage-clear string.
                labelStage.text = string.Empty;
            }
            else
            {
                labelStage.text = Localization.instance.Get("PanelPopupChallengeRankingSlot_StageClear", info.Score);
            }
        }
    }

    private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        // The callback can arrive after the slot has been destroyed, and Unity's null check on
        // texPicture covers that case. A failed load keeps whatever texture is already shown.
        if (success && texPicture != null)
            texPicture.mainTexture = texture;
    }
}
