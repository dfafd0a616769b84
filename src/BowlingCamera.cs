/*
 * Drives the game camera: fixed positions and moves come from an Animation component, and Update
 * adds scripted motion. Init registers the lobby clips and keeps two ready/follow/end sets, one
 * for the local player's turn and one for watching another player. StartRound registers the proper
 * set under shared names and enters Ready, where the camera may shake. Trigger volumes call
 * StartFollowBall and StopFollowBall, and during Follow the camera either keeps a fixed offset
 * from the ball or, for another player's turn, turns to look at it. ChangeState plays the clip for
 * the new state before storing it.
 */
using UnityEngine;

public class BowlingCamera : MonoBehaviourObject
{
    //애니메이션 이름
    const string lobbyAnim  = "lobby";
    const string introAnim = "cameracharacter_Intro";
    const string throwReady = "ThrowReady";
    const string throwAnimName = "Throw";
    const string singleIntroAnimName = "single_intro";
    const string vsPlayIntroAnimName = "1on1_intro";
    const string strikeandSpareAnimName = "StrikeCam";

    /// <summary>
    /// The names under which the current game clip set is registered; both sets share them, so only
    /// one set can be registered at a time.
    /// </summary>
    const string readyAnim  = "ready";
    const string followAnim = "follow";
    const string followEndAnim = "followend";
    const string vsPlayResultAnimName = "result0";

    //State
    enum State
    {
        Lobby,
        Ready,
        Follow,
        End,
        SingleModeIntro,
        FollowEnd
    }
    /// <summary>
    /// A ready, follow and end clip set; one is kept for the local player's turn and one for
    /// watching.
    /// </summary>
    class GameAnimation
    {
        public AnimationClip readyAnim;
        public AnimationClip followAnim;
        public AnimationClip followEndAnim;
    }

    //Reference
    public Transform cameraTransform;

    //AnimationData
    public AnimationClip[] singleIntroAnims;

    //Fades
    public float blendTime = 0.2f;

    //Shake
    public float scalar = 0.2f;
    /// <summary>
    /// The shake only moves the camera on every shakeCycle-th update; the updates between return it
    /// to its base position.
    /// </summary>
    public int shakeCycle = 3;

    //Follow
    public float followLimitLowY = 1.65f;

    /// <summary>
    /// Update acts only in Ready and Follow; the other states leave the camera to its animation.
    /// </summary>
    private State m_state;

    //Setting
    private Vector3 m_awakePosition;
    private Quaternion m_awakeRotation;
    private Vector3 m_awakeScale;

    //Follow
    private Vector3 m_cameraVector;

    //AnimationClip
    private AnimationClip[] m_lobbyAnims;
    private GameAnimation m_currentGameAnimation;
    /// <summary>
    /// Filled by Init and chosen by StartRound according to whose turn it is.
    /// </summary>
    private GameAnimation m_defaultAnimation = new GameAnimation();
    private GameAnimation m_viewAnimation = new GameAnimation();

    //Shake
    private Vector3 m_shakeInitPosition;
    /// <summary>
    /// Advances only while shaking, so the cycle continues across updates rather than restarting.
    /// </summary>
    private int m_shakeCameraUpdateCount = 0;
    private bool m_isShakeScreen = false;
    private bool m_isMine = false;

    /// <summary>
    /// Every ball position query reads through this, so PrefabManager must hold a ball before
    /// following starts.
    /// </summary>
    public BowlingBall bowlingBall             { get { return PrefabManager.Instance.bowlingBall; } }

    /// <summary>
    /// The pose at load is what Reset restores.
    /// </summary>
    private void Awake()
    {
        m_awakePosition = _position;
        m_awakeRotation = _transform.rotation;
        m_awakeScale = _transform.localScale;
    }

    private void Update()
    {
        if(m_state == State.Ready)
        {
            UpdateReady();
        }
        if(m_state == State.Follow)
        {
            UpdateFollow();
        }
    }

