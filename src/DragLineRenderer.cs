using UnityEngine;

[RequireComponent (typeof(TrailRenderer))]
public class DragLineRenderer : MonoBehaviour
{
	public Camera gameCamera;
	
	private bool m_isDraging;
	private TrailRenderer m_trailRenderer;
	private Transform m_trailRendererTransform;
	private float m_trailTime;
	
	void Awake()
	{
		m_trailRenderer = GetComponent<TrailRenderer>();
		m_trailRendererTransform = m_trailRenderer.transform;
		m_trailTime = m_trailRenderer.time;

		if(null == gameCamera)
		{
			gameCamera = Camera.main;
		}
	}
	
	void Update()
	{
		// A drag starts on IsPressed and ends on !IsPress. The trail moves on the start frame and
		// during the frames in between; its time, set to 0 on the start frame, comes back here.
		m_trailRenderer.time = m_trailTime;
		if(!m_isDraging && InputHelper.IsPressed)
		{
			StartDrag();
		}
		else if(m_isDraging && !InputHelper.IsPress)
		{
			StopDrag();
		}
		else if(m_isDraging)
		{
			UpdateDrag();
		}
	}
	
	private void StartDrag()
	{
		m_isDraging = true;
		UpdateDrag();
		// A time of 0 drops the last drag's points and the jump to the new touch.
		m_trailRenderer.time = 0.0f;
	}
	
	private void StopDrag()
	{
		m_isDraging = false;
	}
	
	private void UpdateDrag()
	{
		Vector3 mousePos = InputHelper.TouchPos;
		// A z of 1 places the point one unit in front of the camera.
		mousePos.z = 1.0f;
		
		m_trailRendererTransform.position = gameCamera.ScreenToWorldPoint(mousePos);
	}
}
