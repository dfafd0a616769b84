/*
 * Drives one bowling ball through a throw. StartBall turns off kinematic mode and pushes the ball.
 * Trigger and collision callbacks from lane hurdles then set status flags, start timed coroutines
 * or change the velocity directly, and FixedUpdate applies the ongoing effects each physics step:
 * magnet pull, mayonnaise drag, the toad-tongue pull and the spring-trap timeout. Once the ball is
 * processed, after a stall, an unhandled collision or certain hurdles, IsInProcess turns false and
 * the stall check stops. Tilt input goes through AddTiltForce, where status flags can block,
 * randomise, scale or invert it. Reset restores the pose captured in Awake and clears the status
 * flags, while AddBallAsset and SetSplitBall build the visual models, including the two sub-balls
 * used when the ball splits.
 */
using UnityEngine;
using System.Collections;

public class BowlingBall : MonoBehaviourObject
{
    /// <summary>
    /// Root of the second ball shown after a split. SplitBall reads its own Rigidbody and gives it
    /// velocity, and it stays inactive until SplitBall turns it on.
    /// </summary>
    public Transform m_tfSubBallRoot = null;
    /// <summary>
    /// Parent of the main model and the first sub-ball. A compressor hit squashes it to (1, 0.8,
    /// 0.8), and Compressing or Reset set it back to one.
    /// </summary>
    public Transform ballAssetRoot = null;
    public GameObject railBottom = null;

    /// <summary>
    /// Degrees by which SplitBall turns each half away from straight down -z, one half to each
    /// side.
    /// </summary>
    public float fSplitAngle = 10.0f;

	/// <summary>
	/// Copied from the ice hurdle's HurdleEffectValue and used as a direct factor on tilt force
	/// while frozen, so 0.5 halves the tilt.
	/// </summary>
	public float frozenApplyForce_percent;

    /// <summary>
    /// Model instances from the downloaded ball assets: the main model and SubBall1 sit under
    /// ballAssetRoot, and SubBall2 sits under the sub-ball root's BallAsset child.
    /// </summary>
    private GameObject m_ObjMainBall = null;
    private GameObject m_ObjSubBall1 = null;
    private GameObject m_ObjSubBall2 = null;

    public BowlingCamera bowlingCamera => PrefabManager.Instance.bowlingCamera;

    private Vector3 lastPos;
    private Vector3 lastPos2;

    /// <summary>
    /// Baseline captured in Awake. Reset and ChangeSize/ChangeMass scale from these values rather
    /// than the current ones, and SetDefaultMass replaces the mass baseline.
    /// </summary>
    private Vector3 m_resetPosition;
    private Quaternion m_resetRotation;
    private Vector3 m_resetScale;
    private float m_resetMass;

    /// <summary>
    /// Last factor given to ChangeMass. SetDefaultMass reapplies it, so a new base mass keeps an
    /// active mass-up.
    /// </summary>
    private float m_currentMassScale;

    
    /// <summary>
    /// AddBallAsset compares the incoming id with this before rebuilding the sub-balls, and
    /// DestroySubBall empties it.
    /// </summary>
    private string m_strMainAssetID = string.Empty;
    
    /// <summary>
    /// Set by StartBall. Together with m_isProcessed it gates the per-step stall check through
    /// IsInProcess.
    /// </summary>
    private bool m_isStart;
    /// <summary>
    /// Set on the first trigger of any kind, which also starts spinning the model children.
    /// </summary>
    private bool m_isRoll;
    /// <summary>
    /// Marks the throw as finished for this ball. Processed returns at once when it is already set.
    /// </summary>
    private bool m_isProcessed;
    private bool m_isGutter;
    private bool m_isJump;

    /// <summary>
    /// Magnet state: the centre has y capped at 0.23, and the radius is the ball's distance on
    /// entry. The pull therefore starts at zero at the edge and grows toward the centre.
    /// </summary>
    private bool m_isInMagneticArea;
    private Vector3 m_magneticPosition;
    private float m_magneticRadius;

    private bool m_isHitBySittingCat;
    
    private bool m_isHitByLightningStorm;
    private bool m_isHitByCompressor;
    
    private bool m_isStainedOil;
    
    /// <summary>
    /// While on a mayonnaise hole, FixedUpdate pushes against the velocity at most once per
    /// mayonnaiseDotTime_sec, using m_mayonnaiseDotForce. Entering the hole overwrites both values
    /// from the hurdle.
    /// </summary>
    private bool m_isOnMayonnaiseHole;
    private float m_prevMayonnaiseApplyTime;
    public float mayonnaiseDotTime_sec = 0.1f;
    private float m_mayonnaiseDotForce;
    
    private bool m_isFrozen;
    
    private bool m_isInFanArea;
    