    /// <summary>
    /// Shakes only on the local player's turn and only when SetShakeScreen enabled it.
    /// </summary>
    private void UpdateReady()
    {
        if(m_isShakeScreen && m_isMine)
        {
            if(m_shakeCameraUpdateCount % shakeCycle == 0)
            {
                // Random.Range with ints excludes the upper bound, giving -100 to 99; with z fixed
                // at 1, normalizing gives a direction tilted toward +z, and (0, 0) gives exactly
                // (0, 0, 1).
                int x = Random.Range(-100, 100);
                int y = Random.Range(-100, 100);
                Vector3 scalar3 = new Vector3((float)x, (float)y, 1f);
                scalar3.Normalize();

                // The Ready shake has a minimum size of 0.1, unlike the Follow shake below, which
                // can be zero.
                float offsetScalar = Random.Range(0.1f, this.scalar);
                scalar3.Scale(new Vector3(offsetScalar, offsetScalar, offsetScalar));

                // m_shakeInitPosition is taken when the round starts, so the Ready shake centers on
                // the camera's round start position.
                _position = new Vector3(m_shakeInitPosition.x + scalar3.x, m_shakeInitPosition.y + scalar3.y, m_shakeInitPosition.z + scalar3.z);
            }else
            {
                _position = m_shakeInitPosition;
            }

            m_shakeCameraUpdateCount++;
        }
    }

    /// <summary>
    /// On the local turn the camera moves with the ball at the offset captured in StartFollowBall;
    /// otherwise it stays put and only turns toward the ball.
    /// </summary>
    private void UpdateFollow()
    {
        if(m_isMine)
        {
            Vector3 update = BowlingBallPosition + m_cameraVector;
            // Keeps the camera from dropping below followLimitLowY however the ball's height
            // changes.
            update.y = Mathf.Max(update.y, followLimitLowY);

            if(m_isShakeScreen)
            {
                if(m_shakeCameraUpdateCount % shakeCycle == 0)
                {
                    int x = Random.Range(-100, 100);
                    int y = Random.Range(-100, 100);
                    Vector3 scalar3 = new Vector3((float)x, (float)y, 1f);
                    scalar3.Normalize();

                    // Same shake as in UpdateReady, but centered on the follow position and with a
                    // magnitude from 0 up to scalar.
                    float offsetScalar = Random.Range(0f, this.scalar);
                    scalar3.Scale(new Vector3(offsetScalar, offsetScalar, offsetScalar));

                    _position = new Vector3(update.x + scalar3.x, update.y + scalar3.y, update.z + scalar3.z);
                }else
                {
                    _position = update;
                }

                m_shakeCameraUpdateCount++;
            }else
            {
                _position = update;
            }
        }else
        {
            //굴러오는 공을 쳐다보는 회전값
            cameraTransform.rotation = Quaternion.LookRotation(BowlingBallPosition - cameraTransform.position);
        }
    }

    /// <summary>
    /// The ball's position with x set to 0, so the camera follows the ball down the lane without
    /// swaying sideways.
    /// </summary>
    private Vector3 BowlingBallPosition    
    { get
        { 
            Vector3 p = bowlingBall._position;
            p.x = 0f;
            return p;
        } 
    }

    /// <summary>
    /// Restores the Awake pose and stops any playing clip.
    /// </summary>
    private void Reset()
    {
        _position = m_awakePosition;
        _transform.rotation = m_awakeRotation;
        _transform.localScale = m_awakeScale;
        _animation.Stop();
    }

