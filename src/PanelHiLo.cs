/*
 * Runs a high/low card minigame panel that is driven by server acknowledgements. Pressing Play
 * spins a selector around 16 numbered slots through StartRotate and sends a start request.
 * StartAck supplies the dealer card and moves m_state out of Rotate, which lets the spin settle on
 * that card and enables the High and Low buttons. A High or Low choice sends a play request, and
 * PalyAck starts PlayRotate, which settles on the gambler card and then either advances the
 * progress bar or, on a loss, resets the board through CashOut. The m_state field and the slot
 * index shared by both spin loops tie these steps together.
 */
using UnityEngine;
using System.Collections;

public class PanelHiLo : UIPopupPanel {
	// 애니메이션 호출시 고정값들..
	private const byte SELECT_HIGH = 1;
	private const byte SELECT_LOW  = 0;

	/// <summary>
	/// A spin may stop only after the selector has wrapped past slot 15 more than this many times,
	/// so it needs at least two full turns.
	/// </summary>
	private const int ROTATE_COUNT = 1;
	/// <summary>
	/// One sixteenth of the progress bar per play step, so step 16 fills it completely; for
	/// example, step 4 gives 4 * 0.0625 = 0.25.
	/// </summary>
	private const float STEP_VALUE = 0.0625f;

	/// <summary>
	/// Upper bound, in seconds, on the pause between selector steps in both spin loops.
	/// </summary>
	private const float DURATION_MAX_TIME = 6f;

	// 게임시작 버튼
	public GameObject btnPlay;
	// 캐쉬아웃 버튼
	public GameObject btncashOut;
	// 가이드 버튼
	public GameObject btnGuide;
	// close	
	public GameObject btnClose;

	public GameObject btnselectHigh;
	public GameObject btnselectLow;

	public GameObject goGuideInfo;

	public GameObject goAniSelectNumber;
	public GameObject goSprinning;
	public GameObject goCorrect;
	public GameObject goLose;
	public GameObject goNoGutter;
	public GameObject goJackpot;
	public GameObject goPress;

	public AudioClip btnHighAudioClip;
	public AudioClip btnLowAudioClip;
	public AudioClip[] btnCashOutAudioClip;
	public AudioClip RotateAudioClip;
	public AudioClip WinAudioClip;
	public AudioClip LoseAudioClip;
	public AudioClip AniSelectAudioClip;

	public ParticleSystem CorrentParticle;

	public UISprite spriteResultNumber;
	public UISprite spriteBarFill;

	/// <summary>
	/// Holds 16 slot markers indexed 0-15; a card value n sits at index n-1.
	/// </summary>
	public Transform[] PosNumeber;

	public UILabel labelMaxChips;

	/// <summary>
	/// OnActivate indexes m_arrayRewardChipsValue by each label's position, so there must be no
	/// more labels than its four entries.
	/// </summary>
	public UILabel[] labelPrograssbarChips;

	public PanelHiLoOption panelHiLoOption;

	private CommonDefine.HiLoChipsType m_currentChipsType;

	// 현재 상황정보..
	private int m_icurrentPlayStep		= 0;
	private int m_idealerCard			= 0;

	// 결과 정보
	private int	m_igamblerCard			= 0;

	// 반복횟수..
	private int	m_iRoateCount			= 0;

	// 결과
	private bool  m_bGamblerWin			= false;

	/// <summary>
	/// Play-step milestones used for the progress-bar reward labels. Step 4 is also where cash-out
	/// first appears and step 16 is where the jackpot shows.
	/// </summary>
	private int[]  m_arrayRewardChipsValue	= new int[]{4, 8, 12, 16};

	// 상태값..
	private PhaseMinigameHighLow.State m_state;

	// 현재 진행중 번호
	private int m_ianiCurrentNumber		= 0;

	private void Awake() {
		UIEventListener.Get(btnPlay).onClick		= OnClickFunction;
		UIEventListener.Get(btncashOut).onClick		= OnClickFunction;
		UIEventListener.Get(btnGuide).onClick	= OnClickFunction;

		UIEventListener.Get(btnselectHigh).onClick  = OnClickFunction;
		UIEventListener.Get(btnselectLow).onClick	= OnClickFunction;

		SetMaxChipsText();
	}

