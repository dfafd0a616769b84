/*
 * Fills one row of a global ranking list from a CRankingUserData record with a rank number or
 * medal, flag, nick, score, and a marker that sets the local player's row apart from others. Play
 * must run before the row becomes visible, because OnBecameVisible reads m_info to request the
 * profile picture. The picture is requested at most once per Play. A click on the row hands the
 * record to the profile popup and opens it.
 */
using UnityEngine;
using MelmeRen;

public class PanelPopupLeagueRankGlobalRankSlot : MonoBehaviour
{
    public UILabel labelRankNumber;
    public UITexture texFlag;
    public UITexture texPicture;
    public UILabel labelName;
    public UILabel labelTotalWinning;
    public GameObject        btnSlot;

    public GameObject goMe;
    public GameObject goOther;

    public GameObject goGold;
    public GameObject goSilver;
    public GameObject goBronze;

    private bool m_isCallLoadPicture;
    private CRankingUserData m_info;
    private PanelPopupRankFriendProfile m_panelProfile;

    private void Awake()
    {
        UIEventListener.Get(btnSlot).onClick        = this.OnClickFunction;
    }

    private void OnBecameVisible() 
    {
        if (m_isCallLoadPicture)
        {
            return;
        }

        m_isCallLoadPicture = true;

        // The flag is set before this check, so a record with no FacebookUID still counts as
        // loaded until the next Play.
        if (string.IsNullOrEmpty(m_info.FacebookUID))
        {
            return;
        }

        FacebookManager.Instance.GetUserProfileTexture(m_info.FacebookUID, this.OnUserProfileTextureDelegate);
    }

    public void Play(CRankingUserData info, PanelPopupRankFriendProfile panelProfile)
    {
        m_isCallLoadPicture = false;
        m_info = info;
        m_panelProfile = panelProfile;

        // Zero-padded rank as the object name, e.g. rank 7 becomes "0007", so names compare in
        // rank order as text.
        gameObject.name = string.Format("{0:0000}", info.Ranking);


        // Ranks of 3 or less hide the number, and ranks 1 to 3 get the gold, silver or bronze
        // object set below instead.
        if (m_info.Ranking <= 3)
        {
            labelRankNumber.gameObject.SetActive(false);
        }
        else
        {
            labelRankNumber.gameObject.SetActive(true);
            labelRankNumber.text = m_info.Ranking.ToString();
        }
        
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(m_info.CountryCode);
        labelName.text = m_info.Nick;
        labelTotalWinning.text = CommonDefine.NumberToString(m_info.Score, true);

        goMe.SetActive(m_info.UserPID == AccountManager.Instance.PID);
        goOther.SetActive(m_info.UserPID != AccountManager.Instance.PID);

        goGold.SetActive(m_info.Ranking == 1);
        goSilver.SetActive(m_info.Ranking == 2);
        goBronze.SetActive(m_info.Ranking == 3);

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