    /// <summary>
    /// Removes every registered clip by name and drops all stored references, so Init can register
    /// a new set under the same names.
    /// </summary>
    private void ClearAnimation()
    {
        if(m_lobbyAnims != null)
        {
            for(int i = 0, cnt = m_lobbyAnims.Length; i < cnt; i++)
            {
                RemoveAnimationClip(m_lobbyAnims[i], lobbyAnimationName(i));
            }
        }

        // Passing null removes the current game set's clip names and clears the current set.
        SetGameAnimationClip(null);

        m_lobbyAnims = null;
        m_defaultAnimation.readyAnim = null;
        m_defaultAnimation.followAnim = null;
        m_defaultAnimation.followEndAnim = null;

        m_viewAnimation.readyAnim = null;
        m_viewAnimation.followAnim = null;
        m_viewAnimation.followEndAnim = null;
    }

    /// <summary>
    /// Picks the clip for a state and plays it by the name it was registered under; a state with no
    /// clip plays nothing, though ChangeState still switches state.
    /// </summary>
    private void PlayAnimation(State state)
    {
        AnimationClip clip = null;
        string animName = string.Empty;
        switch(state)
        {
            case State.Lobby:
                // Lobby and single intro clips are chosen at random, and the name is built from
                // the same index used when registering.
                if(m_lobbyAnims != null && m_lobbyAnims.Length > 0)
                {
                    int random = Random.Range(0, m_lobbyAnims.Length);
                    clip = m_lobbyAnims[random];
                    animName = lobbyAnimationName(random);
                }
                break;
            case State.Ready:
                // Ready, Follow and End need a current game set, which StartRound provides.
                clip = m_currentGameAnimation.readyAnim;
                animName = readyAnim;
                break;
            case State.SingleModeIntro:
                if(singleIntroAnims != null && singleIntroAnims.Length > 0)
                {
                    int random = Random.Range(0, singleIntroAnims.Length);
                    clip = singleIntroAnims[random];
                    animName = singleIntroName(random);
                }
                break;
            case State.Follow:
                clip = m_currentGameAnimation.followAnim;
                animName = followAnim;
                break;
            case State.End:
                clip = m_currentGameAnimation.followEndAnim;
                animName = followEndAnim;
                break;
        }

        // A clip missing from its set or an empty lobby list leaves the camera's current animation
        // running.
        if(state == State.FollowEnd || (clip != null && string.IsNullOrEmpty(animName) == false))
        {
            // FollowEnd is not a case above, so clip stays null; it is let through only to stop
            // the animation.
            if(state == State.FollowEnd)
            {//카메라 움직임 멈춤 처리
                _animation.Stop();
            }
            else
            {
                _animation.Play(animName);
            }
        }
    }

    private void AddAnimationClip(AnimationClip clip, string name)
    {
        if(clip != null)
        {
            _animation.AddClip(clip, name);
        }
    }

    private void RemoveAnimationClip(AnimationClip clip, string name)
    {
        // The clip reference serves only as a flag that something was registered under this name;
        // removal goes by name.
        if(clip != null)
        {
            _animation.RemoveClip(name);
        }
    }

    /// <summary>
    /// Swaps the registered game clips: the previous set's names are removed before the new set is
    /// added under the same names.
    /// </summary>
    private void SetGameAnimationClip(GameAnimation gameAnimation)
    {
        if(m_currentGameAnimation != null)
        {
            RemoveAnimationClip(m_currentGameAnimation.readyAnim, readyAnim);
            RemoveAnimationClip(m_currentGameAnimation.followAnim, followAnim);
            RemoveAnimationClip(m_currentGameAnimation.followEndAnim, followEndAnim);
        }

        if(gameAnimation != null)
        {
            AddAnimationClip(gameAnimation.readyAnim, readyAnim);
            AddAnimationClip(gameAnimation.followAnim, followAnim);
            AddAnimationClip(gameAnimation.followEndAnim, followEndAnim);
        }

        // Stored even when null, which is how ClearAnimation clears the current set.
        m_currentGameAnimation = gameAnimation;
    }

    /// <summary>
    /// For example index 2 gives "lobby2".
    /// </summary>
    private string lobbyAnimationName(int idx)
    {
        return lobbyAnim + idx;
    }

