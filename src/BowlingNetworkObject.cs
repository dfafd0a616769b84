/*
 * Plays back remotely received position and rotation samples for one ball or pin by buffering them
 * with time stamps and interpolating between them each frame. Samples arrive through SetTransform,
 * keyed by frame index, or SetNewTransform, keyed by sender time. The first sample in an empty
 * buffer snaps the object and restarts the view clock, and a later sample is marked stop-and-go
 * when it lands more than 0.3 seconds after the previous one. UpdateView consumes the buffer from
 * the front, with a Catmull-Rom curve for position and a linear blend for rotation. Control clears
 * the buffer and stops playback, and View clears it and makes the rigidbody kinematic.
 */
using UnityEngine;
using System.Collections.Generic;


public class BowlingNetworkObject : MonoBehaviourObject
{
	/// <summary>
	/// One buffered sample: its time on the playback timeline in seconds, its pose, and whether
	/// interpolation toward it is skipped.
	/// </summary>
	private class TransformInfo
	{
		public float time;
		public Vector3 position;
		public Quaternion rotation;
		public bool isStopAndGo;

		public TransformInfo(float _time, Vector3 _position, Quaternion _rotation, bool _isStopAndGo)
		{
			time = _time;
			position = _position;
			rotation = _rotation;
			isStopAndGo = _isStopAndGo;
		}
	}

	/// <summary>
	/// Seconds added to the elapsed view time, shifting how far along the sample timeline playback
	/// runs.
	/// </summary>
	public float viewSyncTime;

	public bool isBottomCheck;
	/// <summary>
	/// Length of the downward ray and the clearance kept above whatever it hits.
	/// </summary>
	public float bottomCheckRadius;

	private float m_viewStartTime;
	private LinkedList<TransformInfo> m_listTransformInfos = new LinkedList<TransformInfo>();
	/// <summary>
	/// The sample most recently dropped from the front, used as the first curve control point. It
	/// is null right after ViewStart.
	/// </summary>
	private TransformInfo m_lastTransformInfo;

	private bool m_isControl;
	private bool m_isThrow;

	/// <summary>
	/// Frame index of the buffer's first sample, the origin used by IndexToTime.
	/// </summary>
	private int m_startIndex;
	private float m_startTime;

    private void Start()
    {
	}

    private void Update()
    {
        UpdateView();
    }

	private void UpdateView()
	{
		if (m_isControl)
		{
			return;
		}

		// The curve below reads First, First.Next and First.Next.Next, so with fewer than three
		// samples the pose is left unchanged.
		if (m_listTransformInfos.Count < 3)
		{
			return;
		}

		// Samples start at 1.2 on this timeline, so with viewSyncTime 0 nothing moves until 1.2
		// seconds after ViewStart. This acts as a fixed buffering delay.
		float time = TimeHelper.realtimeSinceStartup - m_viewStartTime + viewSyncTime;
		if (m_listTransformInfos.First.Value.time > time)
		{
			return;
		}

		// At most one sample is dropped per frame, once the second sample's time is reached. If
		// that leaves fewer than three samples, the object snaps to the new front pose.
		if (m_listTransformInfos.First.Next.Value.time <= time)
		{
			m_lastTransformInfo = m_listTransformInfos.First.Value;
			m_listTransformInfos.RemoveFirst();

			if (m_listTransformInfos.Count < 3)
			{
				_position = m_listTransformInfos.First.Value.position;
				_rotation = m_listTransformInfos.First.Value.rotation;
				return;
			}
		}

		TransformInfo prev = m_lastTransformInfo != null ? m_lastTransformInfo : m_listTransformInfos.First.Value;
		TransformInfo current = m_listTransformInfos.First.Value;
		TransformInfo next = m_listTransformInfos.First.Next.Value;
		TransformInfo nextNext = m_listTransformInfos.First.Next.Next.Value;

		// Example: current at 1.2, next at 1.4 and time 1.25 gives delta 0.25. A stop-and-go next
		// gives 0, so the object holds at current and then jumps when the buffer advances.
		float delta = next.isStopAndGo ? 0f : Mathf.Clamp01((time - current.time) / (next.time - current.time));
		Vector3 position = CatmullRomSpline.PointOnCurve(prev.position, current.position, next.position, nextNext.position, delta);

		// Only runs when the new point is lower than the current pose. Each non-trigger hit lifts
		// the point to bottomCheckRadius above it, so with several hits the last one in the
		// returned array wins.
		if (position.y < _position.y && isBottomCheck)
		{
			RaycastHit[] hits = Physics.RaycastAll(position, Vector3.down, bottomCheckRadius);
			foreach (RaycastHit hit in hits)
			{
				if (!hit.collider.isTrigger)
				{
					position = hit.point + Vector3.up * bottomCheckRadius;
				}
			}
		}

		_position = position;
		// Rotation uses a plain lerp with the same delta, not the curve.
		_rotation = Quaternion.Lerp(current.rotation, next.rotation, delta);
	}

