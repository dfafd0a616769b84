using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drag 감시를 하는 객체
/// </summary>
public class DragHelper : MonoBehaviour 
{
	#region instance

	static private DragHelper m_instance = null;
	
	/// <summary>
	/// Finds a DragHelper already in the scene, or else creates a "_DragHelper" object, so the
	/// static properties work without one being placed by hand.
	/// </summary>
	static private DragHelper Instance
	{
		get
		{
			if(m_instance == null)
			{
				m_instance = Object.FindObjectOfType(typeof(DragHelper)) as DragHelper;
				if(m_instance == null)
				{
					GameObject go = new GameObject("_DragHelper");
					m_instance = go.AddComponent<DragHelper>();
				}
			}
			
			return m_instance;
		}
	}
	
	public static bool IsDraging
	{
		get{ return Instance.m_isDrag; }
	}
	
	public static bool IsDragStarted
	{
		get{ return Instance.m_isDragStarted; }
	}
	
	public static bool IsDraged
	{
		get{ return Instance.m_isDraged; }
	}

	public static Vector3 LastDragVector
	{
		get{ return Instance.m_lastDragVector; }
	}

	/// <summary>
	/// Divides by screen size to give fractions of the screen. For example, a 540 px drag across a
	/// 1080 px wide screen gives x = 0.5.
	/// </summary>
	public static Vector3 LastDragVector01
	{
		get
		{
			Vector3 temp = LastDragVector;
			temp.x = temp.x / Screen.width;
			temp.y = temp.y / Screen.height;

			return temp;
		}
	}

	public static Vector3 lLastDragVector
	{
		get
		{
			Vector3 temp = Instance.m_lDragPositions.Last.Value - Instance.m_lDragPositions.First.Value;
			temp.x = temp.x / Screen.width;
			temp.y = temp.y / Screen.height;
			
			return temp;
		}
	}

	public static Vector3 CurrentDragVector01
	{
		get
		{
			Vector3 temp = Instance.m_currentDragVector;
			temp.x = temp.x / Screen.width;
			temp.y = temp.y / Screen.height;

			return temp;
		}
	}

	public static Vector3 CurrentDragVector02
	{
		get
		{
			// This is the change in the current drag vector since the previous recorded point.
			Vector3 temp = Instance.m_currentDragVector - Instance.m_beforeDragVector;
			temp.x = temp.x / Screen.width;
			temp.y = temp.y / Screen.height;

			return temp;
		}
	}
	
	public static float LastDragTime
	{
		get{ return Instance.m_lastDragTime; }
	}
	
	public static Vector3 CurrentDragVector
	{
		get{ return Instance.m_currentDragVector; }
	}
	
	public static float CurrentDragTime
	{
		get{ return Instance.m_currentDragTime; }
	}
	
	void Awake()
	{
		m_instance = this;
	}
	
	#endregion

	float 					dragAngle 			= 45f;				// drag가 멈추었다고 판단되는 이전 position을 기준으로한 각도
	float 					minUpdateDistance 	= 30f;				// 마지막 Drag와의 거리 
	float 					minUpdateTime 		= 0.1f;				// 마지막 Drag와의 거리가 minUpdateDistance보다 작을 경우, minUpdateTime이상 같은 position이면 drag를 끊는다
	
	bool					m_isDrag 			= false;				// drag중인지 확인
	float 					m_dragStartTime;							// drag 시작 시간
	float 					m_lastUpdateTime;							// 마지막으로 Position을 업데이트 한 시간
	
	bool					m_isDragStarted		= false;				// drag가 start된 frame에서 쓰여질 값
	bool					m_isDraged			= false;				// drag가 end된 frame에서 쓰여질 값
	LinkedList<Vector3>		m_lDragPositions	= new LinkedList<Vector3>(); // drag 시작 시점부터의 position 정보

	Vector3					m_lastDragVector;							// 전체 drag의 vector (drag의 alpha 불가능)
	float					m_lastDragTime;								// 전체 drag의 time (drag의 alpha 불가능)
	
	Vector3					m_currentDragVector;						// 현재 drag중인값의 vector
	Vector3					m_beforeDragVector;
	float					m_currentDragTime;							// 현재 drag중인값의 time (drag시작부터)
	
	void Update()
	{
		// These flags stay true for one frame only, so they are cleared before this frame's input
		// is checked.
		m_isDragStarted = false;
		m_isDraged = false;
		
		if(m_isDrag)
		{
			if(InputHelper.IsPress)
				UpdateDrag();
			else
				StopDrag();
		}
		else
		{
			if(InputHelper.IsPressed)
				StartDrag();
		}
	}
	
	/// <summary>
	/// Drag 시작
	/// </summary>
	void StartDrag()
	{
		Vector3 positionTemp = InputHelper.TouchPos;
		
		m_lDragPositions.Clear();
		AddDragPosition(positionTemp);
		
		m_dragStartTime = TimeHelper.time;
		m_lastUpdateTime = TimeHelper.time;

		m_isDrag = true;
		m_isDragStarted = true;
	}
	
	/// <summary>
	/// Drag 끝
	/// </summary>
	void StopDrag()
	{
		m_isDrag = false;
		
		// 마지막 Drag의 벡터
		if(m_lDragPositions.Count > 1)
			m_lastDragVector = m_lDragPositions.Last.Value - m_lDragPositions.First.Value;
		else
			m_lastDragVector = Vector3.zero;

		// The duration counts from the StartDrag call. The position list is left as is until the
		// next StartDrag.
		m_lastDragTime = TimeHelper.time - m_dragStartTime;
		
		m_isDraged = true;
		
		m_currentDragVector = Vector3.zero;
	}
	
	/// <summary>
	/// Drag Position 중, 끝 위치(현재 위치)로 사용할 수 없다면 끝 위치를 갱신 (With Tick)
	/// </summary>
	void UpdateDrag()
	{
		Vector3 positionTemp = InputHelper.TouchPos;
		
		// Check Update
		if(Vector3.Distance(positionTemp, m_lDragPositions.Last.Value) < minUpdateDistance)
		{
			if(TimeHelper.DurationTime(m_lastUpdateTime) > minUpdateTime)
			{
				StopDrag();
				StartDrag();
			}
			
			return;
		}
		
		// 최소 3개의 position이 있어야함
		if(m_lDragPositions.Count > 1)
		{
			Vector3 vectorA = m_lDragPositions.Last.Value - m_lDragPositions.Last.Previous.Value;
			Vector3 vectorB = positionTemp - m_lDragPositions.Last.Value;
			
			float angle = Vector3.Angle(vectorA, vectorB);
			if(angle > dragAngle)
			{
				StopDrag();
				StartDrag();
			}
		}

		AddDragPosition(positionTemp);
		m_lastUpdateTime = TimeHelper.time;

		if(m_lDragPositions.Count > 1)
		{
			m_beforeDragVector = m_currentDragVector;
			m_currentDragVector = m_lDragPositions.Last.Value - m_lDragPositions.First.Value;
			m_currentDragTime = TimeHelper.time - m_dragStartTime;
		}
		else
		{
			m_beforeDragVector = m_currentDragVector;
			m_currentDragVector = Vector3.zero;
			m_currentDragTime = 0f;
		}
	}
	
	void AddDragPosition(Vector3 position)
	{
		// Back-to-back identical positions are never stored.
		if(m_lDragPositions.Count > 0 && m_lDragPositions.Last.Value == position)
			return;
		
		m_lDragPositions.AddLast(position);
	}
}
