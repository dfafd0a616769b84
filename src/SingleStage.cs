/*
 * Drives one stage node on the weekly challenge map: its colors, reward box, landmark animation
 * and click handling. SetInfo resets the node to a gray, locked look with its collider off.
 * SetState then applies server state, choosing among playable, reward ready and reward taken.
 * Clicking the node starts the stage through the manager singletons. Clicking the reward box
 * requests the reward and waits for OnNotifyWeeklyChallengeReward, which plays the touch clip and
 * later opens the popup through EndRewarAni.
 */
using System;
using System.Collections.Generic;
using MelmeRen;

public class SingleStage : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// These are clip names on the reward box's Animation: Default after SetInfo, Enable when
    /// cleared but unclaimed, and Touch when the reward arrives.
    /// </summary>
    private const string strRewardDefault = "SingleRewardDefault";
    private const string strRewardEnable = "SingleRewardEnable";
    private const string strRewardTouch = "SingleRewardTouch";

    public UnityEngine.GameObject m_ObjLandMark;
    public UISprite m_ObjRoad;
    public UnityEngine.GameObject m_ObjRewardBox;

    public UnityEngine.Transform m_tfRewardBoxPos;
    public UnityEngine.Transform m_tfProfilePos;
    public UISprite m_ImageStage;
    public UILabel m_LbStageNum;

    /// <summary>
    /// Together these two flags give three states: not cleared and playable, cleared and unclaimed,
    /// and claimed.
    /// </summary>
    private bool m_bIsClear = false;
    private bool m_bIsRecvReward = false;
    private int m_nChallengeID = 0;
    private int m_nRewardGroupID = 0;
    private int m_nStageID = 0;
    private int m_nMissionID = 0;

    private PanelSingleMap m_PanelSingleMap;
    WeeklyRewardInfo m_WeeklyRewardInfo = null;
    private UnityEngine.BoxCollider m_pBoxCollider;
    private CReward m_Reward = null;

    private UnityEngine.Transform m_tfLandMarkAni;
    private UISprite m_UISpriteLandMark;
    private UnityEngine.Animation m_AniLandMark;

    /// <summary>
    /// Each channel is a 0 to 255 byte value divided by 255 into Unity's 0 to 1 range.
    /// </summary>
    static UnityEngine.Color clrRoadGreen = new UnityEngine.Color(71.0f / 255.0f, 180.0f / 255.0f, 95.0f / 255.0f);
    static UnityEngine.Color clrGreen = new UnityEngine.Color(159.0f / 255.0f, 225.0f / 255.0f, 53.0f / 255.0f);
    static UnityEngine.Color clrGray = new UnityEngine.Color(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f);
    static UnityEngine.Color clrLandMarkGray = new UnityEngine.Color(110.0f / 255.0f, 110.0f / 255.0f, 110.0f / 255.0f);

    void Awake()
    {
        // The reward box and the node share one handler, which tells them apart by the GameObject
        // that was clicked.
        UIEventListener.Get(m_ObjRewardBox).onClick = OnClickFunction;
        UIEventListener.Get(gameObject).onClick = OnClickFunction;

        m_pBoxCollider = GetComponent<UnityEngine.BoxCollider>();

        if (null != m_ObjLandMark)
        {
            // The landmark references are looked up only when m_ObjLandMark is set and the field
            // is still empty. OnOffLandMarkObj dereferences all three of them.
            if (null == m_tfLandMarkAni)
            {
                m_tfLandMarkAni = m_ObjLandMark.transform.FindChild("Ani");
            }
            if (null == m_UISpriteLandMark)
            {
                m_UISpriteLandMark = m_ObjLandMark.transform.GetComponentInChildren<UISprite>();
            }
            if (null == m_AniLandMark)
            {
                m_AniLandMark = m_ObjLandMark.GetComponent<UnityEngine.Animation>();
            }
        }
    }

    public void SetInfo(CNetWeeklyChallenge pCNetWeeklyChallenge, PanelSingleMap panelSingleMap)
    {
        m_PanelSingleMap = panelSingleMap;

        m_nMissionID = pCNetWeeklyChallenge.i32MissionGroupID;
        m_nStageID = pCNetWeeklyChallenge.i32StageID;
        m_WeeklyRewardInfo = null;
        List<WeeklyRewardInfo> listReward = WeeklyChallengeReward.Instance.GetWeeklyRewardInfo(pCNetWeeklyChallenge.i32ChallengeID);
        // Only the first reward entry is kept. A null list leaves m_WeeklyRewardInfo null, and
        // OnShowRewardBox passes that on unchanged.
        if (listReward != null)
            m_WeeklyRewardInfo = listReward[0];
        
        // Resets the node to the locked look: gray, collider off, reward box shown on its default
        // clip, and landmark stopped.
        m_bIsClear = false;
        m_bIsRecvReward = false;
        m_ImageStage.color = clrGray;
        m_LbStageNum.color = clrGray;
        if (null != m_ObjRoad)
        {
            m_ObjRoad.color = clrGray;
        }
        m_pBoxCollider.enabled = false;
        m_ObjRewardBox.SetActive(true);
        UnityEngine.Animation animRewardBox = m_ObjRewardBox.GetComponent<UnityEngine.Animation>();
        if (null != animRewardBox)
        {
            animRewardBox.Play(strRewardDefault);
        }

        OnOffLandMarkObj(false);
    }

    public void SetState(CNetWeeklyChallengeState pCNetWeeklyChallengeState)
    {
        m_nChallengeID = pCNetWeeklyChallengeState.i32ChallengeID;
        m_bIsClear = pCNetWeeklyChallengeState.bIsClear;
        m_bIsRecvReward = pCNetWeeklyChallengeState.bIsRecvReward;

        // The collider starts off and is enabled only for an uncleared stage, so cleared stages
        // ignore clicks on the node.
        m_pBoxCollider.enabled = false;
        if (false == m_bIsClear)
        {
            m_pBoxCollider.enabled = true;
            // An uncleared stage gets the player's profile marker and the current-position effect
            // moved onto it.
            SetMyProfile();
        }
        else if (false == m_bIsRecvReward)
        {
            UnityEngine.Animation animRewardBox = m_ObjRewardBox.GetComponent<UnityEngine.Animation>();
            animRewardBox.Play(strRewardEnable);
            m_ObjRoad.color = clrRoadGreen;
        }
        else
        {
            m_ObjRewardBox.SetActive(false);
            m_ObjRoad.color = clrRoadGreen;
        }
        // Any stage that receives state, whether cleared or not, gets a green image and label and
        // a running landmark. Only cleared stages get the green road.
        m_ImageStage.color = clrGreen;
        m_LbStageNum.color = clrGreen;

        OnOffLandMarkObj(true);
    }

    public void SetAllClearLastStage()
    {
        SetMyProfile();
    }

    private void OnOffLandMarkObj(bool sw)
    {
        if (null != m_ObjLandMark)
        {
            // When hiding, Stop and then Rewind return the landmark animation to its first frame
            // before the sprite is grayed.
            m_tfLandMarkAni.gameObject.SetActive(sw);
            if (sw)
            {
                m_UISpriteLandMark.color = UnityEngine.Color.white;
                m_AniLandMark.Play();
            }
            else
            {
                m_AniLandMark.Stop();
                m_AniLandMark.Rewind();
                m_UISpriteLandMark.color = clrLandMarkGray;
            }
        }
    }

    private void OnClickFunction(UnityEngine.GameObject go)
    {
        if (go == m_ObjRewardBox)
        {
            // The claimed flag is set before the request goes out, so further taps send no second
            // request. The reply handler sets it back to false if no rewards come back.
            if (false == m_bIsRecvReward && true == m_bIsClear)
            {
                // Input is blocked for up to 10 seconds while waiting for the reply, and every
                // branch of the reply handling closes the block again.
                UIPopupPanelManager.Instance.OpenTouchDefence(10.0f);
                m_bIsRecvReward = true;
                m_PanelSingleMap.RewardBoxAudioPlay();
                SelroTo.Instance.SetNotifyWeeklyChallengeReward(OnNotifyWeeklyChallengeReward);
                SelroTo.Instance.WeeklyChallengeRewardReq(m_nChallengeID);
            }
        }
        else if (go == gameObject)
        {
            if (false == m_bIsClear)
            {
                // Zero or negative stamina opens the stamina popup instead of starting the stage.
                if (0 >= AccountManager.Instance.Stamina)
                {
                    PopupUI.Instance.OpenStaminaNeededPopup();
                    return;
                }

                // A stage starts only here: its mission, challenge and stage IDs go to the
                // managers, and then the phase switches to SingleGameReady.
                GameManager.Instance.CurMissionGroupID = m_nMissionID;
                GameManager.Instance.CurChallengeID = m_nChallengeID;
                GameManager.Instance.CurStageID = m_nStageID;
                StageManager.Instance.SetStageIndex(m_nStageID);
                PhaseManager.Instance.ChangePhase(CommonDefine.Phase.SingleGameReady);
            }
        }
    }

    public void OnNotifyWeeklyChallengeReward(List<CReward> listReward)
    {
        if (listReward.Count > 0)
        {
            WeeklyChallengeInfo.Instance.SetRewardState(m_nChallengeID, true);
            m_Reward = listReward[0];
            UnityEngine.Animation animRewardBox = m_ObjRewardBox.GetComponent<UnityEngine.Animation>();
            animRewardBox.Play(strRewardTouch);
            // The popup waits for the length of the touch clip, so a 1.5 second clip opens it 1.5
            // seconds later. Any pending EndRewarAni is cancelled first so that only one fires.
            UnityEngine.AnimationClip animationClip = animRewardBox.GetClip(strRewardTouch);
            if (null != animationClip)
            {
                if (IsInvoking("EndRewarAni"))
                {
                    CancelInvoke("EndRewarAni");
                }
                Invoke("EndRewarAni", animationClip.length);
            }
            else
            {
                // Without that clip, the input block is lifted at once and no reward popup is
                // opened from this path.
                UIPopupPanelManager.Instance.CloseTouchDefence();
            }
        }
        else
        {
            UIPopupPanelManager.Instance.CloseTouchDefence();
            m_bIsRecvReward = false;
        }
    }

    private void EndRewarAni()
    {
        UIPopupPanelManager.Instance.CloseTouchDefence();
        // m_Reward is cleared after use, so a later call only closes the touch defence.
        if (m_Reward != null)
        {
            PopupUI.Instance.OpenSingleRewardPopup(m_Reward);
            m_ObjRewardBox.SetActive(false);
            m_Reward = null;
        }
    }

    public void OnShowRewardBox(bool isPressed)
    {
        // The preview appears only for uncleared stages: pressing shows it at m_tfRewardBoxPos and
        // releasing hides it.
        if (false == m_bIsClear)
        {
            if (isPressed)
            {
                m_PanelSingleMap.OnShowRewardBox(m_tfRewardBoxPos, m_WeeklyRewardInfo);
            }
            else
            {
                m_PanelSingleMap.OnHideRewardBox();
            }
        }
    }

    /// <summary>
    /// Returns the same anchor that SetMyProfile uses, whose local position that method always
    /// restores.
    /// </summary>
    public UnityEngine.Transform GetProfileTransform()
    {
        return m_tfProfilePos;
    }

    private void SetMyProfile()
    {
        UnityEngine.Vector3 vtPos = UnityEngine.Vector3.zero;
        // The anchor is moved 32 units left only if it already has children, its world position is
        // passed to the panel, and then its local position is restored. For example, local x 100
        // with one child reports the world point at x 68.
        UnityEngine.Vector3 vtBackPos = m_tfProfilePos.localPosition;
        vtPos = m_tfProfilePos.localPosition;
        if (m_tfProfilePos.childCount > 0)
            vtPos.x += -32.0f;
        m_tfProfilePos.localPosition = vtPos;

        if (null != m_PanelSingleMap)
        {
            m_PanelSingleMap.SetPosMyProfile(m_tfProfilePos.position);
            m_PanelSingleMap.SetCurPosEffect(transform.position);
        }

        m_tfProfilePos.localPosition = vtBackPos;
    }

    private UnityEngine.GameObject InstantiatePanel(UnityEngine.GameObject tfOrg, UnityEngine.Transform parent, UnityEngine.Vector3 vtPos)
    {
        UnityEngine.GameObject retObj = null;

        retObj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(tfOrg);
        if (null != retObj)
        {
            retObj.SetActive(true);
            retObj.transform.parent = parent;
            retObj.transform.localPosition = vtPos;
            retObj.transform.localScale = UnityEngine.Vector3.one;
        }
        return retObj;
    }
}
