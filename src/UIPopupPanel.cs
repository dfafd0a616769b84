/*
 * Drives one popup panel through its show and hide cycle. In and BackIn activate the panel and
 * play the in animation forward or the out animation in reverse. Out and BackOut start the
 * opposite pairing and set a pending-out flag. Update polls that flag each frame and deactivates
 * the panel once the tracked ActiveAnimation is gone or has stopped, so an out with no usable
 * animation finishes on the next frame. Focus and LostFocus can park the panel at hidePosition and
 * put it back. Subclasses react through the empty virtual On* hooks, and the camera, anchor and
 * animation lookups are resolved once and cached.
 */
using UnityEngine;

[AddComponentMenu("GALNEVEX/UI/PopupPanel")]
public class UIPopupPanel : MonoBehaviourObject
{
    public Animation animationObject;
    public string inAnimationName;
    public string outAnimationName;
    public bool isAutomaticallyOut;
    /// <summary>
    /// Local position that LostFocus moves the panel to when isLostFocusHide is set; the large
    /// negative x pushes it far along x.
    /// </summary>
    public Vector3 hidePosition = new Vector3(-100000, 0, 0);
    public bool isLostFocusHide;

    private bool m_isIn;
    /// <summary>
    /// Set by Out or BackOut and cleared by StopPanel; the manager reads it through IsFirstOut and
    /// treats this panel as finished before its animation ends.
    /// </summary>
    private bool m_isFirstOut;
    /// <summary>
    /// Pending-out flag: while it is true, Update deactivates the panel as soon as no animation is
    /// playing.
    /// </summary>
    private bool m_isOut;
    private bool m_isAnimationCheck;
    private bool m_isCameraCheck;
    private bool m_isIn3DCamera;
    private bool m_isFocus;

    private bool m_isHide;
    /// <summary>
    /// Local position saved by Hide so that RestoreHide can return the panel to it.
    /// </summary>
    private Vector3 m_lastHidePosition = Vector3.zero;

    private bool m_isAnchorCheck;
    private UIAnchor.Side m_anchorSide = UIAnchor.Side.Center;

    /// <summary>
    /// Animation started by the latest play helper, or null when the Animation or the clip name was
    /// missing.
    /// </summary>
    private ActiveAnimation m_currentAnimation;

    /// <summary>
    /// The pending-out check runs before the OnUpdate hook, so OnUpdate still runs on the frame
    /// StopPanel is called.
    /// </summary>
    private void Update()
    {
        if (m_isOut)
        {
            if (m_currentAnimation == null || (m_currentAnimation != null && !m_currentAnimation.isPlaying))
            {
                StopPanel();
            }
        }

        OnUpdate();
    }

    public void In()
    {
        StartPanel();
        PlayAnimation(inAnimationName);

        // With isAutomaticallyOut the panel is marked as going out at once, so Update deactivates
        // it as soon as the in animation stops playing.
        m_isOut = isAutomaticallyOut;

        // m_isIn is set after this call and nothing here resets it, so isFirstCall is true only on
        // the first In or BackIn of this instance.
        OnIn(!m_isIn);

        m_isIn = true;
        m_isFocus = true;
    }

    /// <summary>
    /// Re-enters by rewinding the out animation; unlike In, it leaves m_isOut and m_isFocus
    /// untouched.
    /// </summary>
    public void BackIn()
    {
        StartPanel();
        PlayAnimationReverse(outAnimationName);

        OnIn(!m_isIn);

        m_isIn = true;
    }

    public void Out()
    {
        Out(false);
    }

    /// <summary>
    /// Does nothing on an inactive panel. OnOut fires when the out animation starts, not when the
    /// panel is deactivated.
    /// </summary>
    public void Out(bool isFirstOut)
    {
        if (!_activeSelf)
        {
            return;
        }

        PlayAnimation(outAnimationName);
        m_isOut = true;
        m_isFirstOut = isFirstOut;

        OnOut();
    }

    public void BackOut()
    {
        BackOut(false);
    }

    /// <summary>
    /// Leaves by rewinding the in animation; unlike Out, it does not call OnOut.
    /// </summary>
    public void BackOut(bool isFirstOut)
    {
        if (!_activeSelf)
        {
            return;
        }

        PlayAnimationReverse(inAnimationName);
        m_isOut = true;
        m_isFirstOut = isFirstOut;
    }

    /// <summary>
    /// Skips any animation: OnOut runs, then the panel is deactivated within the same call.
    /// </summary>
    public void OutNow()
    {
        if (!_activeSelf)
        {
            return;
        }

        OnOut();
        StopPanel();
    }

    public void Focus()
    {
        RestoreHide();
        OnFocus();
        m_isFocus = true;
    }

    /// <summary>
    /// Hide runs before OnLostFocus, so the hook sees the panel already at hidePosition when
    /// isLostFocusHide is set.
    /// </summary>
    public void LostFocus()
    {
        Hide();
        OnLostFocus();
        m_isFocus = false;
    }

