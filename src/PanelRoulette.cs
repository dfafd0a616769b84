/*
 * Runs a ten-slice prize wheel popup: on each entry it builds the slices under a rotating parent
 * and shows up to four ball prizes with their effects. The owner moves it through the phases by
 * calling PlayReady, then PlaySpin, then PlayResult. PlaySpin sends the start request and spins
 * the wheel until RouletteAck has delivered the server reward and at least two seconds have
 * passed, then brings it to rest at angle zero and calls the spin callback. Slice 0 sits at that
 * rest angle, and RouletteAck writes the won reward onto it. PlayResult shows the reward and calls
 * its own callback about two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MelmeRen;
using System;

public class PanelRoulette : UIPopupPanel
{
    /// <summary>
    /// Spin rate in degrees per second, used both while waiting for the ack and while running on to
    /// the stopping point.
    /// </summary>
    private const int FastSpinSpeed = 700;
    /// <summary>
    /// Upper bound on auto spins and also the slice count: ten slices of 36 degrees fill the
    /// circle.
    /// </summary>
    private const int MaxAutoSpinCount = 10;

	public delegate void VoidDelegate();
	public delegate void VoidDelegateInt(int int_arg);

	/// <summary>
	/// Per-state visibility and animation for one effect; both arrays are indexed by the integer
	/// value of the state, so they need an entry for every state passed to Play.
	/// </summary>
	[System.Serializable]
	public class EffectObject
	{
		public GameObject gameObject; 
		public Animation animationObject;
		
		public string[] stateAnimations;
		public bool[] stateActive;
	}

	/// <summary>
	/// Icon and particle anchor for one of the four showcased ball prizes.
	/// </summary>
	[System.Serializable]
	public class RewardBallObject
	{
		public UITexture texBall;
		public GameObject particleRoot;
	}

	public EffectObject[] effectObjects;
	public RewardBallObject[] rewardBall;
	public GameObject goPanelPiece;
	public GameObject originalPiece;
	public GameObject btnClose;
	public GameObject btnSpin;
	public GameObject goBtnGloss;
	public GameObject goBtnSpinNormalBack;
	public GameObject goBtnSpinResultBack;
	public UILabel labelSpinCost;
	public GameObject btnAutoSpin;
	public UILabel labelAutoSpinCost;
	public UILabel labelAutoSpinBalloon;
	public PanelRouletteResultReward panelResultReward;
	public GameObject goResultReward;

    /// <summary>
    /// Tint UpdateBallRewardState gives a showcased ball the player does not own; owned balls are
    /// white.
    /// </summary>
    public Color colorGet = new Color(150f / 255f, 130f / 255f, 130f / 255f);

    public AudioClip spinAudioClip;
    public AudioClip loopAudioClip;
    public AudioClip stopAudioClip;

    /// <summary>
    /// Indexes into rewardAudioClips, so that array must hold the chip, ticket and item clips in
    /// this order.
    /// </summary>
    private enum RewardClip
    {
        Chip, Ticket, Item
    }
    public AudioClip[] rewardAudioClips;

	private PhaseMinigameRullet.State m_state;
	/// <summary>
	/// Slices in creation order; index 0 is the winning slice.
	/// </summary>
	private List<GameObject> m_listPiece = new List<GameObject>();

	/// <summary>
	/// Effects spawned by UpdateBallReward, destroyed on each OnOut so re-entry does not stack
	/// them.
	/// </summary>
	private List<GameObject> m_listRewardBallEffect = new List<GameObject>();

	/// <summary>
	/// Rotating parent of all slices, created on the first OnIn; while it is null,
	/// UpdateBallRoulettePiece does nothing.
	/// </summary>
	private Transform m_pieceParent;

    /// <summary>
    /// Set by RouletteAck; PlayLoop keeps spinning at full speed until it is true.
    /// </summary>
    private bool m_isRecvAck;
	private float m_loopStartTime_sec;	// 로컬.
    private int m_spinSpeed;
    /// <summary>
    /// Sine of the previous frame's angle, used to detect the decreasing angle passing 180 degrees.
    /// </summary>
    private float m_prevAngle_sin;
	private CReward m_reward;	// 서버.
    private GameObject m_winPiece;

    /// <summary>
    /// Called from the spin buttons with the requested spin count.
    /// </summary>
    private VoidDelegateInt m_playSpinDelegate;
    private VoidDelegate m_resultDelegate;
    private VoidDelegate m_resultEndDelegate;

	void Awake()
	{
		// Both buttons share one handler, which tells them apart by the clicked object.
		UIEventListener.Get (btnSpin).onClick = OnClickFunction;
		UIEventListener.Get (btnAutoSpin).onClick = OnClickFunction;
	}

	protected override void OnIn(bool isFirstCall)
	{
		// The template is hidden and the parent created only once; UpdateBallRoulettePiece still
		// rebuilds the slices on every entry.
		if (isFirstCall) 
		{
			originalPiece.SetActive(false);

			m_pieceParent = new GameObject ("PieceParent").transform;
			Utility.SetParentSaveChildLocalTranform (goPanelPiece.transform, m_pieceParent);
		}

		UpdateBallReward ();
		UpdateBallRoulettePiece ();
	}

	protected override void OnOut()
	{
		foreach (var obj in m_listRewardBallEffect)
		{
			DestroyImmediate(obj);
		}

		m_listRewardBallEffect.Clear ();
	}
     
    // 준비 상태로.
	public void PlayReady(VoidDelegateInt playSpinDelegate)
	{
		// Clicks do nothing until this is set, since OnClickFunction checks it for null.
		m_playSpinDelegate = playSpinDelegate;
        
        UpdateSpinInfo();

		Play (PhaseMinigameRullet.State.Ready);
	}

	public void PlaySpin(VoidDelegate resultDelegate, int nAutoCount)
	{
		m_resultDelegate = resultDelegate;

        AudioManager.Instance.PlayAudioClip(spinAudioClip, AudioType.Effect);
        AudioManager.Instance.PlayAudioClip(loopAudioClip, true, AudioType.Effect);
		// The touch block stays up through spin and result until Play(Ready) closes it.
		PopupUI.Instance.OpenTouchDefence(0.0f);	// UI 조작 막기.

        // Cleared before the spin starts so an ack from an earlier spin cannot end this one's
        // wait.
        m_isRecvAck = false;
		Play (PhaseMinigameRullet.State.Spin);
        // One spin is requested per call; the auto count is passed through unchanged.
        int nReqSpinCount = 1;
		SelroTo.Instance.ReqeuestRouletteStart(nReqSpinCount, nAutoCount);
	}

	public void PlayResult(VoidDelegate resultEndDelegate)
	{
		m_resultEndDelegate = resultEndDelegate;
		// Play(Result) reads m_reward, so RouletteAck must have arrived before this call.
		Play (PhaseMinigameRullet.State.Result);
        StartCoroutine(WaitResult());
	}

	public void RouletteAck(RouletteResultType resultType, CReward rewardInfo)
	{
        eRouletteType rouletteType = eRouletteType.Ball;

        m_isRecvAck = true;
        m_reward = rewardInfo;

        // Starts at 1 to skip slice 0, which gets the server reward below; every other slice is
        // redrawn with a random Ball-roulette reward.
        for (int i = 1; i < m_listPiece.Count; i++)
        {
            m_listPiece[i].GetComponent<PanelRoulettePiece>().SetReward(RouletteInfoManager.Instance.GetRandomRewardInfo(rouletteType));
        }

        // m_winPiece is slice 0 from MakePiece and stays null until slices are built.
        m_winPiece.GetComponent<PanelRoulettePiece>().SetReward(m_reward);

        OmniataRoulette(rewardInfo);
    }

    /// <summary>
    /// Sends spin cost, reward type name, a reward label, value and account level to analytics; the
    /// label is a fixed word for chip, item and ticket, the key as text for a ball, and empty for
    /// any other type.
    /// </summary>
    private void OmniataRoulette(CReward reward)
    {
        string strRouletteType = string.Empty;
        switch (reward.Type)
        {
            case RewardType.Chip:
                strRouletteType = "chip";
                break;
            case RewardType.Ball:
                strRouletteType = reward.Key.ToString();
                break;
            case RewardType.Item:
                strRouletteType = "Sizeup";
                break;
            case RewardType.Ticket:
                strRouletteType = "ticket";
                break;
        }

        int nCost = ShardConfigInfo.Instance.RouletteCost;
        int nLevel = AccountManager.Instance.Level;
        OmniataManager.OmniataManager.Instance.OmRoulette(nCost, reward.Type.ToString(), strRouletteType, reward.Value, nLevel);
    }
    
    /// <summary>
    /// Shows up to four ball prizes in random order, each with its icon and, when the effect asset
    /// loads, a particle effect under its particle root. A ball without BallInfo keeps its previous
    /// icon and gets no effect.
    /// </summary>
    private void UpdateBallReward()
	{
        // Copied because ShuffleList empties the list it is given.
        List<CReward> systemRandom = new List<CReward>(RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball, RewardType.Ball));
        List<CReward> randomReward = ShuffleList(systemRandom);

        for (int i = 0; i < randomReward.Count && i < 4; i++)
        {
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(randomReward[i].Key);
            if (ballInfo != null)
            {
                rewardBall[i].texBall.mainTexture = DownloadAssetManager.Instance.GetAsset<Texture>("Ball",
                AssetBundleDefine.BallIconAssetBundleName(ballInfo.assetId));
            }

            if (ballInfo == null)
            {
                continue;
            }

            GameObject obj = DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
            AssetBundleDefine.BallIconEffectAssetBundleName(ballInfo.assetId));
            if (obj != null)
            {
                GameObject effect = (GameObject)Instantiate(obj);
                Utility.SetParentSaveChildLocalTranform(rewardBall[i].particleRoot.transform, effect.transform);

                m_listRewardBallEffect.Add(effect);
            }
        }
    }

    /// <summary>
    /// Builds a random permutation by moving a randomly chosen remaining element to the output
    /// until the input is empty. Example: from [A,B,C], drawing index 1, then 0, then 0 gives
    /// [B,A,C].
    /// </summary>
    private List<CReward> ShuffleList(List<CReward> pList)
    {
        List<CReward> shuffleList = new List<CReward>();

        System.Random rnd = new System.Random();
        int shuffleNum = 0;
        while (pList.Count > 0)
        {
            shuffleNum = rnd.Next(0, pList.Count);
            shuffleList.Add(pList[shuffleNum]);
            pList.RemoveAt(shuffleNum);
        }

        return shuffleList;
    }

	private void UpdateBallRoulettePiece()
	{
		if (m_pieceParent == null) 
		{
			return;
		}

		// Reset to zero, the wheel's rest angle, before new slices are added.
		m_pieceParent.eulerAngles = Vector3.zero;

		ClearPiece ();
		
        // True when the player owns every Ball-type prize, and also when there are none; slot 4 is
        // then filled like the others.
        bool isExistBall = true;
        List<CReward> randomBall = new List<CReward>(RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball, RewardType.Ball));
        foreach (var ball in randomBall)
        {
            if (!EquipmentManager.Instance.IsMyBall(ball.Key))
            {
                isExistBall = false;
                break;
            }
        }

		List<CReward> normalList = new List<CReward>(RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball));
		// Each slice is drawn without replacement, so the general list needs ten entries (nine
		// when slot 4 uses the ball list). Slot 4 draws from the Ball-type prizes when the player
		// lacks at least one of them.
		for (int i = 0; i < MaxAutoSpinCount; i++)
		{
            const int slotNumber = 4;
            CReward reward = null;

            int nRandomNum = 0;

            if (i == slotNumber && !isExistBall)
            {
                nRandomNum = UnityEngine.Random.Range(0, randomBall.Count);
                reward = randomBall[nRandomNum];
                randomBall.RemoveAt(nRandomNum);
            }
            else
            {
                nRandomNum = UnityEngine.Random.Range(0, normalList.Count);
                reward = normalList[nRandomNum];
                normalList.RemoveAt(nRandomNum);
            }

			MakePiece(reward, i);
		}
	}

    /// <summary>
    /// Tints each of the first four Ball-type prizes by ownership, skipping any without BallInfo.
    /// </summary>
    private void UpdateBallRewardState()
    {
        CReward[] randomBall = RouletteInfoManager.Instance.GetRewardInfos(eRouletteType.Ball, RewardType.Ball);
        for (int i = 0; i < randomBall.Length && i < 4; i++)
        {
            BallInfo ballInfo = EquipmentInfoManager.Instance.GetBallInfo(randomBall[i].Key);
            if (ballInfo != null)
            {
                if (EquipmentManager.Instance.IsMyBall(ballInfo.id))
                {
                    rewardBall[i].texBall.color = Color.white;
                }
                else
                {
                    rewardBall[i].texBall.color = colorGet;
                }
            }
        }
    }

    /// <summary>
    /// The auto count is the truncated Cash / NeedCash capped at MaxAutoSpinCount, shown as 10 when
    /// it is zero. Example: Cash 35, NeedCash 10 and cost 10 give 3 spins for 30; Cash 5 gives 0,
    /// shown as 10 spins for 100.
    /// </summary>
    private void UpdateSpinInfo()
    {
        int nSpinCost = ShardConfigInfo.Instance.RouletteCost;
        labelSpinCost.text = nSpinCost.ToString();

        int nAutoNumber = Mathf.Min((int)(AccountManager.Instance.Cash / RouletteInfoManager.Instance.NeedCash), MaxAutoSpinCount);
        if (nAutoNumber == 0)
        {
            nAutoNumber = MaxAutoSpinCount;
        }
        labelAutoSpinCost.text = (nAutoNumber * nSpinCost).ToString();
       labelAutoSpinBalloon.text = Localization.instance.Get("PanelRoulette_LabelAutoSpin", nAutoNumber);
    }

	/// <summary>
	/// Records the phase and sets the button look and result panel for it, then applies every
	/// effect object's setting for that phase; Spin only starts PlayLoop and leaves the button look
	/// unchanged.
	/// </summary>
	private void Play(PhaseMinigameRullet.State state)
	{
		m_state = state;

		switch (m_state)
		{
		case PhaseMinigameRullet.State.Ready:
			PopupUI.Instance.CloseTouchDefence();
			goBtnGloss.SetActive(true);
			goBtnSpinNormalBack.SetActive(true);
			goBtnSpinResultBack.SetActive(false);
			goResultReward.SetActive(false);
			break;
		case PhaseMinigameRullet.State.Spin:
			StartCoroutine(PlayLoop());
			break;
		case PhaseMinigameRullet.State.Result:
			// Needs m_reward from RouletteAck.
			panelResultReward.Play(m_reward);
            goBtnGloss.SetActive(false);
            goBtnSpinNormalBack.SetActive(false);
			goBtnSpinResultBack.SetActive(true);
			goResultReward.SetActive(true);
			break;
		}

		foreach (EffectObject eo in effectObjects)
		{
			PlayEffect(state, eo);
		}
	}

	/// <summary>
	/// Spins in stages: at FastSpinSpeed until two seconds have passed and the ack has arrived; on
	/// at that speed until the decreasing angle crosses 180 degrees; an easeOutBack glide to zero;
	/// then a snap to exactly zero before the result callback.
	/// </summary>
	private IEnumerator PlayLoop()
	{
		m_loopStartTime_sec = TimeHelper.time;
        m_spinSpeed = FastSpinSpeed;
        while (TimeHelper.time - m_loopStartTime_sec < 2.0f || !m_isRecvAck)
        {
            m_pieceParent.eulerAngles = new Vector3(0f, 0f, m_pieceParent.eulerAngles.z - TimeHelper.updateDeltaTime * m_spinSpeed);
            yield return null;
		}

        m_prevAngle_sin = Mathf.Sin(m_pieceParent.eulerAngles.z * Mathf.Deg2Rad);
        while (true)
        {
            m_pieceParent.eulerAngles = new Vector3(0f, 0f, m_pieceParent.eulerAngles.z - TimeHelper.updateDeltaTime * m_spinSpeed);
            float curAngle_sin = Mathf.Sin(m_pieceParent.eulerAngles.z * Mathf.Deg2Rad);

            // Angles stay in 0 to 360, so going down from, say, 185 to 173 turns the sine from
            // negative to positive, and the stop begins just below 180.
            if (m_prevAngle_sin < 0.0f && curAngle_sin > 0.0f)
            {
                break;
            }

            m_prevAngle_sin = curAngle_sin;
            yield return null;
        }

        AudioManager.Instance.StopAudioClip(loopAudioClip);
        AudioManager.Instance.PlayAudioClip(stopAudioClip, AudioType.Effect);

        float curAngle_deg = m_pieceParent.eulerAngles.z;

        // lerpT grows by frame time, so the glide lasts about one second.
        float lerpT = TimeHelper.updateDeltaTime;
        while (lerpT < 1.0f)
        {
            m_pieceParent.eulerAngles = new Vector3(0f, 0f, easeOutBack(curAngle_deg, 0f, lerpT));
            lerpT += TimeHelper.updateDeltaTime;

            yield return null;
        }

        // The last eased frame can stop short of value 1, so the angle is set to zero exactly.
        m_pieceParent.eulerAngles = new Vector3(0f, 0f, 0f);

        if (m_resultDelegate != null)
        {
			m_resultDelegate();
        }
	}

	/// <summary>
	/// Back-out ease from start to end as value goes from 0 to 1, overshooting end slightly (at
	/// most about 0.8% of the distance for s = 0.5). Example: start 175, end 0, value 0.5 gives 175
	/// − 175 × 0.9375 ≈ 10.9.
	/// </summary>
	private float easeOutBack(float start, float end, float value)
	{
		float s = 0.5f;
		end -= start;
		value = (value / 1) - 1;
		return end * (value * value * ((s + 1) * value + s) + 1) + start;
	}

	/// <summary>
	/// The reward sound plays after one second and the end callback after the second.
	/// </summary>
	private IEnumerator WaitResult()
	{
		yield return new WaitForSeconds(1.0f);

        PlayRewardAudio(m_reward.Type);

        yield return new WaitForSeconds(1.0f);
		if (m_resultEndDelegate != null)
		{
			m_resultEndDelegate();
		}
	}

    /// <summary>
    /// Maps the reward type to a clip index; Ball and any other type play no sound.
    /// </summary>
    private void PlayRewardAudio(RewardType type)
    {
        int nIndex = 0;

        switch (type)
        {
            case RewardType.Chip:
                nIndex = (int)RewardClip.Chip;
                break;
            case RewardType.Ticket:
                nIndex = (int)RewardClip.Ticket;
                break;
            case RewardType.Item:
                nIndex = (int)RewardClip.Item;
                break;
        }

        switch (type)
        {
            case RewardType.Chip:
            case RewardType.Ticket:
            case RewardType.Item:
                AudioManager.Instance.PlayAudioClip(rewardAudioClips[nIndex], AudioType.Effect);
                break;
        }
        
    }
    
	/// <summary>
	/// An inactive state hides the object; an active one shows it and restarts the named animation
	/// if one is set, otherwise the current animation keeps running.
	/// </summary>
	private void PlayEffect(PhaseMinigameRullet.State state, EffectObject effectObject)
	{
		int index = (int)state;

		if (effectObject.stateActive [index]) {
			effectObject.gameObject.SetActive (true);
			if (effectObject.animationObject != null) {	

				string playAnimation = string.Empty;

				if (!string.IsNullOrEmpty (effectObject.stateAnimations [index])) {
					playAnimation = effectObject.stateAnimations [index];	
				}

				if (!string.IsNullOrEmpty (playAnimation)) {
					effectObject.animationObject.Stop ();
					effectObject.animationObject.Play (playAnimation);
				}
			}
		} else {
			effectObject.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// m_winPiece stays null until MakePiece builds slice 0 again.
	/// </summary>
	private void ClearPiece()
	{
		foreach (GameObject g in m_listPiece)
		{
			DestroyImmediate(g);
		}
		
		m_listPiece.Clear();
        m_winPiece = null;
	}
	
	/// <summary>
	/// Clones the hidden template under the rotating parent; the piece sets its own angle and
	/// colour from its number, and number 0 becomes the winning slice.
	/// </summary>
	private void MakePiece(CReward reward, int number)
	{
		GameObject g = (GameObject)Instantiate (originalPiece);
        PanelRoulettePiece piece = g.GetComponent<PanelRoulettePiece>();

        Utility.SetParentSaveChildLocalTranform(m_pieceParent.transform, g.transform);
        piece.Play(reward, number);
		g.SetActive (true);

        m_listPiece.Add (g);
        if (number == 0)
        {
            m_winPiece = g;	// 당첨 조각.
        }
    }

	/// <summary>
	/// A single spin passes 1; auto passes the truncated Cash / NeedCash capped at
	/// MaxAutoSpinCount, which is 0 when cash is below NeedCash.
	/// </summary>
	private void OnClickFunction(GameObject go)
	{
		if (btnSpin == go) 
		{
			if (m_playSpinDelegate != null)
			{
				m_playSpinDelegate (1);
			}
		} 
		else if (btnAutoSpin == go) 
		{
			if(m_playSpinDelegate != null)
			{
				int count = Mathf.Min((int)(AccountManager.Instance.Cash / RouletteInfoManager.Instance.NeedCash), MaxAutoSpinCount);
				m_playSpinDelegate(count);
			}
		}
	}
}
