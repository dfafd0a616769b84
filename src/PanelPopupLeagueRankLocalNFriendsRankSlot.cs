/*
 * Fills one row of a local or friends ranking list, like the global row but with an isInList flag
 * for a row that stands outside the fetched list. Play stores the record and the panel reference
 * and resets the picture flag. OnBecameVisible then requests the profile picture once, and a click
 * on the row opens the profile popup with the stored record. The tier sprite name is looked up but
 * the sprite is then hidden.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupLeagueRankLocalNFriendsRankSlot : MonoBehaviour
{
    public UILabel      labelRankNumber;
    public UITexture    texFlag;
    public UISprite     spriteTier;
    public UITexture    texPicture;
    public UILabel      labelName;
    public UILabel      labelTotalWinning;
    public GameObject   btnSlot;

    public GameObject goMe;
    public GameObject goOther;

    public GameObject goGold;
    public GameObject goSilver;
    public GameObject goBronze;

    private bool                        m_isCallLoadPicture;
    private CRankingUserData            m_info;
    private PanelPopupRankFriendProfile m_panelProfile;

    private void Awake()
    {
        UIEventListener.Get(btnSlot).onClick     = this.OnClickFunction;
    }

    private void OnBecameVisible()
    {
        if (m_isCallLoadPicture)
        {
            return;
        }

        // Set before the UID check, so a record with no FacebookUID still counts as handled and is
        // not checked again until the next Play.
        m_isCallLoadPicture = true;

        if (string.IsNullOrEmpty(m_info.FacebookUID))
        {
            return;
        }

        FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, this.OnUserProfileTextureDelegate);
    }

    public void Play(CRankingUserData info, bool isInList, PanelPopupRankFriendProfile panelProfile)
    {
        m_isCallLoadPicture = false;
        m_info = info;
        m_panelProfile = panelProfile;


        // Listed rows show "-" for rank 0, hide the label for ranks 1 to 3 where a medal shows,
        // and print the number from rank 4 up. A row outside the list only sets the text to "-"
        // and leaves the label's active state as it is.
        if (isInList)
        {
            if (m_info.Ranking == 0)
            {
                labelRankNumber.gameObject.SetActive(true);
                labelRankNumber.text = "-";
            }
            else if (m_info.Ranking <= 3)
            {
                labelRankNumber.gameObject.SetActive(false);
            }
            else
            {
                labelRankNumber.gameObject.SetActive(true);
                labelRankNumber.text = m_info.Ranking.ToString();
            }
        }
        else
        {
            labelRankNumber.text = "-";
        }

        
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(info.CountryCode);
        spriteTier.spriteName = RankManager.Instance.GetTierSpriteName(info.Tier);
        spriteTier.gameObject.SetActive(false);
        labelName.text = info.Nick;
        labelTotalWinning.text = CommonDefine.NumberToString(info.Score, true);

        goMe.SetActive(info.UserPID == AccountManager.Instance.PID);
        goOther.SetActive(info.UserPID != AccountManager.Instance.PID);

        goGold.SetActive(info.Ranking == 1);
        goSilver.SetActive(info.Ranking == 2);
        goBronze.SetActive(info.Ranking == 3);

        // Listed rows use the padded rank, e.g. rank 12 gives "0012". Rows outside the list take
        // "9999", the highest four-digit name.
        if (isInList)
        {
            gameObject.name = string.Format("{0:0000}", info.Ranking);
        } 
        else
        {
            gameObject.name = "9999";
        }
    }

    private void OnClickFunction(GameObject go)
    {
        if(go == btnSlot)
        {
            m_panelProfile.SetData(m_info);
            UIPopupPanelManager.PlayPopup(m_panelProfile);
        }
    }

    private void OnUserProfileTextureDelegate(bool success, Texture2D texture)
    {
        if (success && texPicture != null)
        {
            texPicture.mainTexture = texture;
        }
    }
}