    /// <summary>
    /// A panel hidden by LostFocus and then shown again returns to its saved position before it
    /// animates.
    /// </summary>
    private void StartPanel()
    {
        SetActive(true);

        if (m_isHide)
        {
            RestoreHide();
        }
    }

    private void StopPanel()
    {
        m_isOut = false;
        m_isFirstOut = false;
        SetActive(false);
    }
    
    /// <summary>
    /// Both play helpers overwrite m_currentAnimation, so starting a new animation stops Update and
    /// IsInOrOutAnimationPlaying from tracking the previous one.
    /// </summary>
    private void PlayAnimation(string animationName)
    {
        Animation animation = AnimationObject;
        if (animation != null && !string.IsNullOrEmpty(animationName))
        {
            m_currentAnimation = ActiveAnimation.Play(animation, animationName, AnimationOrTween.Direction.Forward);
        }
        else
        {
            m_currentAnimation = null;
        }
    }

    private void PlayAnimationReverse(string animationName)
    {
        Animation animation = AnimationObject;
        if (animation != null && !string.IsNullOrEmpty(animationName))
        {
            m_currentAnimation = ActiveAnimation.Play(animation, animationName, AnimationOrTween.Direction.Reverse);
        }
        else
        {
            m_currentAnimation = null;
        }
    }

    /// <summary>
    /// Falls back to _animation only when no Animation was assigned. The flag makes this lookup run
    /// once per instance, so a later null assignment is not refilled.
    /// </summary>
    private void AnimationCheck()
    {
        if (m_isAnimationCheck)
        {
            return;
        }

        if (animationObject == null)
        {
            animationObject = _animation;
        }

        m_isAnimationCheck = true;
    }

    /// <summary>
    /// A panel with no Camera among its parents counts as 3D; otherwise it counts as 3D when that
    /// camera is perspective. The result is cached after the first query.
    /// </summary>
    private void CameraCheck()
    {
        if (m_isCameraCheck)
        {
            return;
        }

        Camera camera = NGUITools.FindInParents<Camera>(_gameObject);
        if (camera == null)
        {
            m_isIn3DCamera = true;
        }
        else
        {
            m_isIn3DCamera = !camera.isOrthoGraphic;
        }

        m_isCameraCheck = true;
    }

    /// <summary>
    /// Uses the side of the nearest parent UIAnchor, or Center when there is none, and caches it
    /// like the camera check.
    /// </summary>
    private void AnchorCheck()
    {
        if (m_isAnchorCheck)
        {
            return;
        }

        UIAnchor anchor = NGUITools.FindInParents<UIAnchor>(_gameObject);
        if (anchor == null)
        {
            m_anchorSide = UIAnchor.Side.Center;
        }
        else
        {
            m_anchorSide = anchor.side;
        }

        m_isAnchorCheck = true;
    }

    /// <summary>
    /// m_isHide keeps a second LostFocus from overwriting the saved position with hidePosition.
    /// </summary>
    private void Hide()
    {
        if (!m_isHide && isLostFocusHide)
        {
            m_lastHidePosition = _localPosition;
            _localPosition = hidePosition;
            m_isHide = true;
        }
    }

    /// <summary>
    /// Undoes only a move that Hide made, and only while isLostFocusHide is still set.
    /// </summary>
    private void RestoreHide()
    {
        if (m_isHide && isLostFocusHide)
        {
            _localPosition = m_lastHidePosition;
            m_isHide = false;
        }
    }

    /// <summary>
    /// Hooks for subclasses; the base versions do nothing.
    /// </summary>
    protected virtual void OnUpdate()
    {
    }

    protected virtual void OnIn(bool isFirstCall)
    {
    }

    protected virtual void OnOut()
    {
    }

    protected virtual void OnFocus()
    {
    }

    protected virtual void OnLostFocus()
    {
    }

    public bool IsIn3DCamera
    {
        get
        {
            CameraCheck();
            return m_isIn3DCamera;
        }
    }

    public bool IsFirstOut
    {
        get { return m_isFirstOut; }
    }

    public bool IsInOrOutAnimationPlaying
    {
        get { return m_currentAnimation != null && m_currentAnimation.isPlaying; }
    }

    /// <summary>
    /// Example: an active panel whose in animation has ended, with isAutomaticallyOut false,
    /// reports true; after Out it reports false until StopPanel deactivates it.
    /// </summary>
    public bool IsStopAnimation
    {
        get { return (_activeSelf && !IsInOrOutAnimationPlaying && !m_isOut); }
    }

    public bool IsFocus
    {
        get { return m_isFocus; }
    }

    public UIAnchor.Side AnchorSide
    {
        get
        {
            AnchorCheck();
            return m_anchorSide;
        }
    }

    public Animation AnimationObject
    {
        get
        {
            AnimationCheck();
            return animationObject;
        }
    }
}