	private void SetStartData(int currentSectionID, int currentPlayStep, int dealerCard) {

		// The section ID from the server is cast directly to the chips-type enum.
		m_currentChipsType = (CommonDefine.HiLoChipsType)currentSectionID;

		m_icurrentPlayStep	= currentPlayStep;
		m_idealerCard		= dealerCard;
	}

	// 최대 획득 칩 텍스트
	private void SetMaxChipsText() {
		// The arguments are fixed at 3 and 16, so this label is set once in Awake and does not
		// follow the tier selected later.
		int iMaxRewardSlot 	= 3;
		int iMaxSlotValue	= 16;

		labelMaxChips.text	= Localization.instance.Get("PanelHiLo_LabelMaxChips", HighLowManager.Instance.GetrewardChip(iMaxRewardSlot, iMaxSlotValue));
	}

	private void SetPlayData(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin) {

		m_igamblerCard		= gamblerCard;
		m_bGamblerWin		= bGamblerWin;
		m_icurrentPlayStep	= currentPlayStep;
	}

	// 뷰에 나오는..
	private void SetViewSelectObject(PhaseMinigameHighLow.State state) {
		// Only the Ready case changes anything: it re-shows and re-initializes the tier options
		// and leaves Play as the only active control.
		switch(state) {
			case PhaseMinigameHighLow.State.Ready: {

							panelHiLoOption.On();

							panelHiLoOption.Play();

								   btnPlay.SetActive(true);
								   btnselectHigh.SetActive(false);
								   btnselectLow.SetActive(false);
								   goAniSelectNumber.SetActive(false);
								   btncashOut.SetActive(false);

								   break;
							   }

			case PhaseMinigameHighLow.State.Corrent: {

								 break;
							 }

			case PhaseMinigameHighLow.State.Lose: {

							  break;
						  }
			case PhaseMinigameHighLow.State.Rotate: {

							  break;
						  }

			case PhaseMinigameHighLow.State.Result : {

							   break;
						   }
			case PhaseMinigameHighLow.State.Press : {

							   break;
						   }
			case PhaseMinigameHighLow.State.Jackpot: {

							break;
						}
		}
	}

	/// <summary>
	/// Each state turns on its own banner and hides the others; Lose shows two banners, while Ready
	/// and Result hide all of them.
	/// </summary>
	private void SetMainText(PhaseMinigameHighLow.State state) {
		switch(state) {
			case PhaseMinigameHighLow.State.Ready: {


							   goSprinning.SetActive(false);
							   goCorrect.SetActive(false);
							   goLose.SetActive(false);
							   goNoGutter.SetActive(false);
							   goJackpot.SetActive(false);
							   goPress.SetActive(false);

							   break;
						   }

			case PhaseMinigameHighLow.State.Corrent: {

								 goCorrect.SetActive(true);

								 goSprinning.SetActive(false);
								 goLose.SetActive(false);
								 goNoGutter.SetActive(false);
								 goJackpot.SetActive(false);
								 goPress.SetActive(false);		
								 break;
							 }

			case PhaseMinigameHighLow.State.Lose: {

							  goLose.SetActive(true);
							  goNoGutter.SetActive(true);

							  goSprinning.SetActive(false);
							  goCorrect.SetActive(false);
							  goJackpot.SetActive(false);
							  goPress.SetActive(false);		
							  break;
						  }

			case PhaseMinigameHighLow.State.Rotate: {

							  goSprinning.SetActive(true);

							  goCorrect.SetActive(false);
							  goLose.SetActive(false);
							  goNoGutter.SetActive(false);
							  goJackpot.SetActive(false);
							  goPress.SetActive(false);
							  break;
						  }

			case PhaseMinigameHighLow.State.Result: {
							   goSprinning.SetActive(false);

							   goCorrect.SetActive(false);
							   goLose.SetActive(false);
							   goNoGutter.SetActive(false);
							   goJackpot.SetActive(false);
							   goPress.SetActive(false);
							   break;
						   }

			case PhaseMinigameHighLow.State.Press : {

							   goPress.SetActive(true);

							   goSprinning.SetActive(false);
							   goCorrect.SetActive(false);
							   goLose.SetActive(false);
							   goNoGutter.SetActive(false);
							   goJackpot.SetActive(false);
							   break;
						   }

			case PhaseMinigameHighLow.State.Jackpot : {

							   goJackpot.SetActive(true);

							   goSprinning.SetActive(false);
							   goCorrect.SetActive(false);
							   goLose.SetActive(false);
							   goNoGutter.SetActive(false);
							   goPress.SetActive(false);	
							   break;
						   }
		}
	}

