/*
 * Fills one row of the single ranking list and offers a match button that starts a friend battle
 * against that row's player. Play stores the record, sets the rank label, flag, nick, score and
 * medals, and names the object for ordering. OnBecameVisible then asks once per Play for the
 * profile picture. A row click opens the single-rank profile popup with the stored record. The
 * match button passes the record's ids to PlayWithFriendManager, closes the ranking popup,
 * switches the game mode and moves the main menu to stage select.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupLeagueRankSingleRankSlot : MonoBehaviour
{
    public UILabel labelRankNumber;
    public UITexture texFlag;
    public UITexture texPicture;
    public UILabel labelName;
    public UILabel labelTotalScore;
    public GameObject        btnSlot;

    public GameObject goMe;
    public GameObject goOther;

    public GameObject goGold;
    public GameObject goSilver;
    public GameObject goBronze;
    
    public GameObject btnGameMatch;

    private bool m_isCallLoadPicture;
    private CRankingUserData m_info;
    private PanelSingleRankFriendProfile m_panelProfile;

    private void Awake()
    {
        UIEventListener.Get(btnSlot).onClick        = this.OnClickFunction;
        UIEventListener.Get(btnGameMatch).onClick = this.OnClickFunction;
    }

    private void OnBecameVisible() 
    {
        if (m_isCallLoadPicture)
        {
            return;
        }

        // Set before the UID check, so a record with no FacebookUID still counts as handled until
        // the next Play.
        m_isCallLoadPicture = true;

        if (string.IsNullOrEmpty(m_info.FacebookUID))
        {
            return;
        }

        FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, this.OnUserProfileTextureDelegate);
    }

    public void Play(CRankingUserData info, bool isInList, PanelSingleRankFriendProfile panelProfile)
    {
        m_isCallLoadPicture = false;
        m_info = info;
        m_panelProfile = panelProfile;


        // Listed rows show "-" for rank 0, hide the label for ranks 1 to 3 where a medal shows,
        // and print the number from rank 4 up. A row outside the list only gets "-" as its text.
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
        // The nick goes through UIUtility.SetLabelTextPossible with the label and the UserUID, and
        // its result becomes the label text.
        labelName.text = UIUtility.SetLabelTextPossible(labelName, info.Nick, info.UserUID);
        labelTotalScore.text = CommonDefine.NumberToString(info.Score, true);

        goMe.SetActive(info.UserPID == AccountManager.Instance.PID);
        goOther.SetActive(info.UserPID != AccountManager.Instance.PID);

        goGold.SetActive(info.Ranking == 1);
        goSilver.SetActive(info.Ranking == 2);
        goBronze.SetActive(info.Ranking == 3);

        // Hidden on the player's own row. This check compares UID, while goMe and goOther compare
        // PID.
        btnGameMatch.SetActive(m_info.UserUID != AccountManager.Instance.UID);

        // Rows outside the list take "9999" so they come after rows named by padded rank, e.g.
        // "0012".
        if (isInList)
        {
            gameObject.name = string.Format("{0:0000}", info.Ranking);
        } 
        else
        {
            gameObject.name = "9999";
        }
    }

    private void PlayGameMatch()
	{
        PlayWithFriendManager.Instance.ReadyFriendBattle(m_info.UserUID, m_info.UserPID, m_info.Nick, m_info.FacebookUID, m_info.CountryCode);

        PopupUI.Instance.CloseLeagueRank();
        GameManager.Instance.ChangeGameMode(CommonDefine.GameMode.PlayWithFriends);
        PhaseMainmenu.SetState(PhaseMainmenu.State.StageSelect);
	}

    private void OnClickFunction(GameObject go)
    {
        if(go == btnSlot)
        {
            m_panelProfile.SetData(m_info);
            UIPopupPanelManager.PlayPopup(m_panelProfile);
        }
        else if(go == btnGameMatch)
        {
            this.PlayGameMatch();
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