    private string singleIntroName(int idx)
    {
        return singleIntroAnimName + idx;
    }

    private void ChangeState(State state)
    {
        // The animation starts before the state is stored, so PlayAnimation cannot depend on the
        // old state.
        PlayAnimation(state);
        m_state = state;
    }


    /// <summary>
    /// Must run before StartRound, which only picks between the sets stored here.
    /// </summary>
    public void Init(AnimationClip[] lobbyAnims, AnimationClip readyAnim, AnimationClip followAnim, AnimationClip followEndAnim,
        AnimationClip viewReadyAnim, AnimationClip viewFollowAnim, AnimationClip viewFollowEndAnim)
    {
        // Clearing first removes the names registered by an earlier Init before they are reused.
        ClearAnimation();

        m_lobbyAnims = lobbyAnims;
        if(lobbyAnims != null)
        {
            for(int i = 0, cnt = lobbyAnims.Length; i < cnt; i++)
            {
                //하드코딩으로 anim을 추가시킨다.
                AddAnimationClip(lobbyAnims[i], lobbyAnimationName(i));
            }
        }

        m_defaultAnimation.readyAnim = readyAnim;
        m_defaultAnimation.followAnim = followAnim;
        m_defaultAnimation.followEndAnim = followEndAnim;

        m_viewAnimation.readyAnim = viewReadyAnim;
        m_viewAnimation.followAnim = viewFollowAnim;
        m_viewAnimation.followEndAnim = viewFollowEndAnim;

        // Returns to the Awake pose before the lobby animation starts.
        Reset();

        ChangeState(State.Lobby);
    }

    /// <summary>
    /// Called when the ball enters a camera trigger.
    /// </summary>
    public void StartFollowBall()
    {
        if(bowlingBall != null)
        {
            // The offset is captured at this moment and kept for the rest of Follow; it is taken
            // even when the state is not Ready.
            m_cameraVector = _position - BowlingBallPosition;
        }

        // Only a camera in Ready starts following, so a second trigger during Follow changes
        // nothing.
        if(m_state == State.Ready)
        {
            ChangeState(State.Follow);
        }
    }


    /// <summary>
    /// Ends following with the end clip; only a following camera reacts.
    /// </summary>
    public void StopFollowBall()
    {
        if(m_state == State.Follow)
        {
            ChangeState(State.End);
        }
    }

    /// <summary>
    /// Ends following without an end clip: FollowEnd only stops the animation, and Update leaves
    /// the camera where it is.
    /// </summary>
    public void StopFollowEndBall()
    {
        if (m_state == State.Follow)
        {
            ChangeState(State.FollowEnd);
        }
    }

    /// <summary>
    /// Must follow Init, since the clip set chosen here comes from it.
    /// </summary>
    public void StartRound(bool isMine)
    {
        m_isMine = isMine;
        // Reset comes first so the captured shake center is the Awake pose, not where the last
        // round left the camera.
        Reset();
        m_shakeInitPosition = _position;
        // The local player's turn uses the default set and any other turn uses the view set.
        SetGameAnimationClip(isMine ? m_defaultAnimation : m_viewAnimation);
        ChangeState(State.Ready);
    }

    /// <summary>
    /// Returns to a random lobby clip; the game clip set stays registered until the next StartRound
    /// or Init.
    /// </summary>
    public void EndGame()
    {
        ChangeState(State.Lobby);
    }

    /// <summary>
    /// Resets the pose and plays a random single-mode intro clip.
    /// </summary>
    public void SingleIntro()
    {
        Reset();
        ChangeState(State.SingleModeIntro);
    }

    /// <summary>
    /// Read every update, so the shake starts or stops on the next frame in Ready or Follow.
    /// </summary>
    public void SetShakeScreen(bool shake)
    {
        m_isShakeScreen = shake;
    }
}