    /// <summary>
    /// Toad tongue state: the captured ball is kinematic and is moved linearly from start to end
    /// over 0.2 s. It is then released with 80% of the speed it had on capture, in its old
    /// direction.
    /// </summary>
    private bool m_isActivateToadTongue;
    private bool m_isInToadTongue;
    private Vector3 m_prevVelocityInToadTongue;
    private float m_toadTongueStartTime;
    private Vector3 m_toadTongueStartPosition;
    private Vector3 m_toadTongueEndPosition;
    
    private bool m_isTiltReverse;
    
    private bool m_isInvisible;

    private bool m_isEarthQuake;

    private bool m_isBurnIn;

    /// <summary>
    /// Spring trap state: the trap is armed on trigger exit, and FixedUpdate ends the throw a fixed
    /// time after m_springTrapStartTime.
    /// </summary>
    private bool m_isActivateSpringTrap;
    private float m_springTrapStartTime;
    private Vector3 m_springTrapStartPosition;
    private Vector3 m_springTrapEndPosition;

    private bool m_isInBoostPad;
    private bool m_isSplitBall;

    private bool m_isCollisionPin;

	private GameObject m_ballSizeEffect;

    /// <summary>
    /// The toad whose ready animation was started for this ball. The CreateToad trigger captures
    /// the ball only while this toad is still playing that animation, and clears the reference on
    /// capture.
    /// </summary>
    private NewHurdleBase m_pNewHurdleBase = null;
	
	/// <summary>
	/// Keeps the placed pose and mass as the reset baseline, and holds the ball kinematic so it
	/// stays put until StartBall.
	/// </summary>
	void Awake()
    {
        this.m_resetPosition = this._transform.localPosition;
        this.m_resetRotation = this._transform.localRotation;
        this.m_resetScale = this._transform.localScale;
        this.m_resetMass = this._rigidbody.mass;

        this._rigidbody.isKinematic = true;

        this.m_currentMassScale = 1.0f;

        this.m_springTrapEndPosition = this._position;
    }
	
	void Update()
    {
	    
	}

    void FixedUpdate()
    {
        // The pull scales with how deep the ball is inside the entry radius: at half the radius,
        // each step adds 3 * 0.5 = 1.5 to the velocity toward the centre.
        // AddForceFromForceDirection does nothing while the body is kinematic.
        if (this.m_isInMagneticArea)
        {
            Vector3 forceDirection = this.m_magneticPosition - this._position;

            float distance = Vector3.Distance(this.m_magneticPosition, this._position);
            float forceScale = 1.0f - (distance / this.m_magneticRadius);

            this.AddForceFromForceDirection(3.0f * forceScale, forceDirection);
        }

        // Drag comes in discrete pulses rather than every step. m_prevMayonnaiseApplyTime is
        // zeroed on entry, so the first pulse fires on the next step once the clock is past one
        // interval.
        if (this.m_isOnMayonnaiseHole && (TimeHelper.time - this.m_prevMayonnaiseApplyTime > this.mayonnaiseDotTime_sec))
        {
            this.m_prevMayonnaiseApplyTime = TimeHelper.time;

            this.AddForceFromForceDirection(this.m_mayonnaiseDotForce, -this._rigidbody.velocity);
        }

        if (this.m_isInToadTongue)
        {
            const float duration = 0.2f;

            // delta runs from 0 to 1 over 0.2 s, so 0.1 s after capture the ball sits halfway
            // between start and end.
            float delta = (TimeHelper.time - this.m_toadTongueStartTime) / duration;

            // Physics is switched back on before the release push, because
            // AddForceFromForceDirection ignores a kinematic body.
            if (delta >= 1.0f)
            {
                this.m_isInToadTongue = false;

                this._rigidbody.isKinematic = false;
                this._rigidbody.useGravity = true;

                this.AddForceFromForceDirection(this.m_prevVelocityInToadTongue.magnitude * 0.8f, this.m_prevVelocityInToadTongue);
            }
            else
            {
                Vector3 position = Vector3.Lerp(this.m_toadTongueStartPosition, this.m_toadTongueEndPosition, delta);

                this._position = position;
            }
        }

        if (this.m_isActivateSpringTrap)
        {
            const float duration = 0.5f;
            float delta = (TimeHelper.time - this.m_springTrapStartTime) / duration;

            // delta reaches 0.8 of the 0.5 s span 0.4 s after the trap fires, and that ends the
            // throw.
            if (delta >= 0.8f)
            {
                this.Processed();
            }
        }

        this.lastPos = this._transform.position;

        if (this.m_tfSubBallRoot.gameObject.activeSelf)
            this.lastPos2 = this.m_tfSubBallRoot.position;

        // The stall check runs only between StartBall and the first Processed call.
        if (this.IsInProcess)
            this.UpdateSpeed();
    }

