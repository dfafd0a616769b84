using UnityEngine;

[RequireComponent (typeof(TrailRenderer))]
public class DragLineRenderer : MonoBehaviour
{
	public Camera gameCamera;
	
	private bool m_isDraging;
	private TrailRenderer m_trailRenderer;
	private Transform m_trailRendererTransform;
	
	void Awake()
	{
		m_trailRenderer = GetComponent<TrailRenderer>();
		m_trailRendererTransform = m_trailRenderer.transform;

		if(null == gameCamera)
		{
			gameCamera = Camera.main;
		}
	}
	
	void Update()
	{
		// A drag starts on IsPressed and ends on !IsPress. The trail moves only during the frames
		// in between.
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
