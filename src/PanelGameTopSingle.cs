/*
 * Runs the top HUD for single-player challenge games. On game start it passes the local player to
 * the profile sub-panel, loads the clear target from the weekly challenge score and sets which
 * item slots can be used. After that, each round and each frame it keeps the current score label
 * and progress slider matched to the current player's scoreboard total, and plays an animation for
 * the current frame. It also handles the tutorial hints, a skill description popup shown while a
 * skill icon is held down, and the end-of-turn thumb animation. On the final frame that animation
 * switches to a last-turn clip and swaps the clear rings.
 */
using UnityEngine;

public class PanelGameTopSingle : PanelGameTopBase
{
    public UILabel m_LBCurScore = null;
    public UILabel m_LBClearScore = null;
    public GameObject m_ObjClearRing;
    public GameObject m_ObjLastClearRing;

    public UILabel m_LabelSkillInfo;
    public GameObject m_ObjSkillInfo;

    public GameObject m_ObjTutorialHand;
    public GameObject m_ObjTutorialJumpMsg;

    public Animation m_AniThumb;
    public Transform m_tfThumb;
    public UISlider m_ScoreSlider = null;

    /// <summary>
    /// Target score read from the weekly challenge at game start. The slider shows the current
    /// score as a fraction of this value.
    /// </summary>
    private float m_fClearScore = 0f;
    /// <summary>
    /// Last total written to the UI. Update compares it with the scoreboard so the label is
    /// rewritten only when the total changes.
    /// </summary>
    private float m_fCurTotalScore = 0f;

    public Animation		m_Animation = null;
	public UISprite[]	ImageSkillIcon = new UISprite[2];
	public GameObject	btnRankPopup;

	public GameObject[] m_ObjSkillPos = new GameObject[2];

	public PanelGameTopSinglePlayer panelGameTopSinglePlayer = null;
	
	/// <summary>
	/// Descriptions given to the skill popup. Index 0 belongs to the first skill icon and index 1
	/// to the second, matching m_ObjSkillPos.
	/// </summary>
	private string[] m_strSkillDesc = new string[2];

	/// <summary>
	/// Set from outside through bIsJumpHurdle and reset to false at every game start. The round
	/// tutorial reads it to decide whether to show the jump hint in online games.
	/// </summary>
	private bool m_bIsJumpHurdle = false;
	public bool bIsJumpHurdle { get { return m_bIsJumpHurdle; } set { m_bIsJumpHurdle = value; } }
	
	#region 텀블 피니쉬 관련 코드(2015-03-24)
	/// <summary>
	/// Clip names that EndTurnTweenPosition plays on m_AniThumb; the second one plays only when the
	/// player is on the max frame.
	/// </summary>
	const string	strTurnSingleTop = "TurnSingleTop";
	const string	strTurnSingleTopLastTurn = "TurnSingleTopLastTurn";
	#endregion// 텀블 피니쉬 관련 코드(2015-03-24)

	protected override void OnAwake()
    {
		// Sends rank-button clicks to OnClickFunction, which opens the single-league ranking
		// popup.
		UIEventListener.Get( btnRankPopup ).onClick = OnClickFunction;
	}

    protected override void OnPlayGame()
    {
        BowlingPlayer[] players = BowlingPlayerManager.Instance.AllPlayers;
        // Only the local player's data goes to the profile sub-panel. If more than one player were
        // marked as mine, Play would run for each and the last one would stay shown.
        foreach (BowlingPlayer player in players)
		{
            if (player.IsMine)
			{
				panelGameTopSinglePlayer.Play( player );
			}
		}

        // The clear target is looked up by the current challenge ID and shown as text here;
        // further down it is stored again as a float for the slider.
        m_LBClearScore.text = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID).ToString();

        m_LBCurScore.text = "0";

        // Item slots 0 and 1 can be used in every mode except offline; slots 2 and 3 are set
        // unusable in every mode.
        bool bIsItemUseAble = GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OffLineGame;

        m_canUseItem[0] = bIsItemUseAble;
        m_canUseItem[1] = bIsItemUseAble;
        m_canUseItem[2] = false;
        m_canUseItem[3] = false;

        // When the local player goes first, the item buttons are hidden.
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
        {
            // The Length bound protects against an array shorter than four, and the 4 bound caps
            // the loop at the first four buttons.
            for (int i = 0; i < panelGameTopItemBtn.Length && i < 4; i++)
            {
                panelGameTopItemBtn[i].SetActive(false);
            }
        }