	// 죽었을 경우..
	private void CashOut() {
		// Restores the Ready look after a loss or a cash-out. It does not touch m_state or
		// m_idealerCard, unlike PlayReady.
		panelHiLoOption.On();

		panelHiLoOption.Play();

		btnPlay.SetActive(true);
		btnselectHigh.SetActive(false);
		btnselectLow.SetActive(false);
		goAniSelectNumber.SetActive(false);
		btncashOut.SetActive(false);
		SetMainText(PhaseMinigameHighLow.State.Ready);

		m_currentChipsType		= CommonDefine.HiLoChipsType.Invalid;

		m_ianiCurrentNumber		= 0;

		m_igamblerCard			= -1;
		m_bGamblerWin			= false;

		spriteBarFill.fillAmount = 0f;
	}

	// Main
	public void PlayReady() {

		// Full reset to the pre-game board; both card values become -1 until the next
		// acknowledgements arrive.
		m_state = PhaseMinigameHighLow.State.Ready;

		SetMainText(PhaseMinigameHighLow.State.Ready);
		SetViewSelectObject(PhaseMinigameHighLow.State.Ready);

		m_currentChipsType		= CommonDefine.HiLoChipsType.Invalid;

		m_ianiCurrentNumber		= 0;

		m_igamblerCard			= -1;
		m_idealerCard			= -1;
		m_bGamblerWin			= false;
		spriteBarFill.fillAmount	= 0f;
	}

	// 게임시작
	public void StartReq() {

		// The tier chosen in the options panel is kept and sent to the server as a single byte.
		m_currentChipsType = panelHiLoOption.CurrentChipsType;
		SelroTo.Instance.MiniGameHiLowStartReq((byte)m_currentChipsType);
	}

	// 보상 요청..
	public void EndReq() {
		SelroTo.Instance.MiniGameHiLowEndReq();
	}

	// 게임 스타트
	public void StartAck(int currentSectionID, int currentPlayStep, int dealerCard) {
		SetStartData(currentSectionID, currentPlayStep, dealerCard);


		// 게임 시작
		m_state = PhaseMinigameHighLow.State.Ready;
	}

	// 게임 종료..
	public void PalyAck(int currentSectionID, int currentPlayStep, int gamblerCard, bool bGamblerWin) {

		// Result is set before the coroutine starts so that IsPlayRotate can stop at the gambler
		// card.
		m_state = PhaseMinigameHighLow.State.Result;
		SetPlayData(currentSectionID, currentPlayStep, gamblerCard, bGamblerWin);

		StartCoroutine(PlayRotate());		
	}

	// 보상 받을때..
	public void RewardAck(int rewardChips) {

		// A reward of zero or less plays nothing; otherwise every cash-out clip is started at
		// once.
		if(rewardChips > 0) {
			for(int i = 0, iCount = btnCashOutAudioClip.Length; i < iCount; i++) {
				AudioManager.Instance.PlayAudioClip(btnCashOutAudioClip[i], AudioType.Effect);
			}		

		}
	}

