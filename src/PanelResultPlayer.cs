/*
 * Shows one player's side of the result screen: the win or draw markers, name, level, flag, win
 * streak, and forfeit and all-in markers. It also shows chat bubbles and the chat picker. Play
 * must run before the first Update, because Update and the click and chat handlers read the player
 * it stores. While enabled, the panel listens for chat messages and shows only those from its own
 * player. Update swaps in the profile picture once the player's texture has loaded.
 */
using UnityEngine;

public class PanelResultPlayer : MonoBehaviour
{
    public UITexture texProfile;
    public UILabel labelName;
    public UILabel labelLevel;
    public UITexture texFlag;
    public GameObject[] winObjects;
    public GameObject[] drawObjects;

    public GameObject btnChat;
    public PanelChatSelect panelChatSelect;                 // 채팅메시지 선택창,
    public PanelChat panelChat;                             // 채팅 보이는 구간, (GameObject: LabelText, BackgroundSprite)
    public GameObject winStreak;                            // 연승 스프라이트 (연승표시 좌, 우판 나눌 때 사용)
    public UILabel labelWinStreak;                          // 연승표시 텍스트,

	public GameObject outPlayerObject;						// 기권
	public GameObject btnProfile;							// 프로필 정보

	public GameObject allinObject;							// 올인

	public GameObject nationalPlayer;						// 국가주

    private BowlingPlayer m_bowlingPlayer;
    private Collider m_btnChatCollider;

    private bool m_isLoadProfile;

    void Awake()
    {
        // The chat button is optional. Its collider is kept so the button can be locked while the
        // chat picker is open.
        if (btnChat != null)
        {
            UIEventListener.Get(btnChat).onClick = OnClickFunction;
            m_btnChatCollider = btnChat.GetComponent<Collider>();
        }

        UIEventListener.Get(btnProfile).onClick = OnClickFunction;

        if (panelChatSelect != null)
        {
            panelChatSelect.Stop();
        }
    }

    void OnEnable()
    {
        if (SelroTo.Instance != null)
        {
            SelroTo.Instance.AddNotifySendChatDelegate(NotifySendChat);
        }
    }

    void OnDisable()
    {
        if (SelroTo.Instance != null)
        {
            SelroTo.Instance.DeleteNotifySendChatDelegate(NotifySendChat);
        }
    }

    void Update()
    {
        // Polls every frame until the profile texture is available, then assigns it once; Play
        // resets the flag for each new player.
        if (!m_isLoadProfile && m_bowlingPlayer.ProfileTexture != null)
        {
            texProfile.mainTexture = m_bowlingPlayer.ProfileTexture;
            m_isLoadProfile = true;
        }
    }

    public void Play(BowlingPlayer bowlingPlayer)
    {
        // The rival panel shows its win markers when the local player lost, so IsLastLose stands
        // for the rival's win.
        bool isWin = bowlingPlayer.IsMine ? BowlingGameSystem.Instance.IsLastWin : BowlingGameSystem.Instance.IsLastLose;
        bool isDraw = BowlingGameSystem.Instance.IsLastDraw;

        foreach (var obj in winObjects)
        {
            obj.SetActive(isWin);
        }
        foreach (var obj in drawObjects)
        {
            obj.SetActive(isDraw);
        }
		labelName.text = UIUtility.SetLabelTextPossible(labelName, bowlingPlayer.Name, bowlingPlayer.UID);
        labelLevel.text = bowlingPlayer.Level.ToString();
        texFlag.mainTexture = AccountInfoManager.LoadFlagTexture(bowlingPlayer.CountryCode);
        m_bowlingPlayer = bowlingPlayer;
        panelChat.Stop();

        // The streak badge appears only from 2 wins in a row; a single win hides it.
        winStreak.SetActive(bowlingPlayer.CurrentWinStreak > 1);
        labelWinStreak.text = bowlingPlayer.CurrentWinStreak.ToString();

        // Shows the default picture until Update finds the loaded profile texture.
        texProfile.mainTexture = AccountInfoManager.Instance.GetDefaultProfileTexture();
        m_isLoadProfile = false;

		// 기권
		if (outPlayerObject != null)
		{
			outPlayerObject.SetActive (false);
		}
		if (nationalPlayer != null)
		{
			nationalPlayer.SetActive (false);
		}
		allinObject.SetActive (false);
    }

	public void ReMatch(bool isAllin)
	{
		// The rematch bubble uses a 100s duration, so it stays visible for the rest of the screen;
		// all-in adds its own marker.
		panelChat.Play("Game_Chat_ReMatch", 100f);

		if (isAllin)
		{
			allinObject.SetActive (true);
		}
	}

	public void OutPlayer()
	{
		if (outPlayerObject != null)
		{
			outPlayerObject.SetActive(true);
		}

		panelChat.Play("Game_Chat_OutPlayer", 100f);
	}
    
    void OpenChatSelect()
    {
        if (panelChatSelect != null)
        {
            panelChatSelect.Play(CloseChatSelect);
        }

        if (m_btnChatCollider != null)
        {
            // The chat button is disabled while the picker is open, and CloseChatSelect re-enables
            // it when the picker calls back.
            m_btnChatCollider.enabled = false;
        }
    }

    void CloseChatSelect()
    {
        if (m_btnChatCollider != null)
        {
            m_btnChatCollider.enabled = true;
        }
    }

    void OnClickFunction(GameObject go)
    {
        if (go == btnChat)
        {
            OpenChatSelect();
        }
		else if (go == btnProfile)
		{
			if (m_bowlingPlayer.IsMine)
			{
				PopupUI.Instance.OpenMyProfilePopup();
			}
			else
			{
				PopupUI.Instance.OpenProfilePopup(m_bowlingPlayer);
			}
		}
    }

    void NotifySendChat(int nUserPID, string strMessage)
    {
        // Every listener receives all chat notifications, so each panel filters by its own
        // player's PID and shows the message for 4s.
        if (m_bowlingPlayer.PID == nUserPID)
        {
            panelChat.Play(strMessage, 4f);
        }
    }
}