    /// <summary>
    /// Solid contacts: jump hurdles mark a jump, the magnet's solid body stops and parks the ball,
    /// touching "bottom" ends a jump, and a collider with any other tag ends the throw.
    /// </summary>
    void OnCollisionEnter(Collision collision) 
    {
        if (collision.collider != null)
        {
            if (collision.collider.CompareTag("hurdle"))
            {
                HurdleBase hurdleBase = Utility.FindInParents<HurdleBase>(collision.gameObject);

                if (hurdleBase != null)
                {
                    if (hurdleBase.hurdleType == CommonDefine.HurdleType.Jump || hurdleBase.hurdleType == CommonDefine.HurdleType.Jump2)
                    {
                        this.Jump();
                    }
                }
            }
            else if (collision.collider.CompareTag("NewHurdle"))
            {
                NewHurdleBase newHurdleBase = collision.gameObject.GetComponent<NewHurdleBase>();

                if(newHurdleBase != null)
                {
                    if(newHurdleBase.HurdleObjType == CommonDefine.eNewHurdleObjType.Jump)
                    {
                        this.Jump();
                    }
                    switch (newHurdleBase.EffectType)
                    {
                        case CommonDefine.eNewHurdleEffectType.CreateMagnet:
                        {
                            // Processed runs first. The ball is then parked with zero velocity,
                            // kinematic and without gravity, so it stays on the magnet.
                            this.Processed();

                            this.m_isInMagneticArea = false;

                            this._rigidbody.velocity = Vector3.zero;
                            this._rigidbody.isKinematic = true;
                            this._rigidbody.useGravity = false;
                        }
                        break;
                    }
                }
            }
            else if (collision.collider.CompareTag("bottom"))
            {
                if (this.m_isJump)
                    this.JumpEnd();
            }
            else
            {
                this.Processed();
            }
        }
    }

