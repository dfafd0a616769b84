/*
 * Lets the player pull the slot handle by dragging it. Each update, UpdateTouch starts a drag when
 * a press hits the handle and ends it on release. UpdateDrag then maps the touch movement to a 0
 * to 1 fraction of the handle's travel and moves the handle to match. Releasing past 65 percent
 * starts a spin through the onSlotStart callback. Input is ignored until Control supplies the
 * callbacks, and StopControl clears them.
 */
using UnityEngine;

public class PanelSlotMachineHandle : MonoBehaviour
{
    public delegate void VoidDelegate();

    public GameObject btnHandle;
    public GameObject ticketFreeObject;
    public GameObject ticketCountObject;
    public UILabel labelTicketCount;
    public Transform handleStartPos;
    public Transform handleEndPos;
    public AudioClip handleAudioClip;
    public AudioClip slotStartAudioClip;

    private bool m_isControl;
    private bool m_isDrag;
    /// <summary>
    /// Vertical world distance from the start marker to the end marker; its sign decides which drag
    /// direction counts as pulling.
    /// </summary>
    private float m_totalDistance;
    private Vector3 m_dragStartPos;
    /// <summary>
    /// Handle travel, from 0 at the start marker to 1 at the end marker. It keeps its last value
    /// after a drag ends.
    /// </summary>
    private float m_touchDistance01;
    private Transform m_transformHandle;
    private VoidDelegate m_onStartDrag;
    private VoidDelegate m_onStopDrag;
    private VoidDelegate m_onSlotStart;

    public float stopDragTime = 0.5f;
    private float slotDragPercent = 0.65f;
    private float handleAudioClipCheck = 0.15f;

    public Camera uiCamera { get { return PrefabManager.Instance.UI2DCamera; } }

    void Awake()
    {
        m_transformHandle = btnHandle.transform;
        m_totalDistance = handleEndPos.position.y - handleStartPos.position.y;
    }

    void Update()
    {
        // Touch is handled first, so a drag started this frame also moves the handle in this
        // frame.
        UpdateTouch();
        UpdateDrag();
    }

    private void UpdateTouch()
    {
        if (m_isControl == false)
            return;

        if (m_isDrag == false)
        {
            if (InputHelper.IsPressed == true)
            {
                RaycastHit raycastHit;
                if (UICamera.Raycast(InputHelper.TouchPos, out raycastHit) && raycastHit.transform.gameObject == btnHandle)
                    StartDrag();
            }
        }
        else
        {
            if (InputHelper.IsPress == false)
                StopDrag();
        }
    }

    private void UpdateDrag()
    {
        if (m_isDrag == false)
            return;

        float prevTouchDistance01 = m_touchDistance01;
        Vector3 touchPos = GetTouchPos();
        // The fraction is clamped, so dragging past the end marker stays at 1 and dragging
        // backwards stays at 0.
        m_touchDistance01 = Mathf.Clamp01((touchPos.y - m_dragStartPos.y) / m_totalDistance);
        m_transformHandle.localPosition = GetLocalPos(m_touchDistance01);

        // A click sounds at each 0.15 step crossed. Going from 0.14 to 0.31 crosses two steps but
        // plays one sound for the frame, and moving back plays none.
        if ((int)(prevTouchDistance01 / handleAudioClipCheck) < (int)(m_touchDistance01 / handleAudioClipCheck))
            AudioManager.Instance.PlayAudioClip(handleAudioClip, AudioType.Effect);
    }

    private void StartDrag()
    {
        m_isDrag = true;
        m_dragStartPos = GetTouchPos();
        if (m_onStartDrag != null)
            m_onStartDrag();
    }

    private void StopDrag()
    {
        m_isDrag = false;
        iTween.MoveTo(btnHandle, handleStartPos.position, stopDragTime);
        if (m_onStopDrag != null)
            m_onStopDrag();

        // Only a pull of at least 0.65 starts a spin; a shorter one just springs back.
        if (m_touchDistance01 >= slotDragPercent)
            StartSlot();
    }

    private void StartSlot()
    {
        AudioManager.Instance.PlayAudioClip(slotStartAudioClip, AudioType.Effect);
        if (m_onSlotStart != null)
            m_onSlotStart();
    }

    private Vector3 GetTouchPos()
    {
        Vector3 touchPos = InputHelper.TouchPos;
        touchPos = uiCamera.ScreenToWorldPoint(touchPos);
        return touchPos;
    }

    private Vector3 GetLocalPos(float distance01)
    {
        return (handleEndPos.localPosition - handleStartPos.localPosition) * distance01 + handleStartPos.localPosition;
    }

    public void Control(VoidDelegate onStartDrag, VoidDelegate onStopDrag, VoidDelegate onSlotStart)
    {
        m_onStartDrag = onStartDrag;
        m_onStopDrag = onStopDrag;
        m_onSlotStart = onSlotStart;
        m_isControl = true;
    }

    public void StopControl()
    {
        // The callbacks are cleared before StopDrag, so the forced release reports nothing to
        // them.
        m_onStartDrag = null;
        m_onStopDrag = null;
        m_onSlotStart = null;
        StopDrag();
        m_isControl = false;
    }

    public void ChangeTicketType(CommonDefine.SlotMachineTicketType ticketType)
    {
        ticketCountObject.SetActive(ticketType != CommonDefine.SlotMachineTicketType.Free);
        ticketFreeObject.SetActive(ticketType == CommonDefine.SlotMachineTicketType.Free);

        int ticketCount = SlotMachineInfoManager.Instance.GetTicketCount(ticketType);
        labelTicketCount.text = ticketCount.ToString();
    }
}
