using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Announcer for a match: reacts to state changes polled each frame and plays one queued voice line
/// at a time, with an optional cheer clip played before it.
/// </summary>
public class BowlingCaster : MonoBehaviour
{
	/// <summary>
	/// Seconds between the ball being processed and the pin count being read, so falling pins have
	/// time to settle.
	/// </summary>
	const float checkPinDelay = 0.5f;
	/// <summary>
	/// Score gap that separates the close-game and wide-lead frame lines.
	/// </summary>
	const int scoreHighLowTerm = 20;

	#region 음성 데이터
	[System.Serializable]
	public class VoiceInfo
	{
		public VoicePriority priority;
		public int hoorayPercent;
		public AudioClip[] audioClips;
	}

	/// <summary>
	/// 지정한 클립의 볼륨
	/// </summary>
	[System.Serializable]
	public class VoiceVolume
	{
		public AudioClip[] audioClips;
		public float volume = 1f;
	}

	/// <summary>
	/// Higher values win in PlayVoice; PlayNow clears the pending list, PlayOnlyNoVoice is dropped
	/// whenever anything is pending.
	/// </summary>
	public enum VoicePriority 
	{
		PlayOnlyNoVoice = -2,		// 음성 재생중이면 무시 
		PriorityLow = -1,			// 한 프레임 재생한 후에 넘어갈 때 
		PriorityNormal = 0,
		PriorityHigh = 1,			// 1위팁 
		PlayNow = 2,
	}
	#endregion

	// public flags
	public VoiceInfo playGameVoiceInfo;			// 경기 시작!
	public VoiceInfo playFrameWithLowScoreWin;	// 한 게임 모두 던지고 서로의 점수 차가 20점 이하일 때 우세해 있으면
	public VoiceInfo playFrameWithHighScoreWin;	// 					20점 이상		일 때						우세해 있으면
	public VoiceInfo playFrameWithLowScoreLose;	// 					20점 이하		일 때						열세해 있으면

	/// <summary>
	/// Index is strike combo count minus one, so element 0 is a single strike; combos longer than
	/// the array play no strike line.
	/// </summary>
	public VoiceInfo[] playPinCheckStrike;			// [NOTICE] 스트라이크는 연달아 쳤을 때 멘트가 다르기때문에 배열로 관리한다.

	public VoiceInfo playPinCheckPinHit1to3;	// 핀을 1~3개 쳤을 때
	public VoiceInfo playPinCheckPinHit4to6;	// 핀을 4~6개 쳤을 때
	public VoiceInfo playPinCheckPinHit7to9;	// 핀을 7~9개 쳤을 때
	public VoiceInfo playPinCheckSpare;			// 스페어 가능하면서 스핀 등으로 쳤을 때
	public VoiceInfo playPinCheckSpareFail;		// 스트라이크 가능하면서 거터를 올릴 내렸을 때
	public VoiceInfo playScoreTurnUp;			// 맨 마지막 손에서 스코어가 뒤집혀 경기에 우위라고 말할 때
	public VoiceInfo playScoreTurnDown;			// 맨 마지막 손에서 스코어가 뒤집혀 경기에 열세라고 말할 때
	public VoiceInfo playGutter;				// 거터에 빠지는 궤도에 있을 때
	public VoiceInfo playItem;					// 아이템 사용 하였을 때 

	public VoiceInfo rollBallFirst;				// 공을 굴려주세요.
	public VoiceInfo rollBall;				// 두번째 공을 굴려주세요.

	public VoiceInfo result;					// Result
	public VoiceInfo resultWin;					// 승리
	public VoiceInfo resultLose;				// 패배
	public VoiceInfo resultDraw;				// 무승부

	public VoiceInfo rivalPinCheckStrike;		// 상대가 Strike 했을 때
	public VoiceInfo rivalPinCheckSpare;		// 상대가 Spare 했을 때 
	public VoiceInfo rivalPinCheckGutter;		// 상대가 거터로 들어갔을 때

	public AudioClip spareBravoAudioClip;
	public AudioClip[] strikeBravoAudioClips;
	public AudioClip[] hoorays;
	public VoiceVolume[] voiceVolumes;

	public AudioClip bgmIngameAudioClip;		// 게임중 BGM
	public AudioClip[] bgmStrikeandSpareAudioClip;	// 스트라이크or스페어시 재생될 BGM