        m_fClearScore = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID);

        m_ObjTutorialHand.SetActive(false);
        m_ObjTutorialJumpMsg.SetActive(false);
        // Cleared for each game so a hurdle flag left from an earlier game cannot start the jump
        // tutorial.
        m_bIsJumpHurdle = false;

		// Starts with the normal clear ring; EndTurnTweenPosition swaps in the last-turn ring on
		// the max frame.
		m_ObjClearRing.SetActive( true );
		m_ObjLastClearRing.SetActive( false );

        // 체인지 볼 다시 막음
        btnChangeBall.SetActive(false);
    }

    protected override void OnStopGame()
    {
		panelGameTopSinglePlayer.Stop();
    }

    protected override void OnPlayRound()
    {
        // Writes the current total right away so the label and slider are correct before the frame
        // animation plays.
        SetScore(BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore);

        if (null != m_Animation)
        {
            // The clip name is built from the frame number, so frame 3 plays "SingleTopFrame3".
            // Stop comes first so a clip still running from the previous frame is cut off.
            string name = "SingleTopFrame" + BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame;
            m_Animation.Stop();
			m_Animation.Play(name);
		}

        OnPlayRoundTutorial();
    }

    private void OnPlayRoundTutorial()
    {
        // Offline games show the hand hint on frame 1 only and hide it on later frames. Online
        // games show hints only when a jump hurdle is flagged.
        if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            if( BowlingPlayerManager.Instance.CurrentPlayer.CurrentFrame == 1)
            {
                m_ObjTutorialHand.SetActive(true);
            }
            else
            {
                m_ObjTutorialHand.SetActive(false);
            }
        }
        else
        {
            if( m_bIsJumpHurdle == true)
            {
                // Shown only for a new installer whose SingleJumpHurdleCount is zero or less.
                // OnSingleJumpHurdleCount is called just before both hints are turned on.
                if( AccountManager.Instance.IsNewInstaller == true && AccountManager.Instance.SingleJumpHurdleCount <= 0)
                {
                    AccountManager.Instance.OnSingleJumpHurdleCount();
                    m_ObjTutorialJumpMsg.SetActive(true);
                    m_ObjTutorialHand.SetActive(true);
                }
            }
        }
    }

    protected override void OnRollBall()
    {
        // Throwing a ball hides every tutorial hint right away.
        m_ObjTutorialHand.SetActive(false);
        m_ObjTutorialJumpMsg.SetActive(false);
    }

    private void Update()
    {
        // Polls the scoreboard every frame. Comparing against the cached total means SetScore runs
        // only on frames where the total has changed.
        if( m_fCurTotalScore != BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore)
        {
            SetScore(BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore);
        }
    }

    private void SetScore(float nScore)
    {
        m_LBCurScore.text = nScore.ToString();

        if( null != m_ScoreSlider)
        {
            // Progress fraction: a score of 150 against a clear target of 200 gives a slider value
            // of 0.75.
            m_ScoreSlider.sliderValue = nScore / m_fClearScore;
        }

        // Caching the total here is what stops Update from calling SetScore again on the next
        // frame.
        m_fCurTotalScore = nScore;
    }

	private void OnClickFunction(GameObject go)
	{
		if( go == btnRankPopup )
		{
			PopupUI.Instance.OpenLeagueRank(PanelPopupLeagueRank.TapType.Single);
		}
	}

	/// <summary>
	/// Shared by both skill icons. A press moves the info box to the given world position and shows
	/// the text; a release hides the box.
	/// </summary>
	private void SetSkillInfo(bool isPressed, string strSkillDesc, Vector3 vtPos)
	{
		if( isPressed == true )
		{
			m_ObjSkillInfo.SetActive(true);
			m_ObjSkillInfo.transform.position = vtPos;
			m_LabelSkillInfo.text = strSkillDesc;
		}
		else
		{
			m_ObjSkillInfo.SetActive(false);
		}
	}

	/// <summary>
	/// Press and release handler for the first skill icon, using description and anchor index 0.
	/// </summary>
	public void OnShowSkillInfo1(bool isPressed)
	{
		SetSkillInfo(isPressed, m_strSkillDesc[0] , m_ObjSkillPos[0].transform.position );

	}

	/// <summary>
	/// Press and release handler for the second skill icon, using description and anchor index 1.
	/// </summary>
	public void OnShowSkillInfo2(bool isPressed)
	{
		SetSkillInfo(isPressed, m_strSkillDesc[1], m_ObjSkillPos[1].transform.position);
	}

	#region 텀블 피니쉬 관련 코드(2015-03-24)
	/// <summary>
	/// 쓰로우 후 스코어에 따른 프레임 정지
	/// </summary>
	public void EndTurnTweenPosition()
	{

		// Stopping first restarts the thumb animation from the beginning, even if the previous
		// turn's clip is still playing.
		m_AniThumb.Stop();
		string strValue = strTurnSingleTop;

		// On the max frame the last-turn clip plays and the clear ring is swapped for the
		// last-turn ring. The rings stay that way until OnPlayGame resets them.
		if( BowlingPlayerManager.Instance.CurrentPlayer.IsMaxFrame )
		{
			strValue = strTurnSingleTopLastTurn;
			m_ObjClearRing.SetActive( false );
			m_ObjLastClearRing.SetActive( true );
		}

		m_AniThumb.Play(strValue);
	}
	/// <summary>
	/// Returns the thumb transform that the turn animation moves.
	/// </summary>
	public Transform GetTransformThumb()
	{
		return m_tfThumb;
	}
	#endregion
}
