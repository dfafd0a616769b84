using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
/// 오브젝트의 운동상태를 기록했다 재생하는 오브젝트
/// </summary>
public class RecordObject : MonoBehaviour 
{
	/// <summary>
	/// 기록할 타겟 오브젝트
	/// 지정하지 않을 경우 자기 자신이 대상이 된다.
	/// </summary>
	public GameObject recordTarget = null;

	/// <summary>
	/// 기록한 운동상태 정보
	/// </summary>
	public class RecordInfo
	{
		public int			time;//기록 시작 후 틱 카운트
		public Vector3 		position;
		public Quaternion   rotation;
		public Vector3		velocity;
		public Vector3		angularVelocity;

		/// <summary>
		/// 시리얼라이징 데이터로 RecordInfo를 생성한다.
		/// </summary>
		public RecordInfo(byte[] serialzeByte) {
			// Fields are read back in the same order Serialize writes them: time, position,
			// rotation, velocity, angular velocity. Changing either order breaks stored
			// recordings.
			UnitySerializer deserializer = new UnitySerializer(serialzeByte);

			time = deserializer.DeserializeInt();
			position = deserializer.DeserializeVector3();
			rotation = deserializer.DeserializeQuaternion();
			velocity = deserializer.DeserializeVector3();
			angularVelocity = deserializer.DeserializeVector3();
		}

		/// <summary>
		/// 운동 상태를 지정하여 RecordInfo 인스턴스를 생성한다.
		/// </summary>
		public RecordInfo(int _time, Vector3 _position, Quaternion _rotation, Vector3 _velocity, Vector3 _angularVelocity) {
			time = _time;
			position = _position;
			rotation = _rotation;
			velocity = _velocity;
			angularVelocity = _angularVelocity;
		}

		/// <summary>
		/// Produces the byte form that the byte[] constructor reads; keep the two in step.
		/// </summary>
		public byte[] Serialize() {
			UnitySerializer serializer = new UnitySerializer();
			serializer.Serialize(time);
			serializer.Serialize(position);
			serializer.Serialize(rotation);
			serializer.Serialize(velocity);
			serializer.Serialize(angularVelocity);
			return serializer.ByteArray;
		}
	}

	/// <summary>
	/// 녹화중인지 여부
	/// </summary>
	bool m_isRecording = false;
	/// <summary>
	/// 녹화중인지 여부
	/// </summary>
	public bool IsRecording
	{
		get
		{
			return m_isRecording;
		}
	}

	/// <summary>
	/// 녹화 정보
	/// </summary>
	LinkedList<RecordInfo> m_lRecordInfo = new LinkedList<RecordInfo>();

	/// <summary>
	/// 재생중인지 여부
	/// </summary>
	bool m_isPlaying = false;
	/// <summary>
	/// 재생중인지 여부
	/// </summary>
	public bool IsPlaying
	{
		get
		{
			return m_isPlaying;
		}
	}

	/// <summary>
	/// 재생 정보
	/// </summary>
	Queue<RecordInfo> m_qPlayInfo = null;

	/// <summary>
	/// Keyframe the current playback step starts from; null until the first tick of a playback
	/// takes one from the queue.
	/// </summary>
	RecordInfo m_lastPlayInfo = null;

	/// <summary>
	/// 스크립트 관측 시작한 후 0부터 시작하여 계속적으로 증가하는 카운트
	/// </summary>
	int m_updateCount = 0;

	/// <summary>
	/// 몇 틱후에 기록할지
	/// </summary>
	int recordDelayTime = 5;
	/// <summary>
	/// 다음 기록을 할 카운트
	/// </summary>
	int m_nextRecordTime = 0;

	Transform		m_targetTransform	= null;
	Rigidbody		m_targetRigidbody	= null;

