/*
 * Coordinates the ball and pin network objects for one lane in either a sending or a viewing role.
 * In the control role, FixedUpdate during the Game phase samples the ball and pin transforms.
 * Changed poses go through SelroTo unless the mode is record-only, and always to
 * BowlingPlayRecorder, stamped with seconds since Control. In the view role, callbacks registered
 * by Init feed live samples into the network objects. A whole-round binary payload is decoded and
 * queued into the objects in one pass once both its ball and pin parts are stored. Init must run
 * first, since it caches the transforms and registers those callbacks.
 */
using UnityEngine;
using System.Collections.Generic;


public class BowlingNetworkObjects : MonoBehaviour
{
	public BowlingNetworkObject[] pinNetworkObjects;

	/// <summary>
	/// Origin for CurrentUpdateTime, set by Control.
	/// </summary>
	private float m_controlStartTime;
	/// <summary>
	/// Real-time deadlines for the next ball and pin checks. The send methods reschedule them.
	/// </summary>
	private float m_nextBallUpdateTime;
	private float m_nextPinUpdateTime;

	private bool m_isControl;
	private bool m_isView;
	/// <summary>
	/// Suppresses network sends only; the recorder still receives every sample.
	/// </summary>
	private bool m_isOnlyRecord;

	/// <summary>
	/// Last seen jump state of the ball. A change forces an immediate ball send.
	/// </summary>
	private bool m_isBallJump;
	/// <summary>
	/// Set once a binary payload has played, so it is not replayed until View or Control clears it.
	/// </summary>
	private bool m_isPlayBinaryData;
	/// <summary>
	/// Selects the index-based or the time-based decoding and replay path.
	/// </summary>
	private bool m_isClassicBinaryData;

	private byte[] m_saveBallBinaryData;
	private byte[] m_savePinBinaryData;

	private Transform m_ballTransform;
	private List<Transform> m_listPinTarnsforms;

	private Vector3 m_lastBallPosition;
	/// <summary>
	/// Positions of every pin, active or not, at the last send, compared index by index.
	/// </summary>
	private List<Vector3> m_lastPinPositions;

	public BowlingBall bowlingBall
	{
		get
		{
			return PrefabManager.Instance.bowlingBall;
		}
	}
	public BowlingNetworkObject ballNetworkObject
	{
		get
		{
			return PrefabManager.Instance.ballNetworkObject;
		}
	}

	void Start()
	{

	}

	void FixedUpdate()
	{
		if (PhaseManager.Instance.CurrentPhase != CommonDefine.Phase.Game)
		{
			return;
		}
		UpdateNetworkObject();
	}

	void Update()
	{
		if (m_isView)
		{
			UpdateView();
		}
	}


	void UpdateNetworkObject()
	{
		if (m_isControl)
		{
			// The forced send goes out before the state is updated, so the pose at the moment of
			// the change is sent.
			if (m_isBallJump != bowlingBall.IsJump)
			{
				SendBallPath(true);
				m_isBallJump = bowlingBall.IsJump;
			}

			if (m_nextBallUpdateTime <= TimeHelper.realtimeSinceStartup)
			{
				SendBallPath(false);
			}

			if (m_nextPinUpdateTime <= TimeHelper.realtimeSinceStartup)
			{
				SendPinPath(false);
			}
		}
	}

	void UpdateView()
	{
		// Waits until both the ball and the pin parts have arrived.
		if (!m_isPlayBinaryData && m_saveBallBinaryData != null && m_savePinBinaryData != null)
		{
			PlayBinaryData();
		}
	}


	void SendBallPath(bool isForced)
	{
		// A send happens when the ball moved per Utility.V3Equal or when forced. The next check
		// then comes 0.1 s later while jumping, or 0.2 s otherwise. A still ball is rechecked
		// every 0.01 s.
		if(!Utility.V3Equal(m_ballTransform.position, m_lastBallPosition) || isForced)
		{
			if (!m_isOnlyRecord)
			{
				SelroTo.Instance.NewSendBallPath(CurrentUpdateTime, m_ballTransform);
			}

			BowlingPlayRecorder.Instance.SendBallPath(CurrentUpdateTime, m_ballTransform);

			m_lastBallPosition = m_ballTransform.position;
			float interval = bowlingBall.IsJump ? 0.1f : 0.2f;
			m_nextBallUpdateTime = TimeHelper.realtimeSinceStartup + interval;
		}
		else
		{
			m_nextBallUpdateTime = TimeHelper.realtimeSinceStartup + 0.01f;
		}
	}