	/// <summary>
	/// Spins the selector until it rests on the gambler card after the required turns, then shows
	/// the win or loss outcome.
	/// </summary>
	private IEnumerator PlayRotate() {

		float fdurationTime =0f;
		// 룰렛 회전하는 사운드
		AudioManager.Instance.PlayAudioClip(RotateAudioClip, AudioType.Effect);

		CorrentParticle.Clear();

		SetMainText(PhaseMinigameHighLow.State.Rotate);

		while(IsPlayRotate()) {

			// Time.deltaTime is one frame's length, not the seconds just waited, so the pause
			// grows slowly. For example, with 0.02 s frames, 10 steps give a 0.2 s pause, and the
			// pause is capped at 6 s.
			fdurationTime += Time.deltaTime;

			if (fdurationTime >= DURATION_MAX_TIME) {
				fdurationTime = DURATION_MAX_TIME;
			}
			yield return new WaitForSeconds(Mathf.Max(0.1f, fdurationTime));

			m_ianiCurrentNumber++;

			// Wrapping from slot 15 back to 0 counts one full turn toward ROTATE_COUNT.
			if(m_ianiCurrentNumber >= 16) {
				m_ianiCurrentNumber = 0;
				m_iRoateCount++;
			}

			AudioManager.Instance.PlayAudioClip(AniSelectAudioClip, AudioType.Effect);
			goAniSelectNumber.transform.localPosition = PosNumeber[m_ianiCurrentNumber].transform.localPosition;

			Vector3 TempPos = goAniSelectNumber.transform.localPosition;
			// The slot's x and y are kept, but z is forced to -30.
			TempPos.z = -30;

			goAniSelectNumber.transform.localPosition = TempPos;
		}

		// The turn counter is shared with StartRotate, so it must be cleared before the next spin.
		m_iRoateCount = 0;

		// Slot index plus one gives the card's number; for example, index 6 becomes "Number7".
		spriteResultNumber.spriteName		= "Number" + (m_ianiCurrentNumber+1).ToString();

		if(m_bGamblerWin == true) {

			SetMainText(PhaseMinigameHighLow.State.Corrent);
			// 정답 사운드
			AudioManager.Instance.PlayAudioClip(WinAudioClip, AudioType.Effect);

			spriteBarFill.fillAmount = ((float)m_icurrentPlayStep) * STEP_VALUE;
			btnselectHigh.SetActive(true);
			btnselectLow.SetActive(true);

			// The Press banner is turned back on after SetMainText(Corrent) hid it, so both
			// banners show after a win.
			goPress.SetActive(true);
			CorrentParticle.Play();

			// Step 16 is checked first, so reaching the jackpot shows the Jackpot banner instead
			// of Correct and Press and skips the cash-out button; steps 4 to 15 enable cash-out.
			if(m_icurrentPlayStep >= 16) {

				SetMainText(PhaseMinigameHighLow.State.Jackpot);
			}
			else if(m_icurrentPlayStep >= 4) {

				btncashOut.SetActive(true);
			}
		}
		else {
			AudioManager.Instance.PlayAudioClip(LoseAudioClip, AudioType.Effect);
			// 캐쉬아웃 함수 호출..

			// On a loss, CashOut resets the board at once; the Lose text is shown after the reset.
			CashOut();
			SetMainText(PhaseMinigameHighLow.State.Lose);
		}

	}

	// 스타트 룰렛 회전
	private IEnumerator StartRotate() {
		float fdurationTime =0f;
		// 룰렛 회전하는 사운드
		AudioManager.Instance.PlayAudioClip(RotateAudioClip, AudioType.Effect);

		SetMainText(PhaseMinigameHighLow.State.Rotate);

		while(IsStartRotate()) {

			fdurationTime += Time.deltaTime;

			if (fdurationTime >= DURATION_MAX_TIME) {
				fdurationTime = DURATION_MAX_TIME;
			}

			// Subtracting 3 keeps the pace at 0.1 s until the accumulated frame time passes 3.1 s,
			// so this spin runs fast for longer than PlayRotate.
			yield return new WaitForSeconds(Mathf.Max(0.1f, fdurationTime-3));

			m_ianiCurrentNumber++;

			if(m_ianiCurrentNumber >= 16) {
				m_ianiCurrentNumber = 0;
				m_iRoateCount++;
			}

			AudioManager.Instance.PlayAudioClip(AniSelectAudioClip, AudioType.Effect);
			spriteResultNumber.spriteName		= "Number" + (m_ianiCurrentNumber+1).ToString();
			goAniSelectNumber.transform.localPosition = PosNumeber[m_ianiCurrentNumber].transform.localPosition;

			Vector3 TempPos = goAniSelectNumber.transform.localPosition;
			TempPos.z = -30;

			goAniSelectNumber.transform.localPosition = TempPos;
		}

		m_iRoateCount = 0;

		SetMainText(PhaseMinigameHighLow.State.Press);

		// 버튼이 활성화된다..
		btnselectHigh.SetActive(true);
		btnselectLow.SetActive(true);
	}