	private void ViewStart()
	{
		m_lastTransformInfo = null;
		m_viewStartTime = TimeHelper.realtimeSinceStartup;
	}

	private float IndexToTime(int index)
	{
		// Example: with a fixed step of 0.02, start index 100 and index 110, the result is 0.2 +
		// 1.2 = 1.4.
		return ((index - m_startIndex) * TimeHelper.fixedDeltaTime) + 1.2f;
	}

	public float TransformTimeToTime(float transformTime)
	{
		// Applies the same 1.2 offset as IndexToTime, so both feeds share one timeline.
		return transformTime - m_startTime + 1.2f;	// 시간동기화해서
	}

	public void Control()
	{
		// While set, UpdateView returns at once and the local simulation drives the object.
		m_isControl = true;
		m_listTransformInfos.Clear();
	}

	public void View()
	{
		// Kinematic so physics does not fight the poses UpdateView writes. The next sample starts
		// a fresh buffer.
		_rigidbody.isKinematic = true;
		m_isControl = false;
		m_listTransformInfos.Clear();
	}

	public void SetTransform(int index, Vector3 position, Quaternion rotation)
	{
		bool isStopAndGo = false;
		// The first sample of a buffer snaps the pose, fixes the time origin and restarts the view
		// clock.
		if (m_listTransformInfos.Count == 0)
		{
			_position = position;
			_rotation = rotation;
			m_startIndex = index;
			isStopAndGo = true;

			ViewStart();
		}
		else
		{
			// Example: last sample at 1.4 and a new one at 1.8 gives a gap of 0.4. Playback then
			// holds at the 1.4 pose instead of sliding across the gap.
			if (IndexToTime(index) - m_listTransformInfos.Last.Value.time > 0.3f)
			{
				// 0.3 이상 패킷이 늦으면 stop and go.
				isStopAndGo = true;
			}
		}
		m_listTransformInfos.AddLast(new TransformInfo(IndexToTime(index), position, rotation, isStopAndGo));
	}

	public void SetNewTransform(float time, Vector3 position, Quaternion rotation)
	{
		bool isStopAndGo = false;
		if (m_listTransformInfos.Count == 0)
		{
			_position = position;
			_rotation = rotation;
			m_startTime = time;
			isStopAndGo = true;

			ViewStart();
		}
		else
		{
			if (TransformTimeToTime(time) - m_listTransformInfos.Last.Value.time > 0.3f)
			{
				isStopAndGo = true;
			}
		}
		m_listTransformInfos.AddLast(new TransformInfo(TransformTimeToTime(time), position, rotation, isStopAndGo));
	}

	public bool IsControl
	{
		get
		{
			return m_isControl;
		}
	}

	public bool IsLeftBuffer
	{
		get
		{
			// True while the object is active and UpdateView still has enough samples to
			// interpolate.
			return _activeSelf && m_listTransformInfos.Count > 2;
		}
	}

	public float GetListTransformInfosLastTime
	{
		get
		{
			// Callers need a non-empty buffer, since Last is null when the list is empty.
			return m_listTransformInfos.Last.Value.time;
		}
	}
}