	void SendPinPath(bool isForced)
	{
		bool isSame = false;
		if (isForced || m_lastPinPositions == null)
		{
			// isSame ends up true when a send is due: forced, the first send, or any pin moved.
			isSame = true;
		}
		else
		{
			int pinCount = m_listPinTarnsforms.Count;
			for (int i = 0; i < pinCount; i++)
			{
				if (!Utility.V3Equal(m_listPinTarnsforms[i].position, m_lastPinPositions[i]))
				{
					isSame = true;
					break;
				}
			}
		}

		if (isSame)
		{
			// Only active pins are sent, and receivers map the entries onto their own active pins
			// in order.
			List<Transform> liveListPinTarnsforms = new List<Transform>();
			foreach (Transform t in m_listPinTarnsforms)
			{
				if (t.gameObject.activeSelf)
				{
					liveListPinTarnsforms.Add(t);
				}
			}

			if (!m_isOnlyRecord)
			{
				SelroTo.Instance.NewSendPinPath(CurrentUpdateTime, liveListPinTarnsforms);
			}

			BowlingPlayRecorder.Instance.SendPinPath(CurrentUpdateTime, liveListPinTarnsforms);

			m_lastPinPositions = new List<Vector3>();
			foreach (Transform t in m_listPinTarnsforms)
			{
				m_lastPinPositions.Add(t.position);
			}
			// Moving pins are sent at most every 0.2 s. Unchanged pins are rechecked every 0.01 s.
			m_nextPinUpdateTime = TimeHelper.realtimeSinceStartup + 0.2f;
		}
		else
		{
			m_nextPinUpdateTime = TimeHelper.realtimeSinceStartup + 0.01f;
		}
	}

	void PlayBinaryData()
	{
		// Set before decoding so the payload plays once.
		m_isPlayBinaryData = true;
		PlayBinaryBallData();
		PlayBinaryPinData();
	}

	void PlayBinaryBallData()
	{
		if (m_saveBallBinaryData == null)
		{
			return;
		}
		// Classic data carries frame indices and goes through SetTransform. Other data carries
		// recorded times and goes through SetNewTransform.
		List<BowlingPlayRecorder.BallPathData> listBallPathData = BowlingPlayRecorder.BallPathDataDeserialize(m_isClassicBinaryData, m_saveBallBinaryData);
		foreach (BowlingPlayRecorder.BallPathData ballPathData in listBallPathData)
		{
			if (m_isClassicBinaryData)
			{
				ballNetworkObject.SetTransform(ballPathData.index, new Vector3(ballPathData.posx, ballPathData.posy, ballPathData.posz), Quaternion.Euler(ballPathData.rotx, ballPathData.roty, ballPathData.rotz));
			}
			else
			{
				ballNetworkObject.SetNewTransform(ballPathData.time, new Vector3(ballPathData.posx, ballPathData.posy, ballPathData.posz), Quaternion.Euler(ballPathData.rotx, ballPathData.roty, ballPathData.rotz));
			}
		}
		// Cleared after queuing so the stored bytes are dropped.
		m_saveBallBinaryData = null;
	}

	void PlayBinaryPinData()
	{
		if (m_savePinBinaryData == null)
		{
			return;
		}
		List<BowlingPlayRecorder.PinPathData> listPinPathData = BowlingPlayRecorder.PinPathDataDeserialize(m_isClassicBinaryData, m_savePinBinaryData);
		if (m_isClassicBinaryData)
		{
			foreach (BowlingPlayRecorder.PinPathData pinPathData in listPinPathData)
			{
				// Each classic record holds ten pins, so pinNetworkObjects needs at least ten
				// entries.
				for (int i = 0; i < 10; i++)
				{
					pinNetworkObjects[i].SetTransform(pinPathData.index, new Vector3(pinPathData.posx[i], pinPathData.posy[i], pinPathData.posz[i]), Quaternion.Euler(pinPathData.rotx[i], pinPathData.roty[i], pinPathData.rotz[i]));
				}
			}
		}
		else
		{
			foreach (BowlingPlayRecorder.PinPathData pinPathData in listPinPathData)
			{
				// Entries are matched to the currently active pins in order, stopping when the
				// entries run out. Example: with pins 2 and 5 inactive, entries 0 and 1 go to pins
				// 0 and 1, and entry 2 goes to pin 3.
				int dataCount = pinPathData.posx.Length;
				int dataIndex = 0;
				foreach (BowlingNetworkObject t in pinNetworkObjects)
				{
					if (t._activeSelf)
					{
						t.SetNewTransform(pinPathData.time, new Vector3(pinPathData.posx[dataIndex], pinPathData.posy[dataIndex], pinPathData.posz[dataIndex]), Quaternion.Euler(pinPathData.rotx[dataIndex], pinPathData.roty[dataIndex], pinPathData.rotz[dataIndex]));

						dataIndex++;
						if (dataIndex >= dataCount)
						{
							break;
						}
					}
				}
			}
		}
		m_savePinBinaryData = null;
	}