	// 룰렛 회전이 계속되어야 하는지 여부 리턴
	private bool IsStartRotate() {
		// The spin stops only when all three conditions hold: the acknowledgement has arrived, the
		// selector is on the dealer card's slot, and at least two turns are done. For example,
		// dealer card 5 stops at index 4 on its third or later pass.
		if (m_state != PhaseMinigameHighLow.State.Rotate && m_idealerCard-1 == m_ianiCurrentNumber && m_iRoateCount > ROTATE_COUNT)
		{
			return false;
		}
		return true;
	}

	private bool IsPlayRotate() {
		// Same rule as IsStartRotate, but it targets the gambler card.
		if (m_state != PhaseMinigameHighLow.State.Rotate && m_igamblerCard-1 == m_ianiCurrentNumber && m_iRoateCount > ROTATE_COUNT)
		{
			return false;
		}
		return true;
	}

	private void OnClickFunction(GameObject go) {

		/***************************************/
		// 게임 시작
		/***************************************/
		if(go == btnPlay) {

			// The spin starts before the request is sent, so the wheel moves while the reply is
			// pending and keeps going until StartAck changes m_state.
			btnPlay.SetActive(false);
			goAniSelectNumber.SetActive(true);

			m_state = PhaseMinigameHighLow.State.Rotate;
			StartCoroutine(StartRotate());

			// ready 에서 on 으로 체인지..
			panelHiLoOption.Off();

			// 게임 시작 서버 송신
			StartReq();
		}
		/***************************************/
		// 게임 시작 정보 버튼
		/***************************************/
		else if(go == btnGuide) {
			goGuideInfo.SetActive(true);
		}

		/***************************************/
		// High 버튼 클릭
		/***************************************/
		else if(go == btnselectHigh) {
			// No spin starts here; the wheel stays still until PalyAck sets Result and starts
			// PlayRotate.
			m_state = PhaseMinigameHighLow.State.Rotate;
			AudioManager.Instance.PlayAudioClip(btnHighAudioClip, AudioType.Effect);

			goAniSelectNumber.SetActive(true);

			btnselectHigh.SetActive(false);
			btnselectLow.SetActive(false);
			btncashOut.SetActive(false);

			SelroTo.Instance.MiniGameHiLowPlayReq(SELECT_HIGH);
		}

		/***************************************/
		// Low 버튼 클릭
		/***************************************/
		else if(go == btnselectLow) {

			m_state = PhaseMinigameHighLow.State.Rotate;
			AudioManager.Instance.PlayAudioClip(btnLowAudioClip, AudioType.Effect);

			goAniSelectNumber.SetActive(true);

			btnselectHigh.SetActive(false);
			btnselectLow.SetActive(false);
			btncashOut.SetActive(false);

			SelroTo.Instance.MiniGameHiLowPlayReq(SELECT_LOW);
		}

		/***************************************/
		// 캐쉬 아웃 버튼 클릭
		/***************************************/
		else if(go == btncashOut) {

			// The reward is requested first, and then the board is reset locally without waiting
			// for RewardAck.
			EndReq();
			CashOut();
		}
	}

	private void OnActivate() {
		// Fills each progress label with the reward for the selected tier at steps 4, 8, 12 and
		// 16.
		m_currentChipsType = panelHiLoOption.CurrentChipsType;

		int iChipsType     = (int)m_currentChipsType;

		for(int i = 0; i < labelPrograssbarChips.Length; i++) {
			labelPrograssbarChips[i].text = HighLowManager.Instance.GetrewardChip(iChipsType, m_arrayRewardChipsValue[i]).ToString();
		}
	}
}
