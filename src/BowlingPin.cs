/*
 * Controls one pin. Awake stores its starting local pose and rigidbody velocities so Reset can
 * restore them. Each frame it judges whether the pin counts as fallen, and it plays a pin-hit
 * sound at most once per reset. Its visual model is swapped by pin id through
 * BowlingPinAssetManager. Loaded models are cached per asset id, so switching back reuses the
 * earlier instance.
 */
using UnityEngine;
using System.Collections.Generic;


public class BowlingPin : MonoBehaviourObject
{
	public Transform transformPinUp;

	public float fallAngle = 15f;

	public GameObject pinAudioArea;
	public AudioClip pinAudioClip;

	/// <summary>
	/// Updated every physics step with the current world position.
	/// </summary>
	private Vector3 lastPos;

	private Vector3 m_resetPosition;
	private Quaternion m_resetRotation;
	private Vector3 m_resetVelocity;
	private Vector3 m_resetAngularVelocity;

	private Dictionary<string, GameObject> m_dictPinAsset = new Dictionary<string, GameObject>();
	private GameObject m_currentPinAsset;

	private bool m_isFall;
	private bool m_isInPinArea;
	private bool m_isPlayPinPinAudio;

	void Awake()
	{
		m_resetPosition = _transform.localPosition;
		m_resetRotation = _transform.localRotation;
		m_resetVelocity = _rigidbody.velocity;
		m_resetAngularVelocity = _rigidbody.angularVelocity;
	}

	void OnEnable()
	{
		// Mass is reapplied on every enable, so a mode change takes effect when the pin is next
		// enabled.
		if (GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.MinigameJackpotKing)
		{
			_rigidbody.mass = 0.001f;
		}
		else
		{
			_rigidbody.mass = 0.1f;
		}
	}

	void FixedUpdate()
	{
		lastPos = _transform.position;
	}

	void Update()
	{
		if (transformPinUp != null)
		{
			UpdateFall();
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// The sound flag stays set until Reset. An already playing clip is not started again, so
		// hits from several pins do not stack.
		if (m_isPlayPinPinAudio)
		{
			return;
		}
		if (other.collider.CompareTag("pin"))
		{
			if (!AudioManager.Instance.IsPlaying(pinAudioClip))
			{
				AudioManager.Instance.PlayAudioClip(pinAudioClip, AudioType.Effect);
			}
			m_isPlayPinPinAudio = true;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.collider.CompareTag("pinarea"))
		{
			m_isInPinArea = false;
		}
	}


	void UpdateFall()
	{
		// Angle between world up and the direction to transformPinUp. Example: a pin tilted 20
		// degrees exceeds the default fallAngle of 15 and counts as fallen.
		float angle = Vector3.Angle(Vector3.up, transformPinUp.position - _position);
		// Leaving the pin area keeps the pin fallen until Reset sets m_isInPinArea back to true.
		m_isFall = (angle > fallAngle || !m_isInPinArea);
	}

	public void SetPin(int pinId, int pinNumber)
	{
		PinInfo pinInfo = (PinInfo)EquipmentInfoManager.Instance.GetCollectEquipmentInfo(pinId);
		GameObject pinAsset = null;
		// One model per asset id is loaded and kept. Only the current one stays active.
		if (!m_dictPinAsset.TryGetValue(pinInfo.assetId, out pinAsset))
		{
			pinAsset = Load(pinInfo.assetId, pinNumber);
			m_dictPinAsset.Add(pinInfo.assetId, pinAsset);
		}

		if (m_currentPinAsset != null)
		{
			m_currentPinAsset.SetActive(false);
		}
		m_currentPinAsset = pinAsset;
		if (m_currentPinAsset != null)
		{
			m_currentPinAsset.SetActive(true);
		}
	}

	public void UnloadPinAsset()
	{
		foreach (GameObject t in m_dictPinAsset.Values)
		{
			DestroyImmediate(t);
		}
		m_dictPinAsset.Clear();
	}

	GameObject Load(string pinAssetId, int pinNumber)
	{
		GameObject pinObject = BowlingPinAssetManager.Instance.LoadPinAsset(pinAssetId, pinNumber);
		Utility.SetParentSaveChildLocalTranform(_transform, pinObject.transform);
		return pinObject;
	}

	/// <summary>
	/// Restores everything Awake captured and clears the fallen and sound state for a fresh rack.
	/// </summary>
	public void Reset()
	{
		SetActive(true);
		pinAudioArea.SetActive(true);
		m_isPlayPinPinAudio = false;

		_transform.localPosition = m_resetPosition;
		_transform.localRotation = m_resetRotation;

		_rigidbody.isKinematic = false;
		_rigidbody.velocity = m_resetVelocity;
		_rigidbody.angularVelocity = m_resetAngularVelocity;

		m_isFall = false;
		m_isInPinArea = true;
	}

	public void Stop()
	{
		// Hides the pin and its audio area. Reset brings both back.
		SetActive(false);
		pinAudioArea.SetActive(false);
	}

	public bool IsFall
	{
		get
		{
			return m_isFall;
		}
		set
		{
			m_isFall = value;
		}
	}

	public bool IsEnable
	{
		get
		{
			// BowlingPins skips inactive pins when counting.
			return _activeSelf;
		}
	}


}