	// private flags
	private bool m_isPlaying;
	private int m_playRoundCount;
	private bool m_isRoll;
	private bool m_isProcessedBall;
	private float m_pinCheckTime;

	private int m_myScore;
	private int m_rivalScore;

	private BowlingPlayer m_myBowlingPlayer;
	private BowlingPlayer m_rivalBowlingPlayer;

	private Queue<AudioClip> m_qPlayAudioClips = new Queue<AudioClip>();

	private LinkedList<VoiceInfo> m_playList = new LinkedList<VoiceInfo>();
	private AudioSource m_currentPlayAudioSource;
	private AudioClip m_currentPlayAudioClip;
	
	private Dictionary<AudioClip, float> m_dictVolume = new Dictionary<AudioClip, float>();

	public BowlingBall bowlingBall { get { return PrefabManager.Instance.bowlingBall; } }
	public BowlingPins bowlingPins { get { return PrefabManager.Instance.bowlingPins; } }


	void Awake()
	{
		SelroTo.Instance.AddUseItemAck(OnUseItemAck);

		SelroTo.Instance.AddUseSkillAck(OnUseSkillAck);

		foreach(VoiceVolume vv in voiceVolumes)
		{
			foreach(AudioClip ac in vv.audioClips)
			{
				// Dictionary.Add throws if the same clip is listed twice across voiceVolumes
				// entries.
				m_dictVolume.Add(ac, vv.volume);
			}
		}
	}