	/// <summary>
	/// Target is resolved once here, so assigning recordTarget after Awake has no effect. The
	/// target must have a Rigidbody, or recording and playback fail when they read or write
	/// velocity.
	/// </summary>
	void Awake() {
		if( recordTarget != null ) {
			m_targetTransform	= recordTarget.transform;
			m_targetRigidbody	= recordTarget.rigidbody;
		}
		else {
			m_targetTransform	= this.transform;
			m_targetRigidbody	= this.rigidbody;
		}
	}

	/// <summary>
	/// The tick counter advances after recording or playback runs, so a frame taken on a tick is
	/// stamped with that tick's count.
	/// </summary>
	void FixedUpdate()
	{
		if (m_isRecording)
		{
			UpdateRecord();
		}
		else if (m_isPlaying)
		{
			UpdatePlay();
		}
		m_updateCount++;
	}

	void UpdateRecord()
	{
		// Takes a frame every recordDelayTime ticks; with the default of 5, frames land on ticks
		// 0, 5, 10 and so on.
		if (m_nextRecordTime <= m_updateCount)
			RecordCurrent();
	}

	void UpdatePlay()
	{
		// Throws if the queue is empty, so Play must be given at least one frame.
		RecordInfo nextInfo = m_qPlayInfo.Peek();
		// The first tick always takes a frame even if its time is ahead of the counter. Later
		// frames are taken once their tick is reached, at most one per tick.
		if (m_lastPlayInfo == null || nextInfo.time <= m_updateCount)
			m_lastPlayInfo = m_qPlayInfo.Dequeue();

		// With one frame left there is no next frame to blend toward, so playback stops without
		// applying the final frame.
		if (m_qPlayInfo.Count == 0) {
			StopPlay();
			return;
		}

		nextInfo = m_qPlayInfo.Peek();
		// Blend factor between the two frames around the current tick. With frames at 10 and 15
		// and the counter at 12, t is 2/5 = 0.4. Frames with equal times would divide by zero.
		float t							= (m_updateCount - m_lastPlayInfo.time) / (float)(nextInfo.time - m_lastPlayInfo.time);
		m_targetTransform.position		= Vector3.Lerp(m_lastPlayInfo.position, nextInfo.position, t);
		m_targetTransform.rotation		= Quaternion.Lerp(m_lastPlayInfo.rotation, nextInfo.rotation, t);
		m_targetRigidbody.velocity		= Vector3.Lerp(m_lastPlayInfo.velocity, nextInfo.velocity, t);
		m_targetRigidbody.angularVelocity = Vector3.Lerp(m_lastPlayInfo.angularVelocity, nextInfo.angularVelocity, t);
	}

	/// <summary>
	/// When the last two frames equal the current state, the last is swapped for a new one with the
	/// later time. A run of still frames then collapses to the first and latest. The first frame is never
	/// removed because the count must exceed one.
	/// </summary>
	void RecordCurrent()
	{
		// 바로 전과 비교해 아무 변화 없으면 마지막꺼 지우자
		if (m_lRecordInfo.Count > 1)
		{
			RecordInfo lastInfo = m_lRecordInfo.Last.Value;
			RecordInfo prevInfo = m_lRecordInfo.Last.Previous.Value;
			if (prevInfo.position == lastInfo.position &&
				prevInfo.rotation == lastInfo.rotation &&
				prevInfo.velocity == lastInfo.velocity &&
				prevInfo.angularVelocity == lastInfo.angularVelocity &&
				lastInfo.position == m_targetTransform.position &&
				lastInfo.rotation == m_targetTransform.rotation &&
				lastInfo.velocity == m_targetRigidbody.velocity &&
				lastInfo.angularVelocity == m_targetRigidbody.angularVelocity)
			{
				m_lRecordInfo.RemoveLast();
			}
		}

		m_lRecordInfo.AddLast(new RecordInfo(m_updateCount, m_targetTransform.position, m_targetTransform.rotation, m_targetRigidbody.velocity, m_targetRigidbody.angularVelocity));

		// Schedules the next frame relative to when this one was taken, not to the previous
		// schedule.
		m_nextRecordTime = m_updateCount + recordDelayTime;
	}

