/*
 * Tracks what the player holds and has equipped: character timestamps, owned ball IDs, and per-ID
 * pin and lane records obtained from EquipmentInfoManager. Pins and lanes must be added through
 * AddPin or AddLane after EquipmentInfoManager has loaded, because those calls store the record
 * returned there and skip unknown IDs. Each pin or lane record carries a piece array filled by
 * SetCollectEquipmentCollection and an isActive flag. ChangePin and ChangeLane only switch to
 * active entries, while values such as the current collection ID and unlock slot are simply stored
 * and read back through properties.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class EquipmentManager
{
	/// <summary>
	/// Character IDs mapped to a DateTime; exposed as CharIds, and CharCount is its size.
	/// </summary>
	private Dictionary<int, DateTime> m_DicChars = new Dictionary<int, DateTime>();
	private CharInfo m_currentCharInfo;
	
	private List<int> m_listBalls = new List<int>();
	private BallInfo m_currentBallInfo;

	/// <summary>
	/// Keyed by pin ID. An entry exists once the pin is added, and its isActive flag decides
	/// whether it counts as owned.
	/// </summary>
	private Dictionary<int, CollectEquipmentInfo> m_dictPin = new Dictionary<int, CollectEquipmentInfo>();
	private PinInfo m_currentPinInfo;

	private Dictionary<int, CollectEquipmentInfo> m_dictLane = new Dictionary<int, CollectEquipmentInfo>();
	private LaneInfo m_currentLaneInfo;
	
	private int m_currentCollectEquipmentId;
	private int m_currentUnlockSlotNumber;
	
	private bool m_isCollectPiece;
	private bool m_isUnlockNewSlot;
	
	#region Singleton
	private static EquipmentManager s_instance;
	public static EquipmentManager Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new EquipmentManager();
			}
			return s_instance;
		}
	}
	#endregion
	
	public EquipmentManager()
	{
	}

	/// <summary>
	/// Clears ball, pin and lane holdings but leaves the current ball, pin, lane and character
	/// selections unchanged.
	/// </summary>
	public void ClearEquipment()
	{
		m_listBalls.Clear();
		m_dictPin.Clear();
		m_dictLane.Clear();
	}
	
	#region ball
	public void AddBall(int id)
	{
		// Duplicates are ignored, so each ball ID appears at most once.
		if(m_listBalls.Contains(id) == false)
			m_listBalls.Add(id);
	}

	public bool IsMyBall(int id)
	{
		foreach(int ballId in m_listBalls)
			if(ballId == id)
				return true;

		return false;
	}

	public void ChangeBall(int ballId)
	{
		// Relies on GetBallInfo's fallbacks, so an unknown ID selects ball 1001 or the first
		// loaded ball instead of failing.
		m_currentBallInfo = EquipmentInfoManager.Instance.GetBallInfo(ballId);
	}
	#endregion

	#region pin
	public void AddPin(int id)
	{
		if(m_dictPin.ContainsKey(id) == false)
		{
			// The lookup searches pins and lanes alike, so this stores whichever record has the
			// ID.
			CollectEquipmentInfo info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
			if(info == null)
				return;

			m_dictPin.Add(id, info);
		}
	}

	public void AddLane(int id)
	{
		if(m_dictLane.ContainsKey(id) == false)
		{
			CollectEquipmentInfo info = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(id);
			if(info == null)
				return;
			
			m_dictLane.Add(id, info);
		}
	}
	
	/// <summary>
	/// Does nothing when the pin is not held or not active, keeping the previous selection.
	/// </summary>
	public void ChangePin(int pinId)
	{
		if(m_dictPin.ContainsKey(pinId) == true)
		{
			CollectEquipmentInfo target = m_dictPin[pinId];
			if(target == null)
				return;

			if(target.isActive == false)
				return ;

			m_currentPinInfo = (PinInfo)target;
		}
	}

	public void ChangeLane(int laneId)
	{
		if(m_dictLane.ContainsKey(laneId) == true)
		{
			CollectEquipmentInfo target = m_dictLane[laneId];
			if(target == null)
				return;

			if(target.isActive == false)
				return ;
			m_currentLaneInfo = (LaneInfo)target;
		}
	}

	#endregion

	#region collect equipment
	public void SetCollectEquipmentCollection(int id, string collection)
	{
		this.SetCollectEquipmentCollection(id, collection, false);
	}

	public void SetCollectEquipmentCollection(int id, bool complete)
	{
		this.SetCollectEquipmentCollection(id, string.Empty, complete);
	}
	
	/// <summary>
	/// Takes the pin or lane piece count from ShardConfigInfo, checking pins first. complete sets
	/// every piece to 1, and an empty string or one whose length differs from the count clears
	/// every piece. Otherwise each '1' marks a collected piece, so "1011" with a count of 4 gives
	/// 1, 0, 1, 1.
	/// </summary>
	public void SetCollectEquipmentCollection(int id, string collection, bool complete)
	{
		CollectEquipmentInfo info = null;
		int pieceCount = 0;

		if(m_dictPin.ContainsKey(id))
		{
			info = m_dictPin[id];
			pieceCount = ShardConfigInfo.Instance.PinCollectPieceCount;
		}
		else if(m_dictLane.ContainsKey(id))
		{
			info = m_dictLane[id];
			pieceCount = ShardConfigInfo.Instance.LaneCollectPieceCount;
		}

		if(info == null)
			return;
		
		if(complete == true)
		{
			for(int i = 0; i < info.arrCollectPiece.Length; i++)
			{
				info.arrCollectPiece[i] = (byte)1;
			}
		}
		else
		{
			if(collection.Length == 0)
			{
				for(int i = 0; i < info.arrCollectPiece.Length; i++)
				{
					info.arrCollectPiece[i] = (byte)0;
				}
			}
			else
			{
				if(collection.Length != pieceCount)
				{
					for(int i = 0; i < info.arrCollectPiece.Length; i++)
					{
						info.arrCollectPiece[i] = (byte)0;
					}
				}
				else
				{
					for(int i = 0; i < info.arrCollectPiece.Length; i++)
					{
						info.arrCollectPiece[i] = (collection[i] == '1')? (byte)1 : (byte)0;
					}
				}
			}
		}	
	}
	
	public void SetActiveCollectEquipment(int id, bool isActive)
	{
		if(m_dictPin.ContainsKey(id))
		{
			m_dictPin[id].isActive = isActive;
		}
		else if(m_dictLane.ContainsKey(id))
		{
			m_dictLane[id].isActive = isActive;
		}
	}
	
	public CollectEquipmentInfo GetCollectEquipmentInfo(int id)
	{
		if(m_dictPin.ContainsKey(id))
		{
			return m_dictPin[id];
		}
		else if(m_dictLane.ContainsKey(id))
		{
			return m_dictLane[id];
		}
		return null;
	}
	
	/// <summary>
	/// Ownership means held and active, so a held but inactive pin counts as not owned.
	/// </summary>
	public bool IsMyCollectEquipment(int id)
	{
		if(m_dictPin.ContainsKey(id))
		{
			return m_dictPin[id].isActive;
		}
		else if(m_dictLane.ContainsKey(id))
		{
			return m_dictLane[id].isActive;
		}
		return false;
	}
	#endregion

	// 사용 가능한 모든 핀의 개수
	public int CanActivePinCount()
	{
		// Counts held pins whose IsComplete is true, active or not, whereas PinCount counts active
		// pins.
		int result = 0;
		foreach(KeyValuePair<int, CollectEquipmentInfo> pin in m_dictPin)
		{
			if(pin.Value.IsComplete == true)
				result++;
		}
		return result;
	}
	
	// 사용 가능한 모든 레인의 개수
	public int CanActiveLaneCount()
	{
		int result = 0;
		foreach(KeyValuePair<int, CollectEquipmentInfo> lane in m_dictLane)
		{
			if(lane.Value.IsComplete == true)
				result++;
		}
		return result;
	}
	
	// 사용 가능한 핀과 레인의 개수
	public int CanActiveCount()
	{
		return this.CanActivePinCount() + this.CanActiveLaneCount();
	}

	#region getter
	#region character
	public int CurrentCharId
	{
		get {
			// Returns 0 when no character is selected.
			if(m_currentCharInfo != null)
				return m_currentCharInfo.id;

			return 0;
		}
	}

	public CharInfo CurrentCharInfo
	{
		get
		{
			return m_currentCharInfo;
		}
	}

	public int CharCount
	{
		get
		{
			return m_DicChars.Count;
		}
	}
	
	public Dictionary<int, DateTime> CharIds
	{
		get 
		{ 
			return m_DicChars;
		}
	}
	#endregion

	#region ball
	public int CurrentBallId
	{
		get { 
			return m_currentBallInfo.id;
		}
	}

	public BallInfo CurrentBallInfo
	{
		get
		{
			return m_currentBallInfo;
		}
	}

	public int BallCount
	{
		get
		{
			return m_listBalls.Count;
		}
	}

	public List<int> BallIds
	{
		get { return m_listBalls; }
	}
	#endregion

	#region pin
	public int CurrentPinId
	{
		get {
			return m_currentPinInfo.id;
		}
	}

	public PinInfo CurrentPinInfo
	{
		get
		{
			return m_currentPinInfo;
		}
	}

	public int PinCount
	{
		get
		{
			int result = 0;
			foreach(CollectEquipmentInfo info in m_dictPin.Values)
			{
				if(info.isActive)
					result++;
			}
			return result;
		}
	}
	#endregion

	#region lane
	public int CurrentLaneId
	{
		get {
			return m_currentLaneInfo.id;
		}
	}

	public LaneInfo CurrentLaneInfo
	{
		get
		{
			return m_currentLaneInfo;
		}
	}

	public int LaneCount
	{
		get
		{
			int result = 0;
			foreach(CollectEquipmentInfo info in m_dictLane.Values)
			{
				if(info.isActive)
					result++;
			}
			return result;
		}
	}
	#endregion
	
	/// <summary>
	/// Plain stored values with no checks; other code sets them and reads them back.
	/// </summary>
	public int CurrentCollectEquipmentId
    {
        get { return m_currentCollectEquipmentId; }
        set { m_currentCollectEquipmentId = value; }
    }
    
    public int CurrentUnlockSlotNumber
    {
        get { return m_currentUnlockSlotNumber; }
        set { m_currentUnlockSlotNumber = value; }
    }
    
    
    public bool IsCollectPiece
    {
        get { return m_isCollectPiece; }
        set { m_isCollectPiece = value; }
    }
    
	public bool IsUnlockNewSlot
    {
        get { return m_isUnlockNewSlot; }
        set { m_isUnlockNewSlot = value; }
    }
	#endregion
}