	void Update()
	{
		// 게임 플레이 중인지 여부
		if(m_isPlaying != BowlingGameSystem.Instance.IsPlaying) 
		{
			if(BowlingGameSystem.Instance.IsPlaying)
			{
				PlayGame();
			}
			else
			{
				PlayResult();
				
			}

			m_isPlaying = BowlingGameSystem.Instance.IsPlaying;
		}

		if(m_isPlaying)
		{
			// 음성 재생 조건
			UpdatePlay();

			// 점수 업데이트
			UpdateScore();
		}

		// Runs even when not playing so result lines queued at game end still get played.
		UpdatePlayingAudio();
		UpdatePlayList();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("ball"))
		{
			ProcessedBall();
		}
	}

	/// <summary>
	/// Edge detection: each branch compares the stored previous value with the current one, so the
	/// stores at the end must stay after the checks or events fire every frame.
	/// </summary>
	void UpdatePlay()
	{
		// 라운드 체인지
		if(m_playRoundCount != BowlingGameSystem.Instance.TotalPlayRoundCount)
		{
			// 프레임(1사이클) 이 지나갔을 때
			// 타 유저 경기의 첫 라운드일 때는 제외
			if(BowlingPlayerManager.Instance.CurrentPlayer.IsMine 
			   && BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentFrameInfo.ThrowCount == 0)
			{
				PlayFrame();
			}
		}
		else if(!m_isRoll && bowlingBall.IsRoll)
		{
			// 공이 굴러갈 때
			RollBall();
		}
		else if(m_isRoll && !m_isProcessedBall && bowlingBall.IsProcessed)
		{
			// 공이 굴러가고 핀 결과 처리 충돌로 인해 완료되었을 때 (차트 오류시 처리 시점)
			ProcessedBall();
		}
		else if(m_pinCheckTime > 0f && m_pinCheckTime <= TimeHelper.time)
		{
			// 공 던진 후 일정 시간이 지나고 핀이 넘어지지 않았을 때
			CheckPin();
		}

		// 이전 정보로 보관
		m_playRoundCount = BowlingGameSystem.Instance.TotalPlayRoundCount;
		m_isRoll = bowlingBall.IsRoll;
		m_isProcessedBall = bowlingBall.IsProcessed;
	}

	void UpdateScore()
	{
		// Both players are found in PlayGame; with no rival nothing is announced here.
		if(m_myBowlingPlayer == null || m_rivalBowlingPlayer == null) return;

		// Lead change is judged against last frame's totals, so it fires once per reversal; a move
		// to a tie fires neither line.
		if(m_myScore < m_rivalScore 
		   && m_myBowlingPlayer.ScoreBoard.TotalScore > m_rivalBowlingPlayer.ScoreBoard.TotalScore)
		{
			// 내 점수에 역전당하였을 시
			PlayTurnUp();
		}

		if(m_myScore > m_rivalScore 
		   && m_myBowlingPlayer.ScoreBoard.TotalScore < m_rivalBowlingPlayer.ScoreBoard.TotalScore)
		{
			// 내 점수를 역전했을 시
			PlayTurnDown();
		}

		m_myScore = m_myBowlingPlayer.ScoreBoard.TotalScore;
		m_rivalScore = m_rivalBowlingPlayer.ScoreBoard.TotalScore;
	}

	void UpdatePlayingAudio()
	{
		// 재생중인 음성이 있다면 대기
		if(m_currentPlayAudioSource != null && m_currentPlayAudioSource.isPlaying) return;

		if(m_qPlayAudioClips.Count == 0)
		{
			m_currentPlayAudioClip = null;
			return;
		}

		// 음성 파일 재생
		AudioClip ac = m_qPlayAudioClips.Dequeue();
		float fVolume = 1f;
		// Clips not listed in voiceVolumes play at full volume.
		if(!m_dictVolume.TryGetValue(ac, out fVolume)) fVolume = 1f;

		AudioManager.Instance.PlayAudioClip(ac, fVolume, AudioType.Voice);
		AudioManager.Instance.FindAudioSource(ac, out m_currentPlayAudioSource);
		m_currentPlayAudioClip = ac;
	}

	void UpdatePlayList()
	{
		if(m_playList.Count == 0) return;
		// A new VoiceInfo is started only after the current clip and its queued follow-up have
		// both finished.
		if(!IsPlayingAudio) PlayNextVoice();
	}

	void PlayNextVoice()
	{
		if(m_playList.Count == 0) return;

		// 재생중이던 음성이 있다면
		StopAudio();

		VoiceInfo vi = m_playList.First.Value;
		m_playList.RemoveFirst ();

		// 재생할 리스트에 생성되어있지 않음
		if(vi.audioClips.Length == 0) return;

		AudioClip acMain = vi.audioClips[Random.Range(0, vi.audioClips.Length)];

		if(null != acMain)
		{
			// 추천 멘트가 있다면 '후~' 추천 멘트 후에 음성 두개 재생
			PlayAudioClips(new AudioClip[] { GetHoorayAudioClip(vi.hoorayPercent), acMain});
		}
	}

	void PlayAudioClips(AudioClip[] clips)
	{
		foreach(AudioClip ac in clips)
		{
			if(ac != null) 
				m_qPlayAudioClips.Enqueue(ac);
		}
	}

	void StopAudio()
	{
		m_qPlayAudioClips.Clear();

		if(m_currentPlayAudioClip != null)
		{
			AudioManager.Instance.StopAudioClip(m_currentPlayAudioClip);
			m_currentPlayAudioSource = null;
			m_currentPlayAudioClip = null;
		}
	}

	AudioClip GetHoorayAudioClip(int percent)
	{
		if(hoorays.Length == 0) return null;

		// 확률?
		if(percent >= Random.Range(1, 100))
		{
			return hoorays[Random.Range(0, hoorays.Length)];
		}

		return null;
	}

	// events
	void PlayGame()
	{
		// 초기화 후 게임 시작!
		m_playRoundCount = 0;
		m_pinCheckTime = 0f;
		m_myScore = 0;
		m_rivalScore = 0;
		m_myBowlingPlayer = null;
		m_rivalBowlingPlayer = null;

		m_currentPlayAudioSource = null;
		m_currentPlayAudioClip = null;
		m_qPlayAudioClips.Clear();
		m_playList.Clear();

		BowlingPlayer[] players = BowlingPlayerManager.Instance.Players;
		foreach(BowlingPlayer player in players)
		{
			if(player.IsMine) m_myBowlingPlayer = player;
			else m_rivalBowlingPlayer = player;
		}

		PlayVoice(playGameVoiceInfo);
	}

	void PlayResult ()
	{
		m_playRoundCount = 0;
		m_pinCheckTime = 0f;
		// 결과 발표!
		if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single &&
		    GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.OffLineGame) 
		{
			PlayVoice(result);
			if (BowlingGameSystem.Instance.IsLastWin) 
			{
				PlayVoice(resultWin);
			}
			else if (BowlingGameSystem.Instance.IsLastLose) 
			{
				PlayVoice(resultLose);
			}
			else
			{
				PlayVoice(resultDraw);
			}
		}
	}

	void PlayFrame()
	{
		if(m_myBowlingPlayer == null || m_rivalBowlingPlayer == null) return;
		// No frame commentary until someone has passed the first frame.
		if(m_myBowlingPlayer.CurrentFrame <= 1 && m_rivalBowlingPlayer.CurrentFrame <= 1) return;

		int iScoreComparison = m_myBowlingPlayer.ScoreBoard.TotalScore 
			- m_rivalBowlingPlayer.ScoreBoard.TotalScore;

		if(iScoreComparison == 0) return;	// 동점?!

		// With the 20 gap: +25 plays the wide-lead line, +12 the close-lead line, -12 the
		// close-trail line, -25 nothing.
		if(iScoreComparison > scoreHighLowTerm)
		{
			PlayVoice(playFrameWithHighScoreWin);
		}
		else if(iScoreComparison > 0)
		{
			PlayVoice(playFrameWithLowScoreWin);
		}
		else if(iScoreComparison >= -20)
		{
			PlayVoice(playFrameWithLowScoreLose);
		}
	}

	void PlayTurnUp()
	{
		PlayVoice(playScoreTurnUp);
	}

	void PlayTurnDown()
	{
		PlayVoice(playScoreTurnDown);
	}

	void RollBall()
	{
		if(!BowlingPlayerManager.Instance.CurrentPlayer.IsMine) return;

		if(m_myBowlingPlayer.ScoreBoard.CurrentRound == 0)
		{
			// 턴이 시작되어 음성 재생
			PlayVoice(rollBallFirst);
		}
		else
		{
			PlayVoice(rollBall);
		}
	}

	void ProcessedBall()
	{
		// 공이 던져지고 핀 계산될 때 쯤 알림
		// 즉시 확인은 핀이 3~4개 났을 때 픽스드어쓰러진다. (클라이언트, 서버 Frame 타이밍을 동기화이 필요한 영역)
		m_pinCheckTime = TimeHelper.time + checkPinDelay;
		
		// 거터로 들어갔다면
		if(bowlingBall.IsGutter)
		{
			PlayGutter();
		}
	}

	/// <summary>
	/// Reads standing pins for the current thrower and picks strike, pin-count, spare or spare-fail
	/// lines, then clears the pending check.
	/// </summary>
	void CheckPin()
	{
		BowlingScoreBoard.FrameInfo cfi = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.CurrentFrameInfo;
		int iNoFallCount = bowlingPins.CurrentNoFallCount;

		// 내 라운드의 첫 프레임
		if(cfi.ThrowCount == 0)
		{
			if(iNoFallCount == 0)
			{
				PlayStrike();
			}
			else
			{
				// Pins knocked down = pins standing before the throw minus pins still standing;
				// e.g. 10 - 4 gives the 4-6 line.
				PlayHitPin(cfi.PinCount - iNoFallCount);
			}
		}
		// 내 라운드의 두 번째 프레임
		else if(cfi.ThrowCount > 0)
		{
			// 우선 스트라이크나 스페어 멘트가 최우선
			if(cfi.IsBonusThrow)
			{
				// 2번째 스트라이크 이후 or 라운드 보너스
				// 보너스의 경우 이전 핀 처리 상황까지 확인해야 함

				if(cfi.IsLastSpare)
				{
					if(iNoFallCount == 0)
					{
						PlayStrike();
					}
				}
				else if(cfi.IsLastStrike)
				{
					if(iNoFallCount == 0)
					{
						PlayStrike();
					}
					else
					{
						PlayHitPin(cfi.PinCount - iNoFallCount);
					}
				}
			}
			else
			{
				// 1라운드
				if(iNoFallCount == 0)
				{
					PlaySpare();
				}
				else
				{
					PlaySpareFail();
				}
			}
		}

		m_pinCheckTime = 0f;
	}

	void PlayStrike()
	{
		// Combo count is taken before this strike is counted, so +1 gives the 1-based combo index.
		int iStrikeComboIndex = BowlingPlayerManager.Instance.CurrentPlayer.ScoreBoard.StrikeComboCount + 1;
		if(iStrikeComboIndex > playPinCheckStrike.Length) return;

		if(BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
		{
			PlayVoice(playPinCheckStrike[iStrikeComboIndex - 1]);
		}
		else
		{
			PlayVoice(rivalPinCheckStrike);
		}

		if(OptionManager.Instance.IsSoundOn)
			AudioManager.Instance.PauseIngameBGM();

		// Picks one of the first four clips; the array needs at least four entries.
		int iResult = Random.Range(0,4);
		AudioManager.Instance.PlayAudioClip(bgmStrikeandSpareAudioClip[iResult], AudioType.Effect);
	}

	void PlaySpare()
	{
		if(BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
		{
			PlayVoice(playPinCheckSpare);
		}
		else
		{
			PlayVoice(rivalPinCheckSpare);
		}
		if(OptionManager.Instance.IsSoundOn)
			AudioManager.Instance.PauseIngameBGM();

		int iResult = Random.Range(0,4);
		AudioManager.Instance.PlayAudioClip(bgmStrikeandSpareAudioClip[iResult], AudioType.Effect);
	}

	void PlaySpareFail()
	{
		if(!BowlingPlayerManager.Instance.CurrentPlayer.IsMine) return;
		PlayVoice(playPinCheckSpareFail);
	}

	void PlayGutter()
	{
		if(BowlingPlayerManager.Instance.CurrentPlayer.IsMine)
		{
			PlayVoice(playGutter);
		}
		else
		{
			PlayVoice(rivalPinCheckGutter);
		}
	}

	void PlayHitPin(int hitCount)
	{
		// 0 or 10 hits plays nothing here; strikes go through PlayStrike.
		if(1 <= hitCount && hitCount <= 3)
		{
			PlayVoice(playPinCheckPinHit1to3);
		}
		else if(4 <= hitCount && hitCount <= 6)
		{
			PlayVoice(playPinCheckPinHit4to6);
		}
		else if(7 <= hitCount && hitCount <= 9)
		{
			PlayVoice(playPinCheckPinHit7to9);
		}
	}

	void PlayIngameItem ()
	{
		PlayVoice (playItem);
	}

	/// <summary>
	/// Priority insert: the new line replaces the first pending entry of equal or lower priority
	/// and everything after it, keeping only higher-priority entries in front.
	/// </summary>
	void PlayVoice(VoiceInfo vi)
	{
		// [ NOTICE ] ScoreBoard 업데이트와 ROund시작의 타이밍이 어긋날 수 있으므로 문제 발생시 시점 조정 필요
		// 현재 음성 리스트의 제일 첫 번째 음성보다 우선순위가 높다면 재생중인 음성 큐를 비우고 출력

		if(vi.priority == VoicePriority.PlayNow)
		{
			// 리스트를 비우고 출력
			m_playList.Clear();
			m_playList.AddLast(vi);
			PlayNextVoice();

			return;
		}
		if (vi.priority == VoicePriority.PlayOnlyNoVoice) 
		{
			if (m_playList.Count > 0) 
			{
				return;
			}
		}

		if(m_playList.Count == 0)
		{
			// 비어있으므로 바로 추가
			m_playList.AddLast(vi);
		}
		else
		{
			// Scans from the front; if every pending entry outranks the new one, it is dropped.
			foreach(VoiceInfo viList in m_playList)
			{
				// 리스트의 값보다 우선순위가 낮거나 같다면 큐에 삽입
				if(viList.priority <= vi.priority)
				{
					// 우선순위 높거나 같은 음성 제거
					while(m_playList.Last.Value != viList)
					{
						m_playList.RemoveLast();
					}
					
					// 동일한 우선순위면 연달아 1개만 재생
					m_playList.RemoveLast();
					
					m_playList.AddLast(vi);
					
					break;
				}
			}
		}
	}
	/// <summary>
	/// Only the local player's item or skill use is announced, regardless of result.
	/// </summary>
	private void OnUseItemAck( int nPID, bool bResult,  int nItemID, int nRemainCnt  )
	{
		if(nPID == AccountManager.Instance.PID)
			PlayIngameItem();
	}
	private void OnUseSkillAck( bool bResult , int i32UsePID, int i32EffectID)
	{
		if(i32UsePID == AccountManager.Instance.PID)
			PlayIngameItem();
	}


	bool IsPlayingAudio
	{
		get
		{
			// Counts queued clips too, so the gap between a cheer and its line is not seen as
			// idle.
			return ((m_currentPlayAudioSource != null && m_currentPlayAudioSource.isPlaying) || m_qPlayAudioClips.Count > 0);
		}
	}
}
