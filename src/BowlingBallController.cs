/*
 * Turns touch drags into a bowling throw and, afterwards, into sideways tilt of the ball. A state
 * machine runs in Update: Control puts it in Ready, a press with no UI under it starts Catch,
 * holding the drag swings the ball back and moves it sideways, and swinging fully forward with an
 * upward drag throws it. The deepest backswing sets throw power, using per-ball stats from
 * SetMyBallId. During Throw the horizontal offset of the pointer from the ball on screen is fed to
 * the ball as tilt force at a fixed interval. Stop resets pose, ball and timers.
 */
using UnityEngine;
using System.Collections;

public class BowlingBallController : MonoBehaviourObject
{
    public float maxBackAngle = -80f;
    public float maxFrontAngle = 15f;
    public float minX = 0.5f;
    public float maxX = -0.5f;
    public float rotateSpeed = 1000f;
    public float forceRatio = 0.1f;
    public float tileUpdateDelay = 0.04f;     //기울이는 갱신 주기
    public BowlingNetworkObject ballNetworkObject;
    public BowlingBall m_bowlingBall;

    public float tiltPower = 10f;
    public float mouseTiltPower = 0.3f;
    public float mouseDeadZone = 0.1f;
    public LayerMask uiLayerMask; //UI터치

    public AudioClip controlTimeWarningAudioClip;
    public AudioClip controlTimeTickingWarningAudioClip;
    public float controlTimeWarning = 5f;

    //State
    enum State
    {
        None,
        Ready,
        Catch,
        Throw
    }
    /// <summary>
    /// Starts at None, which Update ignores until Control is called.
    /// </summary>
    private State m_state;

    //Drag
    private Vector3 m_touchStartPos;
    private float m_touchStartObjectPosX;
    private float m_touchStartRotation;

    //Ball Info
    private float m_throwPowerMin = 750f;        //최소
    private float m_throwPowerMax = 1000f;       //최대
    private float m_tiltPowerBonusLeft = 1f;
    private float m_tiltPowerBonusRight = 1f;

    //Tilting
    private float m_startTilt;
    private float m_nextTiltUpdateTime;
    private float m_currentTiltPowerTotal;

    //Use Angle
    private float m_currentRotateX;
    /// <summary>
    /// Angle from the previous frame, used to tell a new backswing from a forward swing.
    /// </summary>
    private float m_lastRotateX;

    //Throw Up
    private float m_throwUp;

    //Tilt Reverse
    private bool m_isTiltReverse;

    //Audio
    private bool m_bIsTimeTicking = false;

    //Reset info
    private Vector3 m_resetPosition;
    private Quaternion m_resetRotation;

    public Camera gameCamera                { get { return PrefabManager.Instance.GameCamera; } }

    /// <summary>
    /// The pose at load is where Control and Stop put the ball back.
    /// </summary>
    private void Awake()
    {
        m_resetPosition = _position;
        m_resetRotation = _rotation;
    }

	private void Update() {
        if(m_state == State.Ready)
        {
            if(InputHelper.IsPressed)
            {
                StartCatch();
            }
        }else if(m_state == State.Catch)
        {
            if(InputHelper.IsPress)
            {
                UpdateCatch();
            }else
            {
                StopCatch();
            }
        }else if(m_state == State.Throw)
        {
            UpdateTilt();
        }
	}

    //잡기 시작
    private void StartCatch()
    {
        // A ball already rolling or finished cannot be caught again.
        if(m_bowlingBall == null)return;
        if(m_bowlingBall.IsInProcess || m_bowlingBall.IsProcessed)return;

        // A press that hits UI through either UI camera does not start a catch.
        if(IsUITouch(InputHelper.TouchPos))return;

        m_touchStartPos = InputHelper.TouchPos01;
        m_touchStartRotation = _transform.eulerAngles.x;
        m_touchStartObjectPosX = _position.x;

        // eulerAngles.x is never negative, so it is brought into the signed clamp range; for
        // example 350 becomes -10, inside [-80, 15].
        if(m_touchStartRotation > maxFrontAngle + 0.01f)
        {
            m_touchStartRotation -= 360f;
        }else if(m_touchStartRotation < maxBackAngle - 0.01f)
        {
            m_touchStartRotation += 360f;
        }

        m_state = State.Catch;
    }

    //잡기 중지
    private void StopCatch()
    {
        m_state = State.Ready;
    }