    /// <summary>
    /// Applies a hurdle's effect on entering its trigger. The guarded cases check their flag first,
    /// so re-entering during an active effect neither stacks nor restarts it.
    /// </summary>
    void OnTriggerEnterNewHurdle(Collider other)
    {
        NewHurdleBase newHurdleBase = other.gameObject.GetComponent<NewHurdleBase>();

        if (newHurdleBase != null)
        {
            newHurdleBase.PlayCollisionEffect();

            switch (newHurdleBase.EffectType)
            {
                case CommonDefine.eNewHurdleEffectType.CreateBumper:
                case CommonDefine.eNewHurdleEffectType.CreateCylinder:
                case CommonDefine.eNewHurdleEffectType.CreateTriangle:
                {
                    //do nothing
                }
                break;

            case CommonDefine.eNewHurdleEffectType.CreateWormHall:
                {
                    // Adds half the speed against the motion, which halves the speed (10 becomes
                    // 5), then disables the model colliders. Leaving the trigger zeroes the
                    // velocity and marks the throw processed.
                    float force = this._rigidbody.velocity.magnitude * 0.5f;
                    this.AddForceFromForceDirection(force, -this._rigidbody.velocity.normalized);

                    SetCollider(false);
                }
                break;

            case CommonDefine.eNewHurdleEffectType.CreateDynamite:
                {
                    // The launch direction runs from the dynamite's centre toward the point on its
                    // bounds nearest the ball, with an upward part added. Velocity is cleared
                    // first, so the ball leaves at 18 along that direction whatever its incoming
                    // speed.
                    Vector3 pos = other.bounds.center;
                    Vector3 closestPos = other.ClosestPointOnBounds(_position);
                    Vector3 dir = closestPos - pos;
                    dir.y = 0;
                    dir.y = Mathf.Abs(Mathf.Tan(75) / dir.magnitude);
                    dir.Normalize();

                    this._rigidbody.velocity = Vector3.zero;
                    this.AddForceFromForceDirection(18, dir);
                    // The hurdle's removal coroutine is started on this ball's component, with
                    // HurdleEffectValue as its argument.
                    StartCoroutine(newHurdleBase.DestroyObj(newHurdleBase.HurdleEffectValue));
                }
                break;
            case CommonDefine.eNewHurdleEffectType.CreateMagnet:
                {
                    this.m_magneticPosition = other.bounds.center;

                    // The cap matches the 0.23 height that UpdateSpeed uses for its magnet jump
                    // check.
                    if (this.m_magneticPosition.y > 0.23f)
                    {
                        this.m_magneticPosition.y = 0.23f;
                    }

                    this.m_magneticRadius = Vector3.Distance(this.m_magneticPosition, this._position);
                    this.m_isInMagneticArea = true;
                }
                break;
            case CommonDefine.eNewHurdleEffectType.CreateOctopus:
                {
                    IngameUI.Instance.ExecScreenBlockSkillAction(CommonDefine.eNewHurdleEffectType.CreateOctopus, newHurdleBase.PlayerEffectValue);
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateCompressor:
                {
                    if (this.m_isHitByCompressor == false)
                    {
                        // Squashes the model on y and z. While the flag is set, AddTiltForce
                        // ignores all tilt input until Compressing ends.
                        this.ballAssetRoot.localScale = new Vector3(1.0f, 0.8f, 0.8f);

                        this.m_isHitByCompressor = true;

                        StartCoroutine("Compressing", newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateOilHall:
                {
                    if (this.m_isStainedOil == false)
                    {
                        // While stained, AddTiltForce replaces the player's tilt with a random
                        // value.
                        this.m_isStainedOil = true;

                        StartCoroutine("OilSlip", newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

            case CommonDefine.eNewHurdleEffectType.CreateKetchuoCooker:
            {
                IngameUI.Instance.ExecScreenBlockSkillAction(CommonDefine.eNewHurdleEffectType.CreateKetchuoCooker, newHurdleBase.PlayerEffectValue);
            }
            break;

            case CommonDefine.eNewHurdleEffectType.CreateMayonnaiseHall:
                {
                    if (this.m_isOnMayonnaiseHole == false)
                    {
                        this.m_prevMayonnaiseApplyTime = 0.0f;
                        // Each pulse removes a tenth of PlayerEffectValue from the speed, so 5
                        // gives 0.5 per pulse. The pulse interval comes from HurdleEffectValue.
                        this.m_mayonnaiseDotForce = newHurdleBase.PlayerEffectValue / 10.0f;

                        this.m_isOnMayonnaiseHole = true;
                        this.mayonnaiseDotTime_sec = newHurdleBase.HurdleEffectValue;
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateIceHall:
                {
                    if (this.m_isFrozen == false)
                    {
                        // While frozen, AddTiltForce scales tilt by HurdleEffectValue until the
                        // Frozen coroutine ends.
                        this.m_isFrozen = true;
                        this.frozenApplyForce_percent = newHurdleBase.HurdleEffectValue;
                        StartCoroutine("Frozen", newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateFan:
                {
                    if (this.m_isInFanArea == false)
                    {
                        this.m_isInFanArea = true;
                        // Pushes along the fan's -up axis, scaled by one minus the ball's distance
                        // from the fan origin over the length of a tenth of the box size. At 30%
                        // of that length the ball gets 70% of PlayerEffectValue, and beyond it
                        // nothing. The push is applied once per entry until the trigger is left.
                        BoxCollider collider = other.transform.GetComponent<BoxCollider>();
                        Vector3 maxPos = collider.size*0.1f + newHurdleBase.transform.position;

                        float maxLength = Vector3.Distance(maxPos , newHurdleBase.transform.position);

                        Vector3 closestPos = other.ClosestPointOnBounds(this._position);
                        float currLength = Vector3.Distance(closestPos, newHurdleBase.transform.position);

                        float rate = currLength / maxLength;

                        if (rate > 1)
                        {
                            rate = 1;
                        }
                        else if (rate < 0)
                        {
                            rate = 0;
                        }

                        float reverseRate = 1 - rate;
                        
                        AddForceFromForceDirection(newHurdleBase.PlayerEffectValue * reverseRate, -other.transform.up);

                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateToad_Ready:
                {
                    if (this.m_isActivateToadTongue == false)
                    {
                        // Remembers the toad and starts its action animation with false. The
                        // capture itself happens on the CreateToad trigger.
                        this.m_pNewHurdleBase = newHurdleBase;

                        newHurdleBase.PlayActionCollisionAnimation(false);
                    }
                }
                break;

            case CommonDefine.eNewHurdleEffectType.CreateToad:
                {
                    // The target is the toad's parent at the ball's height, with x snapped to
                    // ±0.75 and left unchanged when exactly 0. The old velocity is kept for the
                    // release, and the body goes kinematic so FixedUpdate can move it.
                    if (null != this.m_pNewHurdleBase && this.m_pNewHurdleBase.IsPlayingActionCollisionAnimation())
                    {
                        this.m_pNewHurdleBase = null;

                        this.m_isActivateToadTongue = true;
                        this.m_isInToadTongue = true;

                        this.m_prevVelocityInToadTongue = this._rigidbody.velocity;
                        this.m_toadTongueStartTime = TimeHelper.time;

                        this.m_toadTongueStartPosition = this._position;
                        this.m_toadTongueEndPosition = other.transform.parent.position;
                        this.m_toadTongueEndPosition.y = this.m_toadTongueStartPosition.y;
                        if(this.m_toadTongueEndPosition.x > 0) { this.m_toadTongueEndPosition.x = 0.75f; }
                        else if (this.m_toadTongueEndPosition.x < 0) { this.m_toadTongueEndPosition.x = -0.75f; }

                        this._rigidbody.velocity = Vector3.zero;
                        this._rigidbody.isKinematic = true;
                        this._rigidbody.useGravity = false;
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateTiltReverse:
                {
                    if (this.m_isTiltReverse == false)
                    {
                        this.m_isTiltReverse = true;
                        // While reversed, AddTiltForce flips the sign of tilt input until the
                        // TiltReverse coroutine ends.
                        StartCoroutine("TiltReverse", newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateInvisibility:
                {
                    if (this.m_isInvisible == false)
                    {
                        this.m_isInvisible = true;

                        // Hides every model renderer until the Invisible coroutine shows them
                        // again.
                        this.SetVisible(false);

                        StartCoroutine("Invisible", newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateSwitch:
                {
                    if (this.m_isEarthQuake == false)
                    {
						// Starts camera shake, which the EarthQuake coroutine or Reset turns off.
						bowlingCamera.SetShakeScreen(true);
                        this.m_isEarthQuake = true;
                        StartCoroutine("EarthQuake", newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateFireBottom:
                {
                    if (this.m_isBurnIn == false)
                    {
                        // Removes 90% of the speed, so 10 becomes 1. The flag is only cleared by
                        // Reset, so this happens once per throw.
                        this.AddForceFromForceDirection(this._rigidbody.velocity.magnitude * 0.9f, -this._rigidbody.velocity);

                        this.m_isBurnIn = true;
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateSpringTrap:
                {
                    if (this.m_isActivateSpringTrap == false)
                    {
                        // Entry only starts the trap's animation; the launch happens on exit while
                        // that animation is still playing.
                        newHurdleBase.PlayActionCollisionAnimation(true);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateAcceleratorPedal:
                {
                    if (this.m_isInBoostPad == false)
                    {
                        // Adds PlayerEffectValue to the speed along the current direction, once
                        // per entry. Leaving the pad clears the flag.
                        this.m_isInBoostPad = true;
                        this.AddForce(newHurdleBase.PlayerEffectValue);
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateMeat:
                {
                    // do nothing
                }
                break;
            }                    
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // The first trigger of any kind starts the roll and spins the models.
        if (this.m_isRoll == false)
        {
            this.Roll();
        }

        if (other.CompareTag("gutter"))
        {
            this.m_isGutter = true;
        }

        if (other.CompareTag("pin"))
        {
            this.m_isCollisionPin = true;
        }

        if (other.CompareTag("addforcezone"))
        {
            AddForceZone addForceZone = other.GetComponent<AddForceZone>();

            // With isUseForce the zone pushes along its own direction; otherwise it adds speed
            // along the current motion.
            if (addForceZone.isUseForce == true)
            {
                this.AddForceFromForceDirection(addForceZone.addforce, addForceZone.forceDirection);
            }
            else
            {
                this.AddForce(addForceZone.addforce);
            }
        }

        if (other.CompareTag("NewHurdle"))
        {
            OnTriggerEnterNewHurdle(other);
        }        
    }

    /// <summary>
    /// Ends area effects when the ball leaves a hurdle's trigger. The wormhole and the spring trap
    /// do their main work here rather than on entry.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        NewHurdleBase newHurdleBase = other.gameObject.GetComponent<NewHurdleBase>();

        if (newHurdleBase != null)
        {
            switch (newHurdleBase.EffectType)
            {
                case CommonDefine.eNewHurdleEffectType.CreateWormHall:
                {
                    // Leaving a wormhole stops the ball and marks the throw processed.
                    this._rigidbody.velocity = Vector3.zero;
                    this._rigidbody.AddForce(Vector3.zero);
                    this.m_isProcessed = true;
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateMagnet:
                {
                    this.m_isInMagneticArea = false;
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateMayonnaiseHall:
                {
                    this.m_isOnMayonnaiseHole = false;
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateFan:
                {
                    this.m_isInFanArea = false;
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateSpringTrap:
                {
                    // Fires only if the animation started on entry is still playing. A
                    // non-kinematic ball is launched at speed 10 along the trap's forward + up
                    // diagonal, 45° up since those axes are perpendicular unit vectors. The start
                    // time is recorded either way, so the timeout in FixedUpdate still runs.
                    if (this.m_isActivateSpringTrap == false && newHurdleBase.IsPlayingActionCollisionAnimation())
                    {
                        this.m_isActivateSpringTrap = true;

                        if (!this._rigidbody.isKinematic)
                        {
                            this._rigidbody.velocity = (newHurdleBase.m_tfObj.forward + newHurdleBase.m_tfObj.up).normalized * 10.0f;
						}
						this.m_springTrapStartTime = TimeHelper.time;
                    }
                }
                break;

                case CommonDefine.eNewHurdleEffectType.CreateAcceleratorPedal:
                {
                    if (this.m_isInBoostPad)
                    {
                        this.m_isInBoostPad = false;
                    }                    
                }
                break;
            }
        }
    }

    /// <summary>
    /// Stall check for a rolling ball with nonzero z velocity. In a magnet area, rising above 0.23
    /// marks a jump; an active spring trap suspends the check. Otherwise, forward speed (-z) below
    /// 1.5 ends the throw: z = -1.2 gives 1.2 and ends it, and any positive z (rolling back) ends
    /// it too.
    /// </summary>
    void UpdateSpeed()
    {
        if (this.IsRoll)
        {
            if (this._rigidbody.velocity.z != 0)
            {
                if (this.m_isInMagneticArea)
                {
                    if (this._rigidbody.velocity.y > 0)
                    {
                        if (this._position.y > 0.23f)
                        {
                            this.Jump();
                        }
                    }
                }
                else if (this.m_isActivateSpringTrap)
                {            
                    return;
                }
                else if (-this._rigidbody.velocity.z < 1.5f)
                {
                    this.Processed();
                }
            }
        }
    }

    /// <summary>
    /// Marks the ball as rolling and restarts the spin of each BowlingBallAsset child.
    /// </summary>
    public void Roll()
    {
        this.m_isRoll = true;

        BowlingBallAsset[] ballAssets = this.GetComponentsInChildren<BowlingBallAsset>();

        foreach (BowlingBallAsset ballAsset in ballAssets)
            ballAsset.Roll();
    }

    /// <summary>
    /// Ends the throw only once. The timed coroutines are stopped by name, so their end steps do
    /// not run; Reset later clears the flags, squash, visibility and camera shake. The spring trap
    /// is cleared so FixedUpdate stops calling this.
    /// </summary>
    private void Processed()
    {
        if (this.m_isProcessed)
            return;

        this.StopCoroutine("Compressing");
        this.StopCoroutine("OilSlip");
        this.StopCoroutine("Frozen");
        this.StopCoroutine("TiltReverse");
        this.StopCoroutine("Invisible");
        this.StopCoroutine("EarthQuake");


        if (this.m_isActivateSpringTrap)
        {
            this.m_isActivateSpringTrap = false;
        }

        this.m_isProcessed = true;
    }

    private void Jump()
    {
        this.m_isJump = true;
    }

    private void JumpEnd()
    {
        this.m_isJump = false;
    }

    /// <summary>
    /// Scales from the Awake scale, not the current one, so repeated calls do not compound. Mass
    /// scales by the same factor.
    /// </summary>
    private void ChangeSize(float size)
    {
        this._transform.localScale = this.m_resetScale * size;

        this.ChangeMass(size);
    }

    private void ChangeMass(float massScale)
    {
        this._rigidbody.mass = this.m_resetMass * massScale;

        this.m_currentMassScale = massScale;
    }

    /// <summary>
    /// Changes velocity directly, ignoring mass: the amount is added to the speed along the current
    /// direction, so 4 becomes 6 with 2. A kinematic body is left alone, and a zero velocity stays
    /// zero because its normalized vector is zero.
    /// </summary>
    private void AddForce(float force)
    {
        if (this._rigidbody.isKinematic == false)
        {
            this._rigidbody.velocity += this._rigidbody.velocity.normalized * force;
        }
    }

    /// <summary>
    /// Adds force units of velocity along the direction whatever its length, and does nothing while
    /// the body is kinematic.
    /// </summary>
    private void AddForceFromForceDirection(float force, Vector3 forceDirection)
    {
        if (this._rigidbody.isKinematic == false)
        {
            this._rigidbody.velocity += forceDirection.normalized * force;
        }
    }

    private void SetSplitBall(string assetBundleId)
    {
        // DestroySubBall also empties m_strMainAssetID, so the stored id is empty after this call.
        // When the id's bundle has no Ball asset, both sub-balls fall back to Ball_1.
        this.DestroySubBall();

        if (null == DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallAssetBundleName(assetBundleId)))
        {
            if (null == this.m_ObjSubBall1)
            {
                this.m_ObjSubBall1 = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
                    AssetBundleDefine.BallAssetBundleName("Ball_1"))) as GameObject;
            }

            if (null == this.m_ObjSubBall2)
            {
                this.m_ObjSubBall2 = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
                    AssetBundleDefine.BallAssetBundleName("Ball_1"))) as GameObject;
            }
        }
        else
        {
            if (null == this.m_ObjSubBall1)
            {
                this.m_ObjSubBall1 = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
                    AssetBundleDefine.BallAssetBundleName(assetBundleId))) as GameObject;
            }

            if (null == this.m_ObjSubBall2)
            {
                this.m_ObjSubBall2 = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
                    AssetBundleDefine.BallAssetBundleName(assetBundleId))) as GameObject;
            }
        }

        if (null != this.m_ObjSubBall1)
        {
            Utility.SetParentSaveChildLocalTranform(this.ballAssetRoot, this.m_ObjSubBall1.transform);
            this.m_ObjSubBall1.SetActive(false);
        }

        // SubBall2 stays active under the hidden sub-ball root, so showing the root in SplitBall
        // is enough to reveal it.
        if (null != this.m_ObjSubBall2)
        {
            Transform ballAssetRoot = this.m_tfSubBallRoot.FindChild("BallAsset");
            Utility.SetParentSaveChildLocalTranform(ballAssetRoot, this.m_ObjSubBall2.transform);

            this.m_ObjSubBall2.SetActive(true);
            this.m_tfSubBallRoot.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Creates a new inactive main model under ballAssetRoot on each call and returns it. Offline
    /// mode loads a fixed resource; otherwise the id's Ball asset is used, with Ball_1 as the
    /// fallback. The previous m_ObjMainBall reference is replaced, not destroyed.
    /// </summary>
    public GameObject AddBallAsset(string assetBundleId)
    {

        #region OFFLINE_GAME

        if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame)
        {
            GameObject loadObj = (GameObject)Resources.Load("OffLine/Ball/DefaultBall");

            this.m_ObjMainBall = Instantiate(loadObj) as GameObject;
        }
        else
#endregion
        if (null == DownloadAssetManager.Instance.GetAsset<GameObject>("Ball", AssetBundleDefine.BallAssetBundleName(assetBundleId)))
        {
            this.m_ObjMainBall = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
                AssetBundleDefine.BallAssetBundleName("Ball_1"))) as GameObject;
        }
        else
        {
            this.m_ObjMainBall = Instantiate(DownloadAssetManager.Instance.GetAsset<GameObject>("Ball",
                AssetBundleDefine.BallAssetBundleName(assetBundleId))) as GameObject;
        }

        Utility.SetParentSaveChildLocalTranform(this.ballAssetRoot, this.m_ObjMainBall.transform);
        this.m_ObjMainBall.SetActive(false);

        // In Single mode a changed id also rebuilds the split sub-balls.
        if (this.m_strMainAssetID.Equals(assetBundleId) == false)
        {
            this.m_strMainAssetID = assetBundleId;
            if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.Single)
                this.SetSplitBall(this.m_strMainAssetID);
        }

        return this.m_ObjMainBall;
    }

    /// <summary>
    /// Destroys both sub-ball models at once and empties the stored asset id.
    /// </summary>
    public void DestroySubBall()
    {
        if (null != this.m_ObjSubBall1)
        {
            DestroyImmediate(this.m_ObjSubBall1);
            this.m_ObjSubBall1 = null;
        }

        if (null != this.m_ObjSubBall2)
        {
            DestroyImmediate(this.m_ObjSubBall2);
            this.m_ObjSubBall2 = null;
        }

        this.m_strMainAssetID = string.Empty;
    }

    public void RemoveBallAsset(GameObject go)
    {
        DestroyImmediate(go);
    }

    public void OnSplitBall()
    {
        this.SplitBall();
    }

    /// <summary>
    /// Restores the Awake pose and the default scale and mass, and makes the ball kinematic. It
    /// clears the status flags, shows and re-enables the models, stops camera shake and spin, and
    /// hides both sub-balls.
    /// </summary>
    public void Reset()
    {
        this.m_pNewHurdleBase = null;

        this._transform.localPosition = this.m_resetPosition;
        this._transform.localRotation = this.m_resetRotation;

        this.ChangeSize(BowlingDefine.defaultBallScale);

        this._rigidbody.isKinematic = true;

        this.m_isStart = false;
        this.m_isRoll = false;
        this.m_isProcessed = false;
        this.m_isGutter = false;
        this.m_isCollisionPin = false;
        this.m_isJump = false;

        this.m_isInMagneticArea = false;

        this.m_isHitBySittingCat = false;

        this.m_isHitByLightningStorm = false;
        this.m_isHitByCompressor = false;
        this.ballAssetRoot.localScale = Vector3.one;

        this.m_isStainedOil = false;

        this.m_isOnMayonnaiseHole = false;

        this.m_isFrozen = false;

        this.m_isInFanArea = false;

        this.m_isActivateToadTongue = false;
        this.m_isInToadTongue = false;

        this.m_isTiltReverse = false;

        this.m_isInvisible = false;

        this.m_isEarthQuake = false;

        this.m_isBurnIn = false;

        this.m_isActivateSpringTrap = false;

        this.m_isInBoostPad = false;
        this.m_isSplitBall = false;

        this.SetVisible(true);
        this.SetCollider(true);
        this.bowlingCamera.SetShakeScreen(false);

        BowlingBallAsset[] ballAssets = this.GetComponentsInChildren<BowlingBallAsset>();

        foreach (BowlingBallAsset ballAsset in ballAssets)
            ballAsset.Stop();

        if (null != this.m_ObjSubBall1)
            this.m_ObjSubBall1.SetActive(false);

        // SubBall2 is hidden through its root, because SetSplitBall leaves the model itself
        // active.
        if (null != this.m_ObjSubBall2)
            this.m_tfSubBallRoot.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears any leftover motion before applying the force, so each throw starts from rest. The
    /// force is applied once with the default force mode.
    /// </summary>
    public void StartBall(Vector3 force, Vector3 torque)
    {
        this._rigidbody.isKinematic = false;

        this._rigidbody.velocity = Vector3.zero;
        this._rigidbody.angularVelocity = Vector3.zero;

        this._rigidbody.AddForce(force);

        this.m_isStart = true;
    }

    /// <summary>
    /// Each BowlingBallAsset child needs a Renderer; SetCollider below likewise needs a Collider.
    /// </summary>
    public void SetVisible(bool visible)
    {
        BowlingBallAsset[] ballAssets = this.GetComponentsInChildren<BowlingBallAsset>();

        foreach (BowlingBallAsset ballAsset in ballAssets)
        {
            Renderer renderer = ballAsset.GetComponent<Renderer>();
            renderer.enabled = visible;
        }
    }

    public void SetCollider(bool visible)
    {
        BowlingBallAsset[] ballAssets = this.GetComponentsInChildren<BowlingBallAsset>();

        foreach (BowlingBallAsset ballAsset in ballAssets)
        {
            Collider collider = ballAsset.GetComponent<Collider>();
            collider.enabled = visible;
        }
    }

    /// <summary>
    /// Tilt is ignored while compressed or split. Oil replaces it with a random whole value from
    /// -14 to 14, frozen then scales it, and reverse flips it; the result pushes along -x. For
    /// example, 10 while frozen at 0.5 and reversed becomes -5, giving AddForce(5, 0, 0).
    /// </summary>
    public void AddTiltForce(float force)
    {
        if (this.m_isHitByCompressor)
		{
            return;
		}

        if (this.m_isSplitBall == true)
        {
            return;
        }
        
        if (this.m_isStainedOil)
        {
            force = Random.Range(0, 2) == 0 ? Random.Range(0, 15) : Random.Range(0, 15) * -1; ;
        }

        if (this.m_isFrozen)
        {
            force *= this.frozenApplyForce_percent;
        }

        if (this.m_isTiltReverse)
        {
            force *= -1.0f;
        }


        this._rigidbody.AddForce(new Vector3(-force,0,0));
    }

    /// <summary>
    /// Sets the base mass and reapplies the current scale, so a base of 2 with scale 1.5 gives a
    /// mass of 3.
    /// </summary>
    public void SetDefaultMass(float mass)
    {
        this._rigidbody.mass = mass * this.m_currentMassScale;
        this.m_resetMass = mass;
    }

    public void SizeUp(float size)
    {
        this.ChangeSize(size);
    }

    public void MassUp(float massScale)
    {
        this.ChangeMass(massScale);
    }

    /// <summary>
    /// Sends the two halves at ±fSplitAngle from straight down -z, each keeping the full current
    /// speed, and drops vertical motion. With 10°, the sub-ball heads about (-0.17, 0, -0.98) and
    /// this ball about (0.17, 0, -0.98). SetSplitBall must have built SubBall1 first, since the
    /// main model is swapped for it.
    /// </summary>
    private void SplitBall()
    {
        this.m_isSplitBall = true;

        float angle = this.fSplitAngle * -3.14f / 180;

        float x = Mathf.Cos(angle);
        float z = Mathf.Sin(angle);

        Vector3 newVelocity = new Vector3(z, 0.0f, -x);
        this.m_tfSubBallRoot.gameObject.SetActive(true);
        this.m_tfSubBallRoot.position = this.transform.position;
        this.m_tfSubBallRoot.rotation = this.transform.rotation;

        Rigidbody rb = this.m_tfSubBallRoot.GetComponent<Rigidbody>();
        rb.velocity = newVelocity.normalized * this._rigidbody.velocity.magnitude;

        angle = this.fSplitAngle * 3.14f / 180;

        x = Mathf.Cos(angle);
        z = Mathf.Sin(angle);

        newVelocity = new Vector3(z, 0.0f, -x);
        this._rigidbody.velocity = newVelocity.normalized * this._rigidbody.velocity.magnitude;

        this.m_ObjMainBall.SetActive(false);
        this.m_ObjSubBall1.SetActive(true);
    }

    /// <summary>
    /// The timed effects end here after their duration. They are started by name so that Processed
    /// can stop them with StopCoroutine(string).
    /// </summary>
    IEnumerator Compressing(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.m_isHitByCompressor = false;
        this.ballAssetRoot.localScale = Vector3.one;
    }

    IEnumerator OilSlip(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.m_isStainedOil = false;
    }

    IEnumerator Frozen(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.m_isFrozen = false;
    }

    IEnumerator TiltReverse(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.m_isTiltReverse = false;
    }

    IEnumerator Invisible(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.SetVisible(true);
        this.m_isInvisible = false;
    }

    IEnumerator EarthQuake(float duration)
    {
        yield return new WaitForSeconds(duration);
        this.bowlingCamera.SetShakeScreen(false);
        this.m_isEarthQuake = false;
    }

    public bool IsStart => this.m_isStart;

    public bool IsRoll => this.m_isRoll;

    /// <summary>
    /// True from StartBall until the throw is processed, which is when FixedUpdate runs the stall
    /// check.
    /// </summary>
    public bool IsInProcess => (this.m_isStart && (this.m_isProcessed == false));

    public bool IsProcessed => this.m_isProcessed;

    public bool IsGutter => this.m_isGutter;

    public bool IsCollisionPin => this.m_isCollisionPin;

    /// <summary>
    /// Forward travel is along -z, so a ball moving toward the pins reads positive.
    /// </summary>
    public float Speed => -this._rigidbody.velocity.z;

    public float CurrentMassScale => this.m_currentMassScale;


    ////////////////////////////////////////////////////////////

    public bool IsJump => this.m_isJump;

    
}