	public void Init()
	{
		// Cached once so the send methods can compare raw transforms each step.
		m_ballTransform = ballNetworkObject._transform;
		m_listPinTarnsforms = new List<Transform>();
		foreach (BowlingNetworkObject t in pinNetworkObjects)
		{
			m_listPinTarnsforms.Add(t._transform);
		}

        // Assigning replaces any handler registered before.
        SelroTo.Instance.NotifyBallPath = NotifyBallPath;
        SelroTo.Instance.NotifyPinPath = NotifyPinPath;

		SelroTo.Instance.NotifyNewBallPath = NotifyNewBallPath;
		SelroTo.Instance.NotifyNewPinPath = NotifyNewPinPath;

		SelroTo.Instance.NotifyBinaryRoundPath = NotifyBinaryRoundPath;

	}

	public void Control(bool isOnlyRecord)
	{
		m_isOnlyRecord = isOnlyRecord;
		m_isControl = true;
		m_isView = false;
		m_isBallJump = false;
		// The first samples therefore carry times close to 0.
		m_controlStartTime = TimeHelper.realtimeSinceStartup;
		m_isPlayBinaryData = false;
		m_saveBallBinaryData = null;
		m_savePinBinaryData = null;
		ballNetworkObject.Control();
		foreach (BowlingNetworkObject t in pinNetworkObjects)
		{
			t.Control();
		}
		// Forced sends give receivers the starting poses at once.
		SendBallPath(true);
		SendPinPath(true);
	}

	public void StopControl()
	{
		// Only sending stops; the objects' buffers and roles are left unchanged.
		m_isControl = false;
	}

	public void View()
	{
		// Re-arms binary playback, so a payload already stored plays on the next Update.
		m_isPlayBinaryData = false;
		m_isControl = false;
		m_isView = true;
		ballNetworkObject.View();
		foreach (BowlingNetworkObject t in pinNetworkObjects)
		{
			t.View();
		}
	}

	void NotifyBallPath(int nTargetPID, int index, Vector3 position, Quaternion rotation)
	{
		ballNetworkObject.SetTransform(index, position, rotation);
	}

	void NotifyPinPath(int nTargetPID, int index, List<Vector3> positions, List<Quaternion> rotations)
	{
		int count = positions.Count;
		for (int i = 0; i < count; i++)
		{
			// Entries map by index onto pinNetworkObjects, whether a pin is active or not.
			pinNetworkObjects[i].SetTransform(index, positions[i], rotations[i]);
		}
	}

	void NotifyNewBallPath(int nTargetPID, float time, Vector3 position)
	{
		// The time-based ball feed carries no rotation, so identity is stored.
		ballNetworkObject.SetNewTransform(time, position, Quaternion.identity);
	}

	void NotifyNewPinPath(int nTargetPID, float time, List<Vector3> positions, List<Quaternion> rotations)
	{
		int count = positions.Count;
		int dataIndex = 0;
		foreach(BowlingNetworkObject t in pinNetworkObjects)
		{
			if (t._activeSelf)
			{
				t.SetNewTransform(time, positions[dataIndex], rotations[dataIndex]);

				dataIndex++;
				if (dataIndex >= count)
				{
					break;
				}
			}
		}
	}

	void NotifyBinaryRoundPath(int nTargetPID, bool isClassic, string ballData, string pinData)
	{
		m_isClassicBinaryData = isClassic;
		// FromBase64String throws FormatException on malformed input. If only pinData is
		// malformed, the ball bytes are already stored.
		byte[] convertedBallData = System.Convert.FromBase64String(ballData);
		m_saveBallBinaryData = convertedBallData;

		byte[] convertedPinData = System.Convert.FromBase64String(pinData);
		m_savePinBinaryData = convertedPinData;
	}

	float CurrentUpdateTime
    {
		get
		{
			// Clamped so a sample never carries a negative time.
			return Mathf.Max(0, TimeHelper.realtimeSinceStartup - m_controlStartTime);
		}
	}

	public bool IsControl
	{
		get
		{
			return m_isControl;
		}
	}

	public bool IsView
	{
		get
		{
			return m_isView;
		}
	}

	public bool IsLeftBuffer
	{
		get
		{
			// True while any object still has samples to play.
			if (ballNetworkObject.IsLeftBuffer)
			{
				return true;
			}

			foreach (BowlingNetworkObject t in pinNetworkObjects)
			{
				if (t.IsLeftBuffer)
				{
					return true;
				}
			}
			return false;
		}
	}
}