    //잡는 중
    private void UpdateCatch()
    {
        if(m_state != State.Catch)
        {
            return;
        }

        Vector3 pos = InputHelper.TouchPos01;
        // The vertical drag since the press, scaled by rotateSpeed, swings the ball; for example a
        // start of -10 and a drag of -0.05 gives -10 - 50 = -60, then clamped to [maxBackAngle,
        // maxFrontAngle].
        float rotationX = Mathf.Clamp(m_touchStartRotation + (pos.y - m_touchStartPos.y) * rotateSpeed, maxBackAngle, maxFrontAngle);
        Quaternion rotation = Quaternion.Euler(new Vector3(rotationX, 0f, 0f));

        // Keeps the lowest angle of the latest backward swing: while the angle falls it follows
        // it, while it rises it holds, and a fresh fall replaces it, so GetForce sees the last
        // backswing's depth.
        if(m_currentRotateX > rotationX || m_lastRotateX > rotationX)
        {
            m_currentRotateX = rotationX;
        }
        m_lastRotateX = rotationX;

        _transform.rotation = rotation;

        // Since maxX - minX is -1, dragging right moves the ball toward negative x; for example a
        // start of 0 and a drag of 0.2 gives -0.2, clamped to [-0.5, 0.5].
        float x = Mathf.Clamp(m_touchStartObjectPosX + (maxX - minX) * (pos.x - m_touchStartPos.x), maxX, minX);
        Vector3 p = _position;
        p.x = x;
        _position = p;

        // The throw only fires at the full forward angle and only while the drag is moving upward.
        if(rotationX >= maxFrontAngle)
        {
            if(DragHelper.CurrentDragVector.y > 0f)
            {
                Throw();
            }
        }
    }

    //공 기울임
    private void UpdateTilt()
    {
        if(m_bowlingBall == null)return;

        // Tilt applies only while the ball is rolling and at most once every tileUpdateDelay
        // seconds.
        if(m_bowlingBall.IsInProcess == false || (m_nextTiltUpdateTime > 0f && m_nextTiltUpdateTime > TimeHelper.time))
        {
            return;
        }

        Vector3 tilt = InputHelper.tilt;
        float tiltX = 0f;
        Vector3 ballPos = gameCamera.WorldToScreenPoint(m_bowlingBall._position);
        // Pointer offset from the ball in half-screen widths; for example 480 pixels right of the
        // ball on a 1920-wide screen gives 0.5.
        float touchX = Mathf.Clamp((InputHelper.MousePos.x - ballPos.x) / (Screen.width / 2f), -1f, 1f);
        tiltX = touchX * mouseTiltPower;
        tiltX = Mathf.Clamp(tiltX, -1f, 1f);
        // Squaring with the sign kept makes small offsets weak: 0.5 times 0.3 is 0.15, squared
        // 0.0225, so a tiltPower of 10 gives 0.225 before the side bonus.
        tiltX = tiltX > 0f ? tiltX * tiltX : -(tiltX * tiltX);

        float power = tiltPower * tiltX;
        // Negative power is leftward, so the ball's left or right bonus is chosen by sign.
        power *= (power < 0f) ? m_tiltPowerBonusLeft : m_tiltPowerBonusRight;
        if(m_isTiltReverse) power *= -1;
        m_bowlingBall.AddTiltForce(power);
        m_currentTiltPowerTotal += Mathf.Abs(power);

        m_nextTiltUpdateTime = TimeHelper.time + tileUpdateDelay;
    }

    //공 던지기
    private void Throw()
    {
        if(m_state != State.Catch)
        {
            return;
        }

        // A drag with no measured duration does not throw.
        if(DragHelper.CurrentDragTime <= 0f)
        {
            return;
        }

        m_bowlingBall.StartBall(GetForce(), new Vector3(-1000f, 0f, 0f));

        m_startTilt = InputHelper.tilt.x;

        m_nextTiltUpdateTime = TimeHelper.time + tileUpdateDelay;
        m_currentTiltPowerTotal = 0f;

        m_state = State.Throw;
        // Ends the pending time-warning coroutine, so no warning sounds after the throw.
        StopAllCoroutines();
    }

    //던진 Force생성
    private Vector3 GetForce()
    {
        // Turns drag direction and backswing depth into the launch force.
        Vector3 throwVector = DragHelper.CurrentDragVector;
        // A backswing to -80 gives (-80 - 15) / (-80 - 15) = 1 and full power, 15 gives 0 and
        // minimum power, and -32.5 gives 0.5, so with the defaults the force is 750 + 250 * 0.5 =
        // 875.
        float powerRatio = (m_currentRotateX - maxFrontAngle) / (maxBackAngle - maxFrontAngle);
        float force = (m_throwPowerMax - m_throwPowerMin) * powerRatio + m_throwPowerMin;
        // The drag's sideways part is damped by forceRatio and its upward part becomes travel
        // along negative z.
        Vector3 vec = new Vector3(-throwVector.x * forceRatio, 0f, -throwVector.y);
        vec.Normalize();
        // Height is set after normalizing, so the vertical part is not reduced by the sideways and
        // forward parts, but it is scaled by force like them.
        vec.y = m_throwUp * powerRatio;
        vec *= force;
        vec *= m_bowlingBall.CurrentMassScale;
        return vec;
    }

