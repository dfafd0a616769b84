/*
 * Shows the single-player turn banner with the frame, the weekly challenge target score and the
 * current score, then moves the banner into the top panel. Play resets the position, picks the
 * normal or last-turn clip and schedules EndAni for the length of that clip. EndAni starts a
 * TweenTransform from the parent to the top panel's thumb transform. EndTweenPosition then
 * notifies that panel and hides this object through OutNow.
 */
using UnityEngine;

public class PanelTurnMarkSingle : MonoBehaviourObject
{
    const string strTurnSingle = "TurnSingle";
    const string strTurnSingleLastTurn = "TurnSingleLastTurn";

    public UILabel labelFrame;
    public UILabel labelClearScore;
    public UILabel labelCurScore;
    public UILabel LastlabelClearScore;
    public UILabel LastlabelCurScore;
    public TweenTransform m_TweenTransform;
    
    /// <summary>
    /// Looked up through PrefabManager on every access and never cached.
    /// </summary>
    public PanelGameTopSingle m_PanelGameTopSingle
    {
        get
        {
            return PrefabManager.Instance.panelSingleGameTop;
        }
    }
    
    void Awake()
    {
    }
    void Start()
    {
    }
    void Update()
    {
    }

    //Play 보다는 넘어올때 보여줄 정보를 넘겨주면 된다 
    public void Play(int frame)
    {

        gameObject.SetActive(true);
        // The tween is disabled and the position zeroed so a new Play starts from the centre, even
        // if the previous move had not finished.
        m_TweenTransform.enabled = false;
        transform.localPosition = Vector3.zero;
        labelFrame.text = frame.ToString();
        labelClearScore.text = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID).ToString();
        labelCurScore.text = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore.ToString();

        string strTurnFinalMatch = strTurnSingle;
        // On the last frame the last-turn clip is used, and its own score labels are filled as
        // well.
        if (BowlingPlayerManager.Instance.CurrentPlayer.IsMaxFrame == true)
        {
            strTurnFinalMatch = strTurnSingleLastTurn;
            LastlabelClearScore.text = WeeklyChallengeScore.Instance.GetWeeklyChallengeScore(GameManager.Instance.CurChallengeID).ToString();
            LastlabelCurScore.text = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.TotalScore.ToString();
        }
        AnimationClip clip = animation.GetClip(strTurnFinalMatch);
        // A missing clip leaves the time at 0, so EndAni runs on the next Invoke check.
        float time = 0f;
        if (null != clip)
        {
            time = clip.length;
        }

        // Cancels an EndAni left over from an earlier Play, so only the latest clip's timing
        // starts the move.
        if (IsInvoking("EndAni"))
        {
            CancelInvoke("EndAni");
        }
        animation.Stop();
        animation.Play(strTurnFinalMatch);
        Invoke("EndAni", time);
    }

    //끝나면 Play 가 TurnSingleLastTurn 닉네임으로 쓰는 애니메이션에서 PanelTurnSingle 의 TweenTransform 으로 위치를 옮기는 작업을 한다.
    void EndAni()
    {
        m_TweenTransform.enabled = true;
        // The tween moves from the parent's transform to the thumb transform; Reset comes before
        // Play so each run starts at the beginning.
        m_TweenTransform.from = transform.parent;
        m_TweenTransform.to = m_PanelGameTopSingle.GetTransformThumb(); 
        m_TweenTransform.Reset();
        m_TweenTransform.Play(true);
    }

    // 위치가 옮겨진 다음에 불리는 이벤트로 PanelGameSingle 에 옮겨진 정보가 남아있어서 가비지 컬렉터용으로 리셋한다.
    void EndTweenPosition()
    {
        m_PanelGameTopSingle.EndTurnTweenPosition();
        OutNow();
    }
    public void OutNow()
    {
        // Puts back the state that Play expects: centred, tween off, object hidden.
        transform.localPosition = Vector3.zero;
        m_TweenTransform.enabled = false;
        gameObject.SetActive(false);
    }
}