	/// <summary>
	/// The counter resets before the first frame, so recordings always start at time 0.
	/// </summary>
	public void StartRecord()
	{
		m_lRecordInfo.Clear();
		m_updateCount = 0;
		m_isRecording = true;
		RecordCurrent();
	}

	public void StopRecord()
	{
		if (m_isRecording == false)
			return;

		m_isRecording = false;
	}

	public RecordInfo[] GetRecordData()
	{
		// Returns a copy of the list; changing the array does not change the recording.
		return new List<RecordInfo>(m_lRecordInfo).ToArray();
	}

	/// <summary>
	/// With no argument, plays back this object's own last recording.
	/// </summary>
	public void Play(RecordInfo[] recordInfos = null)
	{
		if (recordInfos == null)
			m_qPlayInfo = new Queue<RecordInfo>(GetRecordData());
		else
			m_qPlayInfo = new Queue<RecordInfo>(recordInfos);
		// Frame times count from 0, so the counter restarts with playback to line up with them.
		m_updateCount	= 0;
		m_nextRecordTime = 0;
		// Playback stops any recording in progress; FixedUpdate would check recording first
		// otherwise.
		m_isRecording	= false;
		m_isPlaying		= true;
	}

	public void StopPlay()
	{
		m_isPlaying = false;
	}
}

/// <summary>
/// RecordInfo를 큐로 보관하여, 플레이하기 시작한 후 현재까지 지난 플레이시간에 맞춰 운동상태를 재생한다.
/// </summary>
public class RecordPlayerObject : MonoBehaviour
{
	public GameObject recordTarget = null;

	Queue<RecordObject.RecordInfo> m_qRecordInfo = null;
	bool m_isPlaying = false;
	float m_playStartTime = 0;
	Transform		m_targetTransform	= null;
	Rigidbody		m_targetRigidbody	= null;

	void Awake() {
		if( recordTarget != null ) {
			m_targetTransform	= recordTarget.transform;
			m_targetRigidbody	= recordTarget.rigidbody;
		}
		else {
			m_targetTransform	= this.transform;
			m_targetRigidbody	= this.rigidbody;
		}
	}

	void FixedUpdate()
	{
		UpdateRecordInfo();
	}

	/// <summary>
	/// Unlike RecordObject, no blending happens here. Each frame is applied exactly once, when
	/// elapsed play time reaches its time value converted to seconds.
	/// </summary>
	void UpdateRecordInfo()
	{
		if (m_isPlaying == false)
			return;

		if (m_qRecordInfo.Count == 0)
			return;

		RecordObject.RecordInfo currentRecordInfo = m_qRecordInfo.Peek();
		// Converts the frame's tick count to seconds using the physics step before comparing it
		// against elapsed seconds.
		if (currentRecordInfo.time * Time.fixedDeltaTime <= CurrentPlayTime) 
		{
			// 물리 제약 초기화
			m_targetRigidbody.constraints = RigidbodyConstraints.None;

			// 운동 상태를 현재의 정보로 세팅한다.
			m_targetTransform.position	= currentRecordInfo.position;
			m_targetTransform.rotation	= currentRecordInfo.rotation;
			m_targetRigidbody.velocity	= currentRecordInfo.velocity;
			m_targetRigidbody.angularVelocity = currentRecordInfo.angularVelocity;

			// Only one frame is applied per physics tick. If several are due, the extra ones are
			// applied on the following ticks.
			m_qRecordInfo.Dequeue();
		}
	}

	public void Play(RecordObject.RecordInfo[] recordInfos)
	{
		// Throws on a null array.
		m_qRecordInfo = new Queue<RecordObject.RecordInfo>(recordInfos);
		m_playStartTime = TimeHelper.time;
		m_isPlaying = true;
	}

	public void Stop()
	{
		m_isPlaying = false;
	}

	float CurrentPlayTime
	{
		get
		{
			return m_isPlaying ? TimeHelper.time - m_playStartTime : 0;
		}
	}
}