    //UI터치인지 체크
    private bool IsUITouch(Vector3 touchPos)
    {
        //UI2D카메라
        Camera camera = PrefabManager.Instance.UI2DCamera;
        // Both rays go through the current touch position and test only uiLayerMask, with
        // unlimited distance.
        if(Physics.Raycast(camera.ScreenPointToRay(InputHelper.TouchPos), float.MaxValue, (int)uiLayerMask))
        {
            return true;
        }

        //UI3D카메라
        camera = PrefabManager.Instance.UI3DCamera;
        if(Physics.Raycast(camera.ScreenPointToRay(InputHelper.TouchPos), float.MaxValue, (int)uiLayerMask))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 사용할 공의 정보를 설정
    /// </summary>
    public void SetMyBallId(int ballID)
    {
        // Replaces the default throw and tilt stats with those of the chosen ball and passes its
        // mass to the child BowlingBall.
        BallInfo info = EquipmentInfoManager.Instance.GetBallInfo(ballID);

        m_throwPowerMin = info.throwPowerMin;
        m_throwPowerMax = info.throwPowerMax;
        m_tiltPowerBonusLeft = info.tiltPowerLeft;
        m_tiltPowerBonusRight = info.tiltPowerRight;
        m_throwUp = info.throwHeight;
        GetComponentInChildren<BowlingBall>().SetDefaultMass(info.ballMass);
    }

    /// <summary>
    /// 볼링 핀을 칠 준비를 한다.
    /// </summary>
    public void Control(bool isTiltReverse)
    {
        // Each turn starts from the pose recorded in Awake.
        _position = m_resetPosition;
        _rotation = m_resetRotation;
        m_isTiltReverse = isTiltReverse;
        m_state = State.Ready;

        // The turn time warning runs in every mode except Single.
        if (GameManager.Instance.CurrentGameMode != CommonDefine.GameMode.Single)
        {
            StartCoroutine(ControlTimeWarningAudio());
        }
    }

    /// <summary>
    /// 볼링 컨트롤 정지
    /// </summary>
    public void Stop()
    {
        // The ticking clip is only stopped if the warning coroutine actually started it.
        if(m_bIsTimeTicking == true)
        {
            AudioManager.Instance.StopAudioClip(controlTimeTickingWarningAudioClip);
            m_bIsTimeTicking = false;
        }

        _position = m_resetPosition;
        _rotation = m_resetRotation;
        m_state = State.None;
        if(m_bowlingBall != null)
        {
            m_bowlingBall.Reset();
        }
        m_isTiltReverse = false;

        // Cancels a warning coroutine that has not fired yet.
        StopAllCoroutines();
    }

    public void TiltReverse()
    {
        m_isTiltReverse = true;
    }

    /// <summary>
    /// Waits 65% of the round time limit and then plays a voice warning and the ticking clip; for
    /// example a limit of 30 waits 19.5 seconds.
    /// </summary>
    private IEnumerator ControlTimeWarningAudio()
    {
        float fRemainTime = 0f;
        // New installs within their first two games get the limit scaled by the tutorial bonus
        // rate.
        if(AccountManager.Instance.IsNewInstaller && AccountManager.Instance.AllGamePlayCount <= 2)
        {
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod * ShardConfigInfo.Instance.TutorialTurnTimeBonusRate * 0.65f;
            yield return new WaitForSeconds(fRemainTime);
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod * ShardConfigInfo.Instance.TutorialTurnTimeBonusRate - fRemainTime;
        }else
        {
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod * 0.65f;
            yield return new WaitForSeconds(fRemainTime);
            fRemainTime = ShardConfigInfo.Instance.RoundLimitPeriod - fRemainTime;
        }

        AudioManager.Instance.PlayAudioClip(controlTimeWarningAudioClip, AudioType.Voice);
        // The ticking clip is played with an extra true flag and keeps sounding until Stop stops
        // it.
        AudioManager.Instance.PlayAudioClip(controlTimeTickingWarningAudioClip, true, AudioType.Effect);
        m_bIsTimeTicking = true;
    }
}
